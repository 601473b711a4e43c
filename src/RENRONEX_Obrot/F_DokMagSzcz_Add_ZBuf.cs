/*
 * A modal WinForms picker that lists buffered warehouse documents from tblDokMagBuf for one
 * warehouse number in an upper grid, with the lines of the current document in a lower grid.
 * LoadData rebuilds the master adapter, table and binding source, subscribes to CurrentChanged and
 * then calls LoadDetailData, so every master reload also refreshes the detail grid. Deleting
 * removes the selected master rows from the binding source and sends them to the database through
 * the adapter's DELETE command in SaveData, which then reloads everything. Choosing a row closes
 * the form with OK, after which CurrIDDokMagBuf and DetailTable describe the chosen document.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using lanroVio;

namespace RENRONEX_Obrot
{
    public class F_DokMagSzcz_Add_ZBuf : System.Windows.Forms.Form
    {
        /// <summary>
        /// Master adapter, rebuilt by each LoadData; its DeleteCommand is what SaveData relies on
        /// to remove rows.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter da;

        /// <summary>
        /// bs and dt are replaced on every LoadData, so these initial instances only serve until
        /// the first load.
        /// </summary>
        private BindingSource bs = new BindingSource();
        private DataTable dt = new DataTable();
        /// <summary>
        /// Stays null until LoadDetailData first runs, which the constructor's LoadData call
        /// ensures before any use.
        /// </summary>
        private BindingSource bsDetail;
        private DataTable dtDetail = new DataTable();

        private SqlDataAdapter daDetail;

        /// <summary>
        /// Warehouse number taken from the constructor and formatted into both the master query and
        /// the batch-visibility query; -1 only before assignment.
        /// </summary>
        private Int16 _nrMag = -1;

        private IContainer components;
        private BindingNavigator bindingNavi;
        private ToolStripLabel bindingNavigatorCount;
        private ToolStripButton bindingNaviMoveFirst;
        private ToolStripSeparator sep1;
        private ToolStripButton bindingNaviMovePrevious;
        private ToolStripTextBox bindingNaviPosition;
        private ToolStripSeparator sep2;
        private ToolStripButton bindingNaviMoveNext;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator sep3;
        private ToolStripButton btnFilter;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnChoose;
        private ToolStripButton btnExit;
        private SplitContainer splitContainer;
        private DataGridView dgMain;
        private Panel panSzczegolyTop;
        private Label lblNrDokum;
        private Label lblSzczegoly;
        private DataGridView dgDetail;
        private ToolStripButton btnDelete;
        private DataGridViewTextBoxColumn dgcDataPrzyg;
        private DataGridViewTextBoxColumn dgcUzytkownik;
        private DataGridViewTextBoxColumn dgcOpis;
        private DataGridViewTextBoxColumn dgcNrZam;
        private DataGridViewTextBoxColumn dgcIDOdbiorcy;
        private DataGridViewTextBoxColumn dgcAkronim;
        private DataGridViewTextBoxColumn dgcNazwa_Firmy;
        private DataGridViewTextBoxColumn dgcsLP;
        private DataGridViewTextBoxColumn dgcdWK;
        private DataGridViewTextBoxColumn dgcdIndeks;
        private DataGridViewTextBoxColumn dgcdNazwa;
        private DataGridViewTextBoxColumn dgcdIloscBrutto;
        private DataGridViewTextBoxColumn dgcdJM;
        private DataGridViewTextBoxColumn dgcdCena;
        private DataGridViewTextBoxColumn dgcdWartoscCenaDok;
        private DataGridViewTextBoxColumn dgcdNrPartii;
        private DataGridViewTextBoxColumn dgcdTerminPrzydDoSpoz;

        public F_DokMagSzcz_Add_ZBuf(Int16 nrMag)
        {
            InitializeComponent();

            // DataGrid
            dgMain.DataSource = dt;
            dgMain.AutoGenerateColumns = false;

            CommonInfo.DataGridDoubleBuffered(dgMain, true);
            CommonInfo.DataGridDoubleBuffered(dgDetail, true);

            dgDetail.AutoGenerateColumns = false;

            dgcdCena.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcdIloscBrutto.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcdWartoscCenaDok.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcsLP.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcdJM.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            _nrMag = nrMag;
            // The query yields 1 when the warehouse has ProwadzicPartie=1 or MetodaRozchodu=4,
            // otherwise 0, and Convert.ToBoolean turns that into the visibility of the
            // batch-number column; the expiry column follows it below.
            dgcdNrPartii.Visible = Convert.ToBoolean(CommonInfo.ReturnSingleValueFromSQL(string.Format(
                @"SELECT CASE WHEN ProwadzicPartie=1 OR MetodaRozchodu=4 THEN 1 ElSE 0 END AS ProwadzicPartie FROM tslMagazyn where Nr_Mag={0}", _nrMag)));
            dgcdTerminPrzydDoSpoz.Visible = dgcdNrPartii.Visible;

            // LoadData runs here and again from the Load event, so the data is queried twice when
            // the form opens.
            LoadData();
        }

        /// <summary>
        /// ID of the current master row, or -1 when nothing is current, such as an empty result or
        /// a filter that hides every row.
        /// </summary>
        public int CurrIDDokMagBuf
        {
            get
            {
                if (bs.Current != null)
                {
                    return (int)((DataRowView)bs.Current)["ID"];
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Returns whatever table the latest LoadDetailData created; since that method assigns a
        /// new DataTable each time, a reference taken earlier does not follow later row changes.
        /// </summary>
        public DataTable DetailTable
        {
            get
            {
                return dtDetail;
            }
        }

        public void LoadData()
        {
            // Fresh objects on each call mean any Filter set on the previous binding source is
            // gone after a reload.
            bs = new BindingSource();
            dt = new DataTable();

            try
            {
                SqlCommand cmd = new SqlCommand(string.Format(@"select DM.ID, DM.DataPrzyg, DM.Uzytkownik, DM.Opis, DM.ID_Zamowienia, DM.IDOdbiorcy, KL. Akronim, ISNULL(KL.Nazwa_Firmy,' - nie przypisano -') AS Nazwa_Firmy from tblDokMagBuf DM 
                                                LEFT JOIN tblKlienci KL ON KL.IDOdbiorcy = DM.IDODbiorcy
                                                WHERE DM.Nr_Mag = {0} ORDER BY DM.DataPrzyg DESC", _nrMag), CommonInfo.Conn);
                da = new SqlDataAdapter(cmd);
                // AddWithKey also loads the primary key into dt, so rows can be identified when
                // the adapter later writes deletions.
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                // The ID parameter is bound to the ID column, so da.Update issues this DELETE once
                // per row marked deleted in dt.
                SqlCommand cmdDel = new SqlCommand("DELETE FROM tblDokMagBuf where ID=@ID", CommonInfo.Conn);
                da.DeleteCommand = cmdDel;
                string paramName = "ID";
                cmdDel.Parameters.Add(new SqlParameter("@" + paramName, SqlDbType.Int));
                cmdDel.Parameters["@" + paramName].SourceVersion = DataRowVersion.Current;
                cmdDel.Parameters["@" + paramName].SourceColumn = paramName;

                da.Fill(dt);
                bs.DataSource = dt;
            }
            catch (SqlException e)
            {
                // After an SQL error the grid and navigator are still bound below, just to an
                // empty or partly filled table.
                System.Windows.Forms.MessageBox.Show(e.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            dgMain.DataSource = bs;
            bindingNavi.BindingSource = bs;

            // The handler is attached to the new binding source; the replaced instance is no
            // longer bound to the grid.
            bs.CurrentChanged += new EventHandler(bs_CurrentChanged);

            // Shows lines for the first row right away, since binding alone may not raise
            // CurrentChanged on the new instance.
            LoadDetailData();
        }

        public void LoadDetailData()
        {
            bsDetail = new BindingSource();
            dtDetail = new DataTable();

            if (bs.Current != null)
            {
                try
                {
                    DataRowView dv = (DataRowView)bs.Current;

                    // as string yields null for DBNull, so a document without Opis shows an empty
                    // label.
                    lblNrDokum.Text = dv["Opis"] as string ?? string.Empty;

                    // Wartosc is computed on the server as ROUND(Ilosc*Cena,2); for example, 3 ×
                    // 1.333 = 3.999 is shown as 4.00.
                    SqlCommand cmdDetail = new SqlCommand(string.Format(@"select DMB.ID, DMB.Lp, DMB.WK, DMB.Indeks, KO.Nazwa, DMB.Ilosc, KO.JM, DMB.Cena, ROUND(DMB.Ilosc*DMB.Cena,2) AS Wartosc, KO.VAT, DMB.NrPartii, DMB.TerminPrzydDoSpoz from tblDokMagSzczBuf DMB
LEFT JOIN tblKartOp KO ON KO.WK=DMB.WK AND KO.Indeks=DMB.Indeks
WHERE ID_DokMagBuf= {0} ORDER BY DMB.Lp", (int)dv["ID"]), CommonInfo.Conn);
                    daDetail = new SqlDataAdapter(cmdDetail);
                    daDetail.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                    daDetail.Fill(dtDetail);
                    bsDetail.DataSource = dtDetail;
                }
                catch (SqlException e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                lblNrDokum.Text = string.Empty;
            }

            // Binding happens even with no current row, so the grid then shows an empty source and
            // previous lines disappear.
            dgDetail.DataSource = bsDetail;

        }
        /// <summary>
        /// The three arrays are parallel: index i pairs a display label, a column name in dt and a
        /// type code, for example "Opis" / "Opis" / "S".
        /// </summary>
        private void FilterIt()
        {
            F_FilterBuilderForm f = new F_FilterBuilderForm();
            f.Fields4Filter = new string[] { "Data przyg.", "Stworzone przez", "Opis", "ID klienta", "Akronim", "Nazwa klienta" };
            f.FieldsNames = new string[] { "DataPrzyg", "Uzytkownik", "Opis", "IDOdbiorcy", "Akronim", "Nazwa_Firmy" };
            f.Fields4FilterType = new string[] { "D", "S", "S", "N", "S", "S" };
            f.DefaultField = "Nazwa klienta";
            f.Location = new Point(this.Location.X + 20, this.Location.Y + 20);
            f.ShowDialog();
            // The returned string replaces any earlier filter on bs; the next LoadData discards it
            // again.
            bs.Filter = f.GetFiter();
            f.Dispose();
        }

        /// <summary>
        /// Removes every selected grid row, not only the current one, and then writes all of them
        /// in one SaveData call.
        /// </summary>
        private void DeleteIt()
        {
            if (bs.Current != null)
            {
                if (MessageBox.Show("Czy na pewno chcesz usunąć te dokumenty z bufora?", "Uwaga",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    foreach (DataGridViewRow dr in dgMain.SelectedRows)
                    {
                        // Remove on a DataRowView marks the underlying DataRow as deleted in dt;
                        // nothing reaches the database until da.Update.
                        bs.Remove((DataRowView)dr.DataBoundItem);
                    }
                    SaveData();
                }
            }
        }

        /// <summary>
        /// Validate and EndEdit commit pending edits before Update runs the DELETE command for each
        /// deleted row; a successful save reloads the list from the database, while an SqlException
        /// goes to the shared handler and skips the reload.
        /// </summary>
        public void SaveData()
        {
            try
            {
                this.Validate();
                this.bs.EndEdit();

                this.da.Update(dt);

                LoadData();
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }

        }

        /// <summary>
        /// Returns OK only when a row is current, so callers reading CurrIDDokMagBuf after OK get a
        /// real ID rather than -1.
        /// </summary>
        private void Wybierz()
        {
            if (bs.Current == null)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            FilterIt();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteIt();
        }

        private void btnChoose_Click(object sender, EventArgs e)
        {
            Wybierz();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            Wybierz();
        }

        private void bs_CurrentChanged(object sender, EventArgs e)
        {
            LoadDetailData();
        }

        /// <summary>
        /// KeyPreview is set, so the form sees keys before the grids; configured accelerators take
        /// priority over the fixed Escape and Return keys.
        /// </summary>
        private void F_DokMagSzcz_Add_ZBuf_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;
            AcceleratorKey ac = new AcceleratorKey(e.KeyData);
            Accelerators acc = Accelerators.Unspecified;

            // Any key found in the accelerator table is marked handled even when its action is not
            // Exit, Filter or Delete.
            if (Parametry.accelHash.ContainsKey(ac))
            {
                acc = (Accelerators)Parametry.accelHash[e.KeyData];

                switch (acc)
                {
                    case Accelerators.Exit:
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                        break;
                    case Accelerators.Filter:
                        FilterIt();
                        break;
                    case Accelerators.Delete:
                        DeleteIt();
                        break;
                }
                e.Handled = true;
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                e.Handled = true;
                return;
            }

            // Return is handled here so it selects the document rather than moving the grid to the
            // next row.
            if (e.KeyCode == Keys.Return)
            {
                Wybierz();
                e.Handled = true;
            }
        }

        private void F_DokMagSzcz_Add_ZBuf_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a navigator on top, then a horizontal split with the read-only master
        /// grid above and a header panel plus the read-only detail grid below. AddNewItem and
        /// DeleteItem are null, so the navigator itself cannot add or delete rows and deletion goes
        /// only through btnDelete.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(F_DokMagSzcz_Add_ZBuf));
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            bindingNavi = new BindingNavigator(components);
            bindingNavigatorCount = new ToolStripLabel();
            bindingNaviMoveFirst = new ToolStripButton();
            sep1 = new ToolStripSeparator();
            bindingNaviMovePrevious = new ToolStripButton();
            bindingNaviPosition = new ToolStripTextBox();
            sep2 = new ToolStripSeparator();
            bindingNaviMoveNext = new ToolStripButton();
            bindingNavigatorMoveLastItem = new ToolStripButton();
            sep3 = new ToolStripSeparator();
            btnFilter = new ToolStripButton();
            btnDelete = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            btnChoose = new ToolStripButton();
            btnExit = new ToolStripButton();
            splitContainer = new SplitContainer();
            dgMain = new DataGridView();
            dgcDataPrzyg = new DataGridViewTextBoxColumn();
            dgcUzytkownik = new DataGridViewTextBoxColumn();
            dgcOpis = new DataGridViewTextBoxColumn();
            dgcNrZam = new DataGridViewTextBoxColumn();
            dgcIDOdbiorcy = new DataGridViewTextBoxColumn();
            dgcAkronim = new DataGridViewTextBoxColumn();
            dgcNazwa_Firmy = new DataGridViewTextBoxColumn();
            dgDetail = new DataGridView();
            dgcsLP = new DataGridViewTextBoxColumn();
            dgcdWK = new DataGridViewTextBoxColumn();
            dgcdIndeks = new DataGridViewTextBoxColumn();
            dgcdNazwa = new DataGridViewTextBoxColumn();
            dgcdIloscBrutto = new DataGridViewTextBoxColumn();
            dgcdJM = new DataGridViewTextBoxColumn();
            dgcdCena = new DataGridViewTextBoxColumn();
            dgcdWartoscCenaDok = new DataGridViewTextBoxColumn();
            dgcdNrPartii = new DataGridViewTextBoxColumn();
            dgcdTerminPrzydDoSpoz = new DataGridViewTextBoxColumn();
            panSzczegolyTop = new Panel();
            lblNrDokum = new Label();
            lblSzczegoly = new Label();
            ((ISupportInitialize)bindingNavi).BeginInit();
            bindingNavi.SuspendLayout();
            ((ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            ((ISupportInitialize)dgMain).BeginInit();
            ((ISupportInitialize)dgDetail).BeginInit();
            panSzczegolyTop.SuspendLayout();
            SuspendLayout();
            // 
            // bindingNavi
            // 
            bindingNavi.AddNewItem = null;
            bindingNavi.CountItem = bindingNavigatorCount;
            bindingNavi.CountItemFormat = "z {0}";
            bindingNavi.DeleteItem = null;
            bindingNavi.Items.AddRange(new ToolStripItem[] { bindingNaviMoveFirst, sep1, bindingNaviMovePrevious, bindingNaviPosition, bindingNavigatorCount, sep2, bindingNaviMoveNext, bindingNavigatorMoveLastItem, sep3, btnFilter, btnDelete, toolStripSeparator1, btnChoose, btnExit });
            bindingNavi.Location = new Point(0, 0);
            bindingNavi.MoveFirstItem = bindingNaviMoveFirst;
            bindingNavi.MoveLastItem = bindingNavigatorMoveLastItem;
            bindingNavi.MoveNextItem = bindingNaviMoveNext;
            bindingNavi.MovePreviousItem = bindingNaviMovePrevious;
            bindingNavi.Name = "bindingNavi";
            bindingNavi.PositionItem = bindingNaviPosition;
            bindingNavi.Size = new Size(1111, 25);
            bindingNavi.TabIndex = 0;
            bindingNavi.Text = "Nawigacja";
            // 
            // bindingNavigatorCount
            // 
            bindingNavigatorCount.Name = "bindingNavigatorCount";
            bindingNavigatorCount.Size = new Size(29, 22);
            bindingNavigatorCount.Text = "z {0}";
            bindingNavigatorCount.ToolTipText = "Całkowita liczba rekordów";
            // 
            // bindingNaviMoveFirst
            // 
            bindingNaviMoveFirst.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNaviMoveFirst.Image = (Image)resources.GetObject("bindingNaviMoveFirst.Image");
            bindingNaviMoveFirst.Name = "bindingNaviMoveFirst";
            bindingNaviMoveFirst.RightToLeftAutoMirrorImage = true;
            bindingNaviMoveFirst.Size = new Size(23, 22);
            bindingNaviMoveFirst.Text = "Pierwszy rekord";
            // 
            // sep1
            // 
            sep1.Name = "sep1";
            sep1.Size = new Size(6, 25);
            // 
            // bindingNaviMovePrevious
            // 
            bindingNaviMovePrevious.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNaviMovePrevious.Image = (Image)resources.GetObject("bindingNaviMovePrevious.Image");
            bindingNaviMovePrevious.Name = "bindingNaviMovePrevious";
            bindingNaviMovePrevious.RightToLeftAutoMirrorImage = true;
            bindingNaviMovePrevious.Size = new Size(23, 22);
            bindingNaviMovePrevious.Text = "Poprzedni rekord";
            // 
            // bindingNaviPosition
            // 
            bindingNaviPosition.AccessibleName = "Position";
            bindingNaviPosition.AutoSize = false;
            bindingNaviPosition.Name = "bindingNaviPosition";
            bindingNaviPosition.Size = new Size(77, 23);
            bindingNaviPosition.Text = "0";
            bindingNaviPosition.ToolTipText = "Bieżąca pozycja";
            // 
            // sep2
            // 
            sep2.Name = "sep2";
            sep2.Size = new Size(6, 25);
            // 
            // bindingNaviMoveNext
            // 
            bindingNaviMoveNext.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNaviMoveNext.Image = (Image)resources.GetObject("bindingNaviMoveNext.Image");
            bindingNaviMoveNext.Name = "bindingNaviMoveNext";
            bindingNaviMoveNext.RightToLeftAutoMirrorImage = true;
            bindingNaviMoveNext.Size = new Size(23, 22);
            bindingNaviMoveNext.Text = "Następny rekord";
            bindingNaviMoveNext.ToolTipText = "Następny rekord";
            // 
            // bindingNavigatorMoveLastItem
            // 
            bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveLastItem.Image = (Image)resources.GetObject("bindingNavigatorMoveLastItem.Image");
            bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveLastItem.Size = new Size(23, 22);
            bindingNavigatorMoveLastItem.Text = "Ostatni rekord";
            // 
            // sep3
            // 
            sep3.Name = "sep3";
            sep3.Size = new Size(6, 25);
            // 
            // btnFilter
            // 
            btnFilter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnFilter.Image = (Image)resources.GetObject("btnFilter.Image");
            btnFilter.ImageTransparentColor = Color.Magenta;
            btnFilter.Name = "btnFilter";
            btnFilter.Size = new Size(23, 22);
            btnFilter.Text = "Filtruj dane";
            btnFilter.Click += btnFilter_Click;
            // 
            // btnDelete
            // 
            btnDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnDelete.Image = (Image)resources.GetObject("btnDelete.Image");
            btnDelete.Name = "btnDelete";
            btnDelete.RightToLeftAutoMirrorImage = true;
            btnDelete.Size = new Size(23, 22);
            btnDelete.Text = "Usuń";
            btnDelete.Click += btnDelete_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // btnChoose
            // 
            btnChoose.Image = (Image)resources.GetObject("btnChoose.Image");
            btnChoose.ImageTransparentColor = Color.Magenta;
            btnChoose.Name = "btnChoose";
            btnChoose.Size = new Size(127, 22);
            btnChoose.Text = "Wybierz dokument";
            btnChoose.ToolTipText = "Klawisz, Enter lub podwójne kliknięcie wybiera magazyn";
            btnChoose.Click += btnChoose_Click;
            // 
            // btnExit
            // 
            btnExit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnExit.Image = (Image)resources.GetObject("btnExit.Image");
            btnExit.ImageTransparentColor = Color.Magenta;
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(23, 22);
            btnExit.Text = "Zamknij okno";
            btnExit.Click += btnExit_Click;
            // 
            // splitContainer
            // 
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.Location = new Point(0, 25);
            splitContainer.Name = "splitContainer";
            splitContainer.Orientation = Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            splitContainer.Panel1.Controls.Add(dgMain);
            // 
            // splitContainer.Panel2
            // 
            splitContainer.Panel2.Controls.Add(dgDetail);
            splitContainer.Panel2.Controls.Add(panSzczegolyTop);
            splitContainer.Size = new Size(1111, 586);
            splitContainer.SplitterDistance = 292;
            splitContainer.TabIndex = 3;
            // 
            // dgMain
            // 
            dgMain.AllowUserToAddRows = false;
            dgMain.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.BackColor = Color.LightCyan;
            dgMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            dgMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgMain.Columns.AddRange(new DataGridViewColumn[] { dgcDataPrzyg, dgcUzytkownik, dgcOpis, dgcNrZam, dgcIDOdbiorcy, dgcAkronim, dgcNazwa_Firmy });
            dgMain.Dock = DockStyle.Fill;
            dgMain.Location = new Point(0, 0);
            dgMain.Name = "dgMain";
            dgMain.ReadOnly = true;
            dgMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgMain.Size = new Size(1111, 292);
            dgMain.StandardTab = true;
            dgMain.TabIndex = 3;
            dgMain.DoubleClick += dgMain_DoubleClick;
            // 
            // dgcDataPrzyg
            // 
            dgcDataPrzyg.DataPropertyName = "DataPrzyg";
            dataGridViewCellStyle3.Format = "d";
            dgcDataPrzyg.DefaultCellStyle = dataGridViewCellStyle3;
            dgcDataPrzyg.HeaderText = "Data przyg.";
            dgcDataPrzyg.Name = "dgcDataPrzyg";
            dgcDataPrzyg.ReadOnly = true;
            dgcDataPrzyg.Width = 80;
            // 
            // dgcUzytkownik
            // 
            dgcUzytkownik.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgcUzytkownik.DataPropertyName = "Uzytkownik";
            dgcUzytkownik.HeaderText = "Storzone przez";
            dgcUzytkownik.Name = "dgcUzytkownik";
            dgcUzytkownik.ReadOnly = true;
            // 
            // dgcOpis
            // 
            dgcOpis.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgcOpis.DataPropertyName = "Opis";
            dgcOpis.HeaderText = "Opis";
            dgcOpis.MinimumWidth = 100;
            dgcOpis.Name = "dgcOpis";
            dgcOpis.ReadOnly = true;
            // 
            // dgcNrZam
            // 
            dgcNrZam.DataPropertyName = "ID_Zamowienia";
            dgcNrZam.HeaderText = "Nr zam.";
            dgcNrZam.Name = "dgcNrZam";
            dgcNrZam.ReadOnly = true;
            // 
            // dgcIDOdbiorcy
            // 
            dgcIDOdbiorcy.DataPropertyName = "IDOdbiorcy";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgcIDOdbiorcy.DefaultCellStyle = dataGridViewCellStyle4;
            dgcIDOdbiorcy.HeaderText = "ID Klienta";
            dgcIDOdbiorcy.Name = "dgcIDOdbiorcy";
            dgcIDOdbiorcy.ReadOnly = true;
            dgcIDOdbiorcy.Width = 80;
            // 
            // dgcAkronim
            // 
            dgcAkronim.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgcAkronim.DataPropertyName = "Akronim";
            dgcAkronim.HeaderText = "Akronim";
            dgcAkronim.Name = "dgcAkronim";
            dgcAkronim.ReadOnly = true;
            // 
            // dgcNazwa_Firmy
            // 
            dgcNazwa_Firmy.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgcNazwa_Firmy.DataPropertyName = "Nazwa_Firmy";
            dgcNazwa_Firmy.FillWeight = 200F;
            dgcNazwa_Firmy.HeaderText = "Nazwa klienta";
            dgcNazwa_Firmy.Name = "dgcNazwa_Firmy";
            dgcNazwa_Firmy.ReadOnly = true;
            // 
            // dgDetail
            // 
            dgDetail.AllowUserToAddRows = false;
            dgDetail.AllowUserToDeleteRows = false;
            dgDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgDetail.Columns.AddRange(new DataGridViewColumn[] { dgcsLP, dgcdWK, dgcdIndeks, dgcdNazwa, dgcdIloscBrutto, dgcdJM, dgcdCena, dgcdWartoscCenaDok, dgcdNrPartii, dgcdTerminPrzydDoSpoz });
            dgDetail.Dock = DockStyle.Fill;
            dgDetail.Location = new Point(0, 26);
            dgDetail.Name = "dgDetail";
            dgDetail.ReadOnly = true;
            dgDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgDetail.Size = new Size(1111, 264);
            dgDetail.StandardTab = true;
            dgDetail.TabIndex = 9;
            // 
            // dgcsLP
            // 
            dgcsLP.DataPropertyName = "LP";
            dgcsLP.HeaderText = "L.p.";
            dgcsLP.Name = "dgcsLP";
            dgcsLP.ReadOnly = true;
            dgcsLP.Width = 40;
            // 
            // dgcdWK
            // 
            dgcdWK.DataPropertyName = "WK";
            dgcdWK.FillWeight = 40F;
            dgcdWK.HeaderText = "WK";
            dgcdWK.Name = "dgcdWK";
            dgcdWK.ReadOnly = true;
            dgcdWK.Width = 40;
            // 
            // dgcdIndeks
            // 
            dgcdIndeks.DataPropertyName = "Indeks";
            dgcdIndeks.FillWeight = 120F;
            dgcdIndeks.HeaderText = "Indeks";
            dgcdIndeks.Name = "dgcdIndeks";
            dgcdIndeks.ReadOnly = true;
            dgcdIndeks.Width = 120;
            // 
            // dgcdNazwa
            // 
            dgcdNazwa.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgcdNazwa.DataPropertyName = "Nazwa";
            dgcdNazwa.FillWeight = 150F;
            dgcdNazwa.HeaderText = "Nazwa";
            dgcdNazwa.MinimumWidth = 50;
            dgcdNazwa.Name = "dgcdNazwa";
            dgcdNazwa.ReadOnly = true;
            // 
            // dgcdIloscBrutto
            // 
            dgcdIloscBrutto.DataPropertyName = "Ilosc";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N3";
            dgcdIloscBrutto.DefaultCellStyle = dataGridViewCellStyle5;
            dgcdIloscBrutto.FillWeight = 90F;
            dgcdIloscBrutto.HeaderText = "Ilość";
            dgcdIloscBrutto.Name = "dgcdIloscBrutto";
            dgcdIloscBrutto.ReadOnly = true;
            dgcdIloscBrutto.Width = 90;
            // 
            // dgcdJM
            // 
            dgcdJM.DataPropertyName = "JM";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgcdJM.DefaultCellStyle = dataGridViewCellStyle6;
            dgcdJM.HeaderText = "JM";
            dgcdJM.Name = "dgcdJM";
            dgcdJM.ReadOnly = true;
            dgcdJM.Width = 45;
            // 
            // dgcdCena
            // 
            dgcdCena.DataPropertyName = "Cena";
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            dgcdCena.DefaultCellStyle = dataGridViewCellStyle10;
            dgcdCena.HeaderText = "Cena";
            dgcdCena.Name = "dgcdCena";
            dgcdCena.ReadOnly = true;
            dgcdCena.Width = 80;
            // 
            // dgcdWartoscCenaDok
            // 
            dgcdWartoscCenaDok.DataPropertyName = "Wartosc";
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            dgcdWartoscCenaDok.DefaultCellStyle = dataGridViewCellStyle11;
            dgcdWartoscCenaDok.HeaderText = "Wartość ";
            dgcdWartoscCenaDok.Name = "dgcdWartoscCenaDok";
            dgcdWartoscCenaDok.ReadOnly = true;
            dgcdWartoscCenaDok.Width = 90;
            // 
            // dgcdNrPartii
            // 
            dgcdNrPartii.DataPropertyName = "NrPartii";
            dgcdNrPartii.HeaderText = "Nr partii";
            dgcdNrPartii.MinimumWidth = 150;
            dgcdNrPartii.Name = "dgcdNrPartii";
            dgcdNrPartii.ReadOnly = true;
            dgcdNrPartii.Width = 150;
            // 
            // dgcdTerminPrzydDoSpoz
            // 
            dgcdTerminPrzydDoSpoz.DataPropertyName = "TerminPrzydDoSpoz";
            dataGridViewCellStyle14.Format = "d";
            dgcdTerminPrzydDoSpoz.DefaultCellStyle = dataGridViewCellStyle14;
            dgcdTerminPrzydDoSpoz.HeaderText = "Termin przyd.";
            dgcdTerminPrzydDoSpoz.Name = "dgcdTerminPrzydDoSpoz";
            dgcdTerminPrzydDoSpoz.ReadOnly = true;
            dgcdTerminPrzydDoSpoz.Width = 80;
            // 
            // panSzczegolyTop
            // 
            panSzczegolyTop.BackColor = Color.FromArgb(255, 224, 192);
            panSzczegolyTop.Controls.Add(lblNrDokum);
            panSzczegolyTop.Controls.Add(lblSzczegoly);
            panSzczegolyTop.Dock = DockStyle.Top;
            panSzczegolyTop.Location = new Point(0, 0);
            panSzczegolyTop.Name = "panSzczegolyTop";
            panSzczegolyTop.Size = new Size(1111, 26);
            panSzczegolyTop.TabIndex = 5;
            // 
            // lblNrDokum
            // 
            lblNrDokum.AutoSize = true;
            lblNrDokum.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblNrDokum.Location = new Point(160, 6);
            lblNrDokum.Name = "lblNrDokum";
            lblNrDokum.Size = new Size(11, 15);
            lblNrDokum.TabIndex = 3;
            lblNrDokum.Text = ".";
            // 
            // lblSzczegoly
            // 
            lblSzczegoly.AutoSize = true;
            lblSzczegoly.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
            lblSzczegoly.Location = new Point(3, 6);
            lblSzczegoly.Name = "lblSzczegoly";
            lblSzczegoly.Size = new Size(154, 15);
            lblSzczegoly.TabIndex = 2;
            lblSzczegoly.Text = "Szczegóły dokumentu: ";
            // 
            // F_DokMagSzcz_Add_ZBuf
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1111, 611);
            Controls.Add(splitContainer);
            Controls.Add(bindingNavi);
            Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_DokMagSzcz_Add_ZBuf";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Wybierz przygotowany dokument magazynowy do skopiowania";
            Load += F_DokMagSzcz_Add_ZBuf_Load;
            KeyDown += F_DokMagSzcz_Add_ZBuf_KeyDown;
            ((ISupportInitialize)bindingNavi).EndInit();
            bindingNavi.ResumeLayout(false);
            bindingNavi.PerformLayout();
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            ((ISupportInitialize)dgMain).EndInit();
            ((ISupportInitialize)dgDetail).EndInit();
            panSzczegolyTop.ResumeLayout(false);
            panSzczegolyTop.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

    }
}
