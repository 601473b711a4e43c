/*
 * Builds a dialog in which the user edits the positions returned by a stored procedure for one
 * document ID, then hands back only the rows that changed. Loading happens in a fixed order: the
 * constructor fills both combo boxes, then the Load event builds the header label, reads the
 * current VAT list and calls LoadData, which appends four editable "new" columns seeded from the
 * loaded values. Grid cells are checked by CellValidating, the header fields are checked through
 * ValidateChildren in SaveIt, and the due date and day count are kept in step with each other. A
 * caller that gets DialogResult.OK reads ListaPozycjiDoKorekty and the header properties.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using lanroVio;

namespace ZalneVo
{
	public class F_Korekta : System.Windows.Forms.Form
	{
        /// <summary>
        /// Shared by dgMain and bindingNavi; LoadData replaces it with a new instance, so a
        /// reference taken before loading no longer drives the grid.
        /// </summary>
        System.Windows.Forms.BindingSource bs = new BindingSource();
        /// <summary>
        /// The constructor binds the grid to this initial empty table, but LoadData swaps in a new
        /// table, so that first binding lasts only until the form loads.
        /// </summary>
        System.Data.DataTable dt = new DataTable();
        /// <summary>
        /// Stays an empty, column-less table until SaveIt runs; after that it is a schema copy of
        /// dt holding only the changed rows.
        /// </summary>
        System.Data.DataTable dtSelectedItems = new DataTable();

        SqlDataAdapter da;

        lanroVio.FormSettingStore frmSettings;

        /// <summary>
        /// Passed as the second argument of the stored procedure; the first argument is always -1.
        /// </summary>
        int _IDFakturyKoryg;

        /// <summary>
        /// Filled in the Load event with the current VAT rates; CellValidating looks up NowyVAT
        /// entries here, so it must be loaded before any editing.
        /// </summary>
        DataTable tslVAT = new DataTable();

        /// <summary>
        /// Created in code rather than by the designer; the Load event places it on panPoKorekcie
        /// and every cell paint resizes it to span the four new columns.
        /// </summary>
        Label lblKorekta = new Label();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.DataGridView dgMain;
        private System.Windows.Forms.BindingNavigator bindingNavi;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCount;
        private System.Windows.Forms.ToolStripButton bindingNaviMoveFirst;
        private System.Windows.Forms.ToolStripSeparator sep1;
        private System.Windows.Forms.ToolStripButton bindingNaviMovePrevious;
        private System.Windows.Forms.ToolStripTextBox bindingNaviPosition;
        private System.Windows.Forms.ToolStripSeparator sep2;
        private System.Windows.Forms.ToolStripButton bindingNaviMoveNext;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator sep3;
        private System.Windows.Forms.ToolStripButton btnFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private gnCommonControls.gnComboBoxCtrl cbPrzyczynaKorekty;
        private System.Windows.Forms.Label lblPrzyczynaKorekty;
        private System.Windows.Forms.Button btnExitForm;
        private System.Windows.Forms.Button btnSaveHdrData;
        private gnCommonControls.gnTextBoxCtrl tbDniZapl;
        private System.Windows.Forms.Label lblTerminDni;
        private gnCommonControls.gnDateTimePicker dtpTeminZaplaty;
        private System.Windows.Forms.Label lblTerminZaplaty;
        private gnCommonControls.gnComboBoxCtrl cbSposobZaplaty;
        private System.Windows.Forms.Label lblSposobZaplaty;
        private System.Windows.Forms.Panel panPoKorekcie;
        private System.Windows.Forms.Panel panSuma;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcWK;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcIndeks;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcIlosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcJM;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcCena;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcUpust;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcVAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNowaIlosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNowaCena;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNowyUpust;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNowyVAT;
        private System.Windows.Forms.ErrorProvider errorProv;

		public F_Korekta(int IDFakturyKor)
		{
			InitializeComponent();

			dgMain.DataSource = this.dt;
            dgMain.AutoGenerateColumns = false;
            CommonInfo.DataGridDoubleBuffered(dgMain, true);

            dgcWK.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgcJM.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgcIlosc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcCena.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcUpust.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcNowaIlosc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcNowaCena.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcNowyUpust.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            _IDFakturyKoryg = IDFakturyKor;

            // Keyed by this.Name, which InitializeComponent has already set, so this call must
            // stay after it.
            frmSettings = new FormSettingStore(this.Name);
            DataTable dtLPK = new DataTable();

            CommonInfo.OpenSQLDataTable("select Nazwa, Zapl from tslSposobyZaplat ORDER BY Nazwa", out dtLPK);
            cbSposobZaplaty.DisplayMember = "Nazwa";
            // Display and value are both Nazwa, so the SposobZaplaty setter selects an entry by
            // its Nazwa text.
            cbSposobZaplaty.ValueMember = "Nazwa";
            cbSposobZaplaty.DataSource = dtLPK;

            cbPrzyczynaKorekty.DataSource = frmSettings.GetSysVarsTextList("RENRONEX-OBROT", "DokSprz_PK", CommonInfo.ConnectionString);
		}

        /// <summary>
        /// Before a successful save this returns the empty field initializer; after a save with no
        /// differences it returns a clone with zero rows.
        /// </summary>
        public DataTable ListaPozycjiDoKorekty
        {
            get { return dtSelectedItems; }
        }

        public string SposobZaplaty
        {
            get { return cbSposobZaplaty.Text; }
            set{ cbSposobZaplaty.SelectedValue = value;}
        }

        public System.DateTime TerminZaplaty
        {
            get { return (DateTime)dtpTeminZaplaty.Value; }
            set { dtpTeminZaplaty.Value = value; }
        }


        /// <summary>
        /// Returns the typed or picked text; the Validating handler requires at least three
        /// characters.
        /// </summary>
        public string PrzyczynaKorekty
        {
            get { return cbPrzyczynaKorekty.Text; }
        }

        /// <summary>
        /// Each call starts from a new BindingSource and DataTable, so earlier edits are discarded.
        /// AddWithKey also pulls the key information of the result set into dt.
        /// </summary>
        public void LoadData()
        {
            bs = new BindingSource();
            dt = new DataTable();
            try
            {
                String strSQL = String.Format("exec [dbo].[sp_DokSprz_PozDoKorekty] {0}, {1}", -1, _IDFakturyKoryg);

                SqlCommand cmd = new SqlCommand(strSQL, CommonInfo.Conn);
                da = new SqlDataAdapter(cmd);
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                da.Fill(dt);
                // Added after Fill, so these columns are not part of the result set and only hold
                // the values the user edits.
                dt.Columns.Add(new System.Data.DataColumn("NowaIlosc", typeof(System.Decimal)));
                dt.Columns.Add(new System.Data.DataColumn("NowaCena", typeof(System.Decimal)));
                dt.Columns.Add(new System.Data.DataColumn("NowyUpust", typeof(System.Decimal)));
                dt.Columns.Add(new System.Data.DataColumn("NowyVAT", typeof(System.String)));

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Quantity starts at 0, while price, discount and VAT copy the originals. For
                    // example, a row with Ilosc 5 that is left untouched keeps NowaIlosc 0, and
                    // SaveIt therefore counts it as changed.
                    dt.Rows[i]["NowaIlosc"] = 0;
                    dt.Rows[i]["NowaCena"] = dt.Rows[i]["Cena"];
                    dt.Rows[i]["NowyUpust"] = dt.Rows[i]["Upust"];
                    dt.Rows[i]["NowyVAT"] = dt.Rows[i]["VAT"];
                }
                
                bs.DataSource = dt;
            }
            catch (SqlException ex)
            {
                // After an error, dt may be empty and bs has no DataSource. The bindings below
                // still run, so the grid shows nothing instead of stale rows.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            dgMain.DataSource = bs;
            bindingNavi.BindingSource = bs;
        }
        
        /// <summary>
        /// Writes the whole-day difference between the picker date and today. For example, with
        /// today the 10th and a due date on the 24th, the text becomes "14"; a past date gives a
        /// negative number.
        /// </summary>
        private void WyliczDniZaplaty()
        {
            if (dtpTeminZaplaty.Value != null)
            {
                tbDniZapl.Text = ((Convert.ToDateTime(dtpTeminZaplaty.Value)) - DateTime.Now.Date).TotalDays.ToString();
            }
            else
            {
                tbDniZapl.Text = "0";
            }

        }

        /// <summary>
        /// ValidateChildren runs the combo Validating handlers first. Only if they all pass are
        /// rows compared, and a row is kept when any of the four original/new pairs differs.
        /// </summary>
        private void SaveIt()
        {
            if (ValidateChildren() == true)
            {
                // Clone copies the columns, including the four added ones, but no rows, so
                // ImportRow carries over both the original and the edited values.
                dtSelectedItems = dt.Clone();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The casts require Ilosc, Cena, Upust, VAT and their new counterparts to hold
                    // non-null values in every row. The string == compares by value.
                    if ((decimal)dt.Rows[i]["Ilosc"] != (decimal)dt.Rows[i]["NowaIlosc"] ||
                        (decimal) dt.Rows[i]["Cena"] != (decimal) dt.Rows[i]["NowaCena"] ||
                        (decimal)dt.Rows[i]["Upust"] != (decimal)dt.Rows[i]["NowyUpust"] ||
                        (String)dt.Rows[i]["VAT"] != (String)dt.Rows[i]["NowyVAT"])
                    {
                        dtSelectedItems.ImportRow(dt.Rows[i]);
                    }   
                }

                if (dtSelectedItems.Rows.Count > 0)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    // When nothing differs, the dialog closes with Cancel, so the caller sees the
                    // same result as the exit button.
                    MessageBox.Show("Tworzenie korekty pominięto ze względu na brak różnic", "Uwaga"); 
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Popraw błędy na formularzu", "Uwaga");
            }
        }

        private void panTop_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Runs on every cell paint. The width is the sum of the four new columns, for example
        /// 80+80+60+40=260 at design sizes, and X comes from the NowaIlosc header cell (row -1), so
        /// the label follows scrolling and resizing.
        /// </summary>
        private void dgMain_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            int newWidth = dgMain.Columns[dgcNowaIlosc.Index].Width +
                dgMain.Columns[dgcNowaCena.Index].Width +
                dgMain.Columns[dgcNowyUpust.Index].Width +
                dgMain.Columns[dgcNowyVAT.Index].Width;
            lblKorekta.Width = newWidth;
            lblKorekta.Location = new Point(dgMain.GetCellDisplayRectangle(dgcNowaIlosc.Index, -1, true).Location.X, 0);
        }

        /// <summary>
        /// Order matters: the VAT list must be loaded before cells can be edited, and
        /// WyliczDniZaplaty runs last so the day box matches the picker's starting value.
        /// </summary>
        private void F_Korekta_Load(object sender, EventArgs e)
        {
            panPoKorekcie.Height = 21;
            lblKorekta.Text = "P O   K O R E K C I E";
            lblKorekta.Height = 21;
            lblKorekta.AutoSize = false;
            lblKorekta.BorderStyle = BorderStyle.FixedSingle;
            lblKorekta.TextAlign = ContentAlignment.MiddleCenter;
            lblKorekta.BackColor = Color.Transparent;
            panPoKorekcie.Controls.Add(lblKorekta);

            panSuma.Height = 21;

            // Left-padding to four characters sorts the text rates by length first. For example, "
            // 8" sorts before "  23" because a space sorts before "2".
            CommonInfo.OpenSQLDataTable("select VAT from tslVAT WHERE Aktualny=1 ORDER BY RIGHT('    '+VAT,4)", out tslVAT);


            this.LoadData();
            this.WyliczDniZaplaty();
        }

        private void tbDniZapl_TextChanged(object sender, EventArgs e)
        {
            // Only typing by the user updates the picker; the text that WyliczDniZaplaty writes
            // while the box lacks focus does not feed back into the date.
            if (tbDniZapl.Focused)
            {
            dtpTeminZaplaty.Value = (DateTime.Now.Date).AddDays(tbDniZapl.TextAsInt());
            }

        }

        private void dtpTeminZaplaty_ValueChanged(object sender, EventArgs e)
        {
            this.WyliczDniZaplaty();

        }

        /// <summary>
        /// The three numeric columns accept any decimal of 0 or more, parsed with the current
        /// culture: "0" passes, while "-1" and "abc" are rejected. NowyVAT must match an entry in
        /// tslVAT. Setting e.Cancel keeps the user in the cell until the value is fixed.
        /// </summary>
        private void dgMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == dgMain.Columns["dgcNowaCena"].Index ||
               e.ColumnIndex == dgMain.Columns["dgcNowaIlosc"].Index ||
               e.ColumnIndex == dgMain.Columns["dgcNowyUpust"].Index )
            {
                this.dgMain[e.ColumnIndex, e.RowIndex].ErrorText = "";

                if (this.dgMain.Rows[e.RowIndex].IsNewRow) { return; }

                decimal dec;
                if (!(decimal.TryParse(e.FormattedValue.ToString(), out dec)) || (dec) < 0)
                {
                    e.Cancel = true;
                    System.Windows.Forms.MessageBox.Show("Błąd - Wartość musi być dodatnia", "Uwaga");
                }
            }
            if (e.ColumnIndex == dgMain.Columns["dgcNowyVAT"].Index)
            {
                this.dgMain[e.ColumnIndex, e.RowIndex].ErrorText = "";

                // Single quotes are doubled for the DataTable filter expression, so an input of 8'
                // becomes VAT= '8'''.
                if (tslVAT.Select(string.Format("VAT= '{0}'", e.FormattedValue.ToString().Replace("'", "''") )).Length == 0)
                {
                    e.Cancel = true;
                    System.Windows.Forms.MessageBox.Show("Błąd - błędna stawka VAT", "Uwaga");
                }
            }

        }

        private void dgMain_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Błąd " + e.Context.ToString());
        }

        private void btnSaveHdrData_Click(object sender, EventArgs e)
        {
            this.SaveIt();
        }

        private void cbSposobZaplaty_Validating(object sender, CancelEventArgs e)
        {
            // Focus cannot leave while no list item is selected. The Validated handler below
            // clears the error icon once the check passes.
            e.Cancel = cbSposobZaplaty.SelectedItem == null;

            if (e.Cancel)
            {
                errorProv.SetError(this.cbSposobZaplaty, "Wybierz prawidłowy sposób zapłaty");
            }

        }

        private void cbSposobZaplaty_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(this.cbSposobZaplaty, string.Empty);

        }

        private void cbPrzyczynaKorekty_Validating(object sender, CancelEventArgs e)
        {
            // Free text is allowed as long as it is at least three characters; for example, "ab"
            // is rejected.
            e.Cancel = cbPrzyczynaKorekty.Text.Length < 3;

            if (e.Cancel)
            {
                errorProv.SetError(this.cbPrzyczynaKorekty, "Podaj przyczynę korekty");
            }
        }

        private void cbPrzyczynaKorekty_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(this.cbPrzyczynaKorekty, string.Empty);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The exit button has CausesValidation false and DialogResult Cancel, so it closes the
        /// form without running the combo validators. The column Name values set here are the keys
        /// that CellValidating looks up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Korekta));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panTop = new System.Windows.Forms.Panel();
            this.btnExitForm = new System.Windows.Forms.Button();
            this.btnSaveHdrData = new System.Windows.Forms.Button();
            this.lblTerminDni = new System.Windows.Forms.Label();
            this.lblTerminZaplaty = new System.Windows.Forms.Label();
            this.lblSposobZaplaty = new System.Windows.Forms.Label();
            this.lblPrzyczynaKorekty = new System.Windows.Forms.Label();
            this.dgMain = new System.Windows.Forms.DataGridView();
            this.bindingNavi = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCount = new System.Windows.Forms.ToolStripLabel();
            this.bindingNaviMoveFirst = new System.Windows.Forms.ToolStripButton();
            this.sep1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNaviMovePrevious = new System.Windows.Forms.ToolStripButton();
            this.bindingNaviPosition = new System.Windows.Forms.ToolStripTextBox();
            this.sep2 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNaviMoveNext = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.sep3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.panPoKorekcie = new System.Windows.Forms.Panel();
            this.panSuma = new System.Windows.Forms.Panel();
            this.tbDniZapl = new gnCommonControls.gnTextBoxCtrl();
            this.dtpTeminZaplaty = new gnCommonControls.gnDateTimePicker();
            this.cbSposobZaplaty = new gnCommonControls.gnComboBoxCtrl();
            this.cbPrzyczynaKorekty = new gnCommonControls.gnComboBoxCtrl();
            this.dgcWK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcIndeks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcIlosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcJM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcCena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcUpust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcVAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNowaIlosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNowaCena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNowyUpust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNowyVAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.errorProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavi)).BeginInit();
            this.bindingNavi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTeminZaplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).BeginInit();
            this.SuspendLayout();
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.btnExitForm);
            this.panTop.Controls.Add(this.btnSaveHdrData);
            this.panTop.Controls.Add(this.tbDniZapl);
            this.panTop.Controls.Add(this.lblTerminDni);
            this.panTop.Controls.Add(this.dtpTeminZaplaty);
            this.panTop.Controls.Add(this.lblTerminZaplaty);
            this.panTop.Controls.Add(this.cbSposobZaplaty);
            this.panTop.Controls.Add(this.lblSposobZaplaty);
            this.panTop.Controls.Add(this.cbPrzyczynaKorekty);
            this.panTop.Controls.Add(this.lblPrzyczynaKorekty);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(1000, 100);
            this.panTop.TabIndex = 0;
            this.panTop.Paint += new System.Windows.Forms.PaintEventHandler(this.panTop_Paint);
            // 
            // btnExitForm
            // 
            this.btnExitForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExitForm.CausesValidation = false;
            this.btnExitForm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExitForm.Image = ((System.Drawing.Image)(resources.GetObject("btnExitForm.Image")));
            this.btnExitForm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExitForm.Location = new System.Drawing.Point(908, 51);
            this.btnExitForm.Name = "btnExitForm";
            this.btnExitForm.Size = new System.Drawing.Size(80, 25);
            this.btnExitForm.TabIndex = 39;
            this.btnExitForm.Text = "Zakończ";
            this.btnExitForm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExitForm.UseVisualStyleBackColor = true;
            // 
            // btnSaveHdrData
            // 
            this.btnSaveHdrData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveHdrData.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveHdrData.Image")));
            this.btnSaveHdrData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveHdrData.Location = new System.Drawing.Point(908, 20);
            this.btnSaveHdrData.Name = "btnSaveHdrData";
            this.btnSaveHdrData.Size = new System.Drawing.Size(80, 25);
            this.btnSaveHdrData.TabIndex = 38;
            this.btnSaveHdrData.Text = "Zapisz";
            this.btnSaveHdrData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveHdrData.UseVisualStyleBackColor = true;
            this.btnSaveHdrData.Click += new System.EventHandler(this.btnSaveHdrData_Click);
            // 
            // lblTerminDni
            // 
            this.lblTerminDni.AutoSize = true;
            this.lblTerminDni.Location = new System.Drawing.Point(596, 27);
            this.lblTerminDni.Name = "lblTerminDni";
            this.lblTerminDni.Size = new System.Drawing.Size(39, 15);
            this.lblTerminDni.TabIndex = 36;
            this.lblTerminDni.Text = "tj. dni:";
            // 
            // lblTerminZaplaty
            // 
            this.lblTerminZaplaty.AutoSize = true;
            this.lblTerminZaplaty.Location = new System.Drawing.Point(384, 27);
            this.lblTerminZaplaty.Name = "lblTerminZaplaty";
            this.lblTerminZaplaty.Size = new System.Drawing.Size(86, 15);
            this.lblTerminZaplaty.TabIndex = 34;
            this.lblTerminZaplaty.Text = "W terminie do:";
            // 
            // lblSposobZaplaty
            // 
            this.lblSposobZaplaty.AutoSize = true;
            this.lblSposobZaplaty.Location = new System.Drawing.Point(9, 26);
            this.lblSposobZaplaty.Name = "lblSposobZaplaty";
            this.lblSposobZaplaty.Size = new System.Drawing.Size(90, 15);
            this.lblSposobZaplaty.TabIndex = 32;
            this.lblSposobZaplaty.Text = "Sposób zapłaty";
            // 
            // lblPrzyczynaKorekty
            // 
            this.lblPrzyczynaKorekty.AutoSize = true;
            this.lblPrzyczynaKorekty.Location = new System.Drawing.Point(12, 55);
            this.lblPrzyczynaKorekty.Name = "lblPrzyczynaKorekty";
            this.lblPrzyczynaKorekty.Size = new System.Drawing.Size(102, 15);
            this.lblPrzyczynaKorekty.TabIndex = 11;
            this.lblPrzyczynaKorekty.Text = "Przyczyna korekty";
            // 
            // dgMain
            // 
            this.dgMain.AllowUserToAddRows = false;
            this.dgMain.AllowUserToDeleteRows = false;
            this.dgMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcWK,
            this.dgcIndeks,
            this.dgcNazwa,
            this.dgcIlosc,
            this.dgcJM,
            this.dgcCena,
            this.dgcUpust,
            this.dgcVAT,
            this.dgcNowaIlosc,
            this.dgcNowaCena,
            this.dgcNowyUpust,
            this.dgcNowyVAT});
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgMain.Location = new System.Drawing.Point(0, 152);
            this.dgMain.Name = "dgMain";
            this.dgMain.RowHeadersWidth = 30;
            this.dgMain.Size = new System.Drawing.Size(1000, 433);
            this.dgMain.TabIndex = 17;
            this.dgMain.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgMain_CellPainting);
            this.dgMain.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgMain_CellValidating);
            this.dgMain.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgMain_DataError);
            // 
            // bindingNavi
            // 
            this.bindingNavi.AddNewItem = null;
            this.bindingNavi.CountItem = this.bindingNavigatorCount;
            this.bindingNavi.CountItemFormat = "z {0}";
            this.bindingNavi.DeleteItem = null;
            this.bindingNavi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNaviMoveFirst,
            this.sep1,
            this.bindingNaviMovePrevious,
            this.bindingNaviPosition,
            this.bindingNavigatorCount,
            this.sep2,
            this.bindingNaviMoveNext,
            this.bindingNavigatorMoveLastItem,
            this.sep3,
            this.btnFilter,
            this.toolStripSeparator1});
            this.bindingNavi.Location = new System.Drawing.Point(0, 100);
            this.bindingNavi.MoveFirstItem = this.bindingNaviMoveFirst;
            this.bindingNavi.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavi.MoveNextItem = this.bindingNaviMoveNext;
            this.bindingNavi.MovePreviousItem = this.bindingNaviMovePrevious;
            this.bindingNavi.Name = "bindingNavi";
            this.bindingNavi.PositionItem = this.bindingNaviPosition;
            this.bindingNavi.Size = new System.Drawing.Size(1000, 25);
            this.bindingNavi.TabIndex = 16;
            this.bindingNavi.Text = "Nawigacja";
            // 
            // bindingNavigatorCount
            // 
            this.bindingNavigatorCount.Name = "bindingNavigatorCount";
            this.bindingNavigatorCount.Size = new System.Drawing.Size(29, 22);
            this.bindingNavigatorCount.Text = "z {0}";
            this.bindingNavigatorCount.ToolTipText = "Całkowita liczba rekordów";
            // 
            // bindingNaviMoveFirst
            // 
            this.bindingNaviMoveFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNaviMoveFirst.Image = ((System.Drawing.Image)(resources.GetObject("bindingNaviMoveFirst.Image")));
            this.bindingNaviMoveFirst.Name = "bindingNaviMoveFirst";
            this.bindingNaviMoveFirst.RightToLeftAutoMirrorImage = true;
            this.bindingNaviMoveFirst.Size = new System.Drawing.Size(23, 22);
            this.bindingNaviMoveFirst.Text = "Pierwszy rekord";
            // 
            // sep1
            // 
            this.sep1.Name = "sep1";
            this.sep1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNaviMovePrevious
            // 
            this.bindingNaviMovePrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNaviMovePrevious.Image = ((System.Drawing.Image)(resources.GetObject("bindingNaviMovePrevious.Image")));
            this.bindingNaviMovePrevious.Name = "bindingNaviMovePrevious";
            this.bindingNaviMovePrevious.RightToLeftAutoMirrorImage = true;
            this.bindingNaviMovePrevious.Size = new System.Drawing.Size(23, 22);
            this.bindingNaviMovePrevious.Text = "Poprzedni rekord";
            // 
            // bindingNaviPosition
            // 
            this.bindingNaviPosition.AccessibleName = "Position";
            this.bindingNaviPosition.AutoSize = false;
            this.bindingNaviPosition.Name = "bindingNaviPosition";
            this.bindingNaviPosition.Size = new System.Drawing.Size(77, 23);
            this.bindingNaviPosition.Text = "0";
            this.bindingNaviPosition.ToolTipText = "Bieżąca pozycja";
            // 
            // sep2
            // 
            this.sep2.Name = "sep2";
            this.sep2.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNaviMoveNext
            // 
            this.bindingNaviMoveNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNaviMoveNext.Image = ((System.Drawing.Image)(resources.GetObject("bindingNaviMoveNext.Image")));
            this.bindingNaviMoveNext.Name = "bindingNaviMoveNext";
            this.bindingNaviMoveNext.RightToLeftAutoMirrorImage = true;
            this.bindingNaviMoveNext.Size = new System.Drawing.Size(23, 22);
            this.bindingNaviMoveNext.Text = "Następny rekord";
            this.bindingNaviMoveNext.ToolTipText = "Następny rekord";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Ostatni rekord";
            // 
            // sep3
            // 
            this.sep3.Name = "sep3";
            this.sep3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnFilter
            // 
            this.btnFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
            this.btnFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(23, 22);
            this.btnFilter.Text = "Filtruj dane";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // panPoKorekcie
            // 
            this.panPoKorekcie.Dock = System.Windows.Forms.DockStyle.Top;
            this.panPoKorekcie.Location = new System.Drawing.Point(0, 125);
            this.panPoKorekcie.Margin = new System.Windows.Forms.Padding(0);
            this.panPoKorekcie.Name = "panPoKorekcie";
            this.panPoKorekcie.Size = new System.Drawing.Size(1000, 27);
            this.panPoKorekcie.TabIndex = 18;
            // 
            // panSuma
            // 
            this.panSuma.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panSuma.Location = new System.Drawing.Point(0, 585);
            this.panSuma.Margin = new System.Windows.Forms.Padding(0);
            this.panSuma.Name = "panSuma";
            this.panSuma.Size = new System.Drawing.Size(1000, 27);
            this.panSuma.TabIndex = 19;
            // 
            // tbDniZapl
            // 
            this.tbDniZapl.AllowInputCharacters = gnCommonControls.gnTextBoxCtrl.CharactersAllowed.DigitsOnly;
            this.tbDniZapl.AutoSelectText = false;
            this.tbDniZapl.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbDniZapl.FocusedForeColor = System.Drawing.Color.Black;
            this.tbDniZapl.Location = new System.Drawing.Point(641, 24);
            this.tbDniZapl.Name = "tbDniZapl";
            this.tbDniZapl.Size = new System.Drawing.Size(44, 21);
            this.tbDniZapl.TabIndex = 37;
            this.tbDniZapl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDniZapl.TextChanged += new System.EventHandler(this.tbDniZapl_TextChanged);
            // 
            // dtpTeminZaplaty
            // 
            this.dtpTeminZaplaty.AllowNull = false;
            this.dtpTeminZaplaty.CustomFormat = "dd-MM-yyyy";
            this.dtpTeminZaplaty.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTeminZaplaty.Location = new System.Drawing.Point(485, 24);
            this.dtpTeminZaplaty.Name = "dtpTeminZaplaty";
            this.dtpTeminZaplaty.ShowWeekNumbers = false;
            this.dtpTeminZaplaty.Size = new System.Drawing.Size(104, 21);
            this.dtpTeminZaplaty.TabIndex = 35;
            this.dtpTeminZaplaty.Value = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtpTeminZaplaty.ValueChanged += new System.EventHandler(this.dtpTeminZaplaty_ValueChanged);
            // 
            // cbSposobZaplaty
            // 
            this.cbSposobZaplaty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbSposobZaplaty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbSposobZaplaty.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.cbSposobZaplaty.FocusedForeColor = System.Drawing.Color.Black;
            this.cbSposobZaplaty.FormattingEnabled = true;
            this.cbSposobZaplaty.Location = new System.Drawing.Point(126, 23);
            this.cbSposobZaplaty.Name = "cbSposobZaplaty";
            this.cbSposobZaplaty.Size = new System.Drawing.Size(252, 23);
            this.cbSposobZaplaty.TabIndex = 33;
            this.cbSposobZaplaty.Validating += new System.ComponentModel.CancelEventHandler(this.cbSposobZaplaty_Validating);
            this.cbSposobZaplaty.Validated += new System.EventHandler(this.cbSposobZaplaty_Validated);
            // 
            // cbPrzyczynaKorekty
            // 
            this.cbPrzyczynaKorekty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbPrzyczynaKorekty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbPrzyczynaKorekty.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.cbPrzyczynaKorekty.FocusedForeColor = System.Drawing.Color.Black;
            this.cbPrzyczynaKorekty.Location = new System.Drawing.Point(126, 52);
            this.cbPrzyczynaKorekty.Name = "cbPrzyczynaKorekty";
            this.cbPrzyczynaKorekty.Size = new System.Drawing.Size(559, 23);
            this.cbPrzyczynaKorekty.TabIndex = 12;
            this.cbPrzyczynaKorekty.Validating += new System.ComponentModel.CancelEventHandler(this.cbPrzyczynaKorekty_Validating);
            this.cbPrzyczynaKorekty.Validated += new System.EventHandler(this.cbPrzyczynaKorekty_Validated);
            // 
            // dgcWK
            // 
            this.dgcWK.DataPropertyName = "WK";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcWK.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgcWK.HeaderText = "WK";
            this.dgcWK.Name = "dgcWK";
            this.dgcWK.ReadOnly = true;
            this.dgcWK.Width = 40;
            // 
            // dgcIndeks
            // 
            this.dgcIndeks.DataPropertyName = "Indeks";
            this.dgcIndeks.HeaderText = "Indeks";
            this.dgcIndeks.Name = "dgcIndeks";
            this.dgcIndeks.ReadOnly = true;
            this.dgcIndeks.Width = 140;
            // 
            // dgcNazwa
            // 
            this.dgcNazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgcNazwa.DataPropertyName = "Nazwa";
            this.dgcNazwa.HeaderText = "Nazwa";
            this.dgcNazwa.Name = "dgcNazwa";
            this.dgcNazwa.ReadOnly = true;
            // 
            // dgcIlosc
            // 
            this.dgcIlosc.DataPropertyName = "Ilosc";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N3";
            this.dgcIlosc.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgcIlosc.HeaderText = "Ilość (było)";
            this.dgcIlosc.Name = "dgcIlosc";
            this.dgcIlosc.ReadOnly = true;
            this.dgcIlosc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcIlosc.Width = 80;
            // 
            // dgcJM
            // 
            this.dgcJM.DataPropertyName = "JM";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcJM.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgcJM.HeaderText = "JM";
            this.dgcJM.Name = "dgcJM";
            this.dgcJM.ReadOnly = true;
            this.dgcJM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcJM.Width = 40;
            // 
            // dgcCena
            // 
            this.dgcCena.DataPropertyName = "Cena";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.dgcCena.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgcCena.HeaderText = "Cena";
            this.dgcCena.Name = "dgcCena";
            this.dgcCena.ReadOnly = true;
            this.dgcCena.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcCena.Width = 80;
            // 
            // dgcUpust
            // 
            this.dgcUpust.DataPropertyName = "Upust";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.dgcUpust.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgcUpust.HeaderText = "Up %";
            this.dgcUpust.Name = "dgcUpust";
            this.dgcUpust.ReadOnly = true;
            this.dgcUpust.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcUpust.Width = 60;
            // 
            // dgcVAT
            // 
            this.dgcVAT.DataPropertyName = "VAT";
            this.dgcVAT.DividerWidth = 2;
            this.dgcVAT.HeaderText = "VAT";
            this.dgcVAT.Name = "dgcVAT";
            this.dgcVAT.ReadOnly = true;
            this.dgcVAT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcVAT.Width = 40;
            // 
            // dgcNowaIlosc
            // 
            this.dgcNowaIlosc.DataPropertyName = "NowaIlosc";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle6.Format = "N3";
            this.dgcNowaIlosc.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgcNowaIlosc.HeaderText = "Ilość";
            this.dgcNowaIlosc.MaxInputLength = 10;
            this.dgcNowaIlosc.Name = "dgcNowaIlosc";
            this.dgcNowaIlosc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcNowaIlosc.Width = 80;
            // 
            // dgcNowaCena
            // 
            this.dgcNowaCena.DataPropertyName = "NowaCena";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle7.Format = "N2";
            this.dgcNowaCena.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgcNowaCena.HeaderText = "Cena";
            this.dgcNowaCena.MaxInputLength = 10;
            this.dgcNowaCena.Name = "dgcNowaCena";
            this.dgcNowaCena.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcNowaCena.Width = 80;
            // 
            // dgcNowyUpust
            // 
            this.dgcNowyUpust.DataPropertyName = "NowyUpust";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle8.Format = "N2";
            this.dgcNowyUpust.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgcNowyUpust.HeaderText = "Up%";
            this.dgcNowyUpust.MaxInputLength = 5;
            this.dgcNowyUpust.Name = "dgcNowyUpust";
            this.dgcNowyUpust.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcNowyUpust.Width = 60;
            // 
            // dgcNowyVAT
            // 
            this.dgcNowyVAT.DataPropertyName = "NowyVAT";
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgcNowyVAT.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgcNowyVAT.HeaderText = "VAT";
            this.dgcNowyVAT.MaxInputLength = 4;
            this.dgcNowyVAT.Name = "dgcNowyVAT";
            this.dgcNowyVAT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgcNowyVAT.Width = 40;
            // 
            // errorProv
            // 
            this.errorProv.ContainerControl = this;
            // 
            // F_Korekta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 612);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panSuma);
            this.Controls.Add(this.panPoKorekcie);
            this.Controls.Add(this.bindingNavi);
            this.Controls.Add(this.panTop);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Korekta";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Korekta";
            this.Load += new System.EventHandler(this.F_Korekta_Load);
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavi)).EndInit();
            this.bindingNavi.ResumeLayout(false);
            this.bindingNavi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTeminZaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
