/*
 * Shows the legal-form codes from table tslFormyPrawne in a read-only grid, with add and edit done
 * in the F_FormaPrawna_Add dialog and deletes done here. Data can also be filtered, exported to
 * CSV or XML, and imported from an XML file or a downloaded one. Every load builds a fresh
 * DataTable, BindingSource and SqlDataAdapter and binds them to the grid and the navigator. Each
 * change goes to the database and is followed by a reload. With an MDI parent the form is a window
 * whose settings are saved and restored. Without one it is a picker: choosing sets DialogResult to
 * OK and the caller reads CurKod.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using lanroVio;

namespace TorsaTec
{
    public partial class F_FormaPrawna : System.Windows.Forms.Form
    {
        public F_FormaPrawna()
        {
            InitializeComponent();
            // wczytanie ustawień formularza
            this.frmSettings = new FormSettingStore(this.Name);
            // przypisanie BindingSource
            this.dgMain.DataSource = this.bs;
            // Only the two designer columns are shown; they bind by DataPropertyName to Kod and
            // Nazwa, even though the select returns every column of the table.
            this.dgMain.AutoGenerateColumns = false;
            CommonInfo.DataGridDoubleBuffered(this.dgMain, true);
            this.dgcKod.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // ChooseIt is the only place in this class that sets DialogResult to OK.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Each call replaces bs and dt, so a filter set by FilterIt on the previous BindingSource
        /// is dropped on every reload. Kod names the row to select afterwards; String.Empty leaves
        /// the position on the first row.
        /// </summary>
        public void LoadData(string Kod)
        {
            this.bs = new BindingSource();
            this.dt = new DataTable();
            try
            {
                string sqlSELECT = "select * from tslFormyPrawne ORDER BY Kod";
                SqlCommand sqlCMDSelect = new SqlCommand(sqlSELECT, CommonInfo.Conn);
                this.da = new SqlDataAdapter(sqlCMDSelect);
                // AddWithKey brings the table's primary key into dt's schema along with the rows.
                this.da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                string strSQLCommand = "DELETE FROM tslFormyPrawne WHERE Kod=@Kod";
                SqlCommand sqlCMDDelete = new SqlCommand(strSQLCommand, CommonInfo.Conn);
                // definiowanie parametrów
                string ParameterName = "Kod";
                // The @Kod parameter is filled from the Kod column of each row that da.Update
                // deletes. No insert or update command is set here, because adds and edits go
                // through F_FormaPrawna_Add.
                sqlCMDDelete.Parameters.Add(new SqlParameter("@" + ParameterName, SqlDbType.VarChar));
                sqlCMDDelete.Parameters["@" + ParameterName].SourceVersion = DataRowVersion.Current;
                sqlCMDDelete.Parameters["@" + ParameterName].SourceColumn = ParameterName;
                this.da.DeleteCommand = sqlCMDDelete;
                this.da.Fill(this.dt);
                this.bs.DataSource = this.dt;
            }
            catch (SqlException eSQL)
            {
                MessageBox.Show(eSQL.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.dgMain.DataSource = this.bs;
            this.bindingNavi.BindingSource = this.bs;
            // Sorting before Find means the index Find returns refers to the sorted view, which is
            // what Position uses.
            this.dgMain.Sort(this.dgcKod, ListSortDirection.Ascending);
            if (Kod != String.Empty)
            {
                int pos = this.bs.Find("Kod", Kod);
                // A code that is not in the table gives -1, and the position stays where the
                // binding put it.
                if (pos >= 0)
                {
                    this.bs.Position = pos;
                }
            }
        }

        public string CurKod
        {
            // Returns an empty string when there is no current row or the Kod value is not a
            // string, for example DBNull.
            get { return ((this.bs.Current != null) ? ((DataRowView)this.bs.Current)["Kod"] as String ?? string.Empty : string.Empty); }
        }

        /// <summary>
        /// For a new entry the dialog gets an empty code; for an edit there must be a current row,
        /// whose Kod is passed. Only an OK result reloads the data, positioned on the code the
        /// dialog reports.
        /// </summary>
        private void AddEdit(bool addNew)
        {
            string KOD = String.Empty;
            DataRowView drv = (DataRowView)this.bs.Current;
            if (!addNew)
            {
                if (drv == null)
                    return;
                KOD = (string)drv["Kod"];
            }
            using (F_FormaPrawna_Add f = new F_FormaPrawna_Add(KOD))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    LoadData(f.CurrKOD);
                }
            }
        }

        /// <summary>
        /// RemoveCurrent marks the underlying DataRow as deleted in dt. SaveData then sends that
        /// deletion through da.DeleteCommand and reloads.
        /// </summary>
        private void DeleteIt()
        {
            if (this.bs.Current != null)
            {
                if (MessageBox.Show("Czy na pewno chcesz usunąć tą pozycję?", "Uwaga!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.bs.RemoveCurrent();
                    this.SaveData();
                }
            }
        }

        private void ChooseIt()
        {
            // btnChoose is visible only in picker mode, which F_FormaPrawna_Shown sets when there
            // is no MDI parent.
            if (!btnChoose.Visible)
                return;
            if (this.bs.Current != null)
                this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The guard checks bs, which reflects the current filter, but the rows written come from
        /// dt, which holds every loaded row. With a filter matching 0 of 20 rows nothing is saved;
        /// with one matching 3 of 20, all 20 are written.
        /// </summary>
        public void SaveToXML()
        {
            if (bs.Count == 0) return;
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                P88XMLFormyPrawne p88XMLF = new P88XMLFormyPrawne();
                XMLFormaPrawna xmlf;
                List<XMLFormaPrawna> xmlfs = new List<XMLFormaPrawna>();
                for (int i = 0; i < this.dt.Rows.Count; i++)
                {
                    xmlf = new XMLFormaPrawna();
                    // DBNull values become empty strings in the file.
                    xmlf.Kod = (dt.Rows[i]["Kod"] as string) ?? string.Empty;
                    xmlf.Nazwa = (dt.Rows[i]["Nazwa"] as string) ?? string.Empty;
                    xmlfs.Add(xmlf);
                }
                p88XMLF.FormaPrawna = xmlfs;
                saveFileDialog.FileName = CommonInfo.GetSafeFileName("FormyPrawne.xml");
                saveFileDialog.Title = "Zapisz formy prawne jako..";
                saveFileDialog.DefaultExt = ".xml";
                saveFileDialog.Filter = "Pliki XML|*.xml";
                if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
                try
                {
                    using (StreamWriter sw = new StreamWriter(saveFileDialog.FileName))
                    {
                        // Mapping the empty prefix to an empty namespace keeps XmlSerializer from
                        // adding the xsi and xsd namespace declarations to the root element.
                        XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                        ns.Add("", "");
                        XmlSerializer x = new XmlSerializer(typeof(P88XMLFormyPrawne));
                        x.Serialize(sw, p88XMLF, ns);
                        sw.Flush();
                        MessageBox.Show("Plik został zapisany", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show("Błąd zapisu: " + e.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Deserializes the file and checks its form marker. It then inserts every entry that has
        /// both Kod and Nazwa and finally reloads the grid. Entries whose Kod already exists are
        /// skipped rather than updated.
        /// </summary>
        private void ReadFromXML(string xmlFileName)
        {
            try
            {
                P88XMLFormyPrawne mms = new P88XMLFormyPrawne();
                XmlSerializer serializer = new XmlSerializer(typeof(P88XMLFormyPrawne));
                // CloseInput makes xmlr.Close in the finally block close the FileStream as well,
                // including when deserialization fails.
                XmlReader xmlr = XmlReader.Create(new FileStream(xmlFileName, FileMode.Open), new XmlReaderSettings { CloseInput = true });
                try
                {
                    mms = (P88XMLFormyPrawne)serializer.Deserialize(xmlr);
                }
                catch (Exception ec)
                {
                    MessageBox.Show("Błąd wczytywanie XML: " + ec.Message + (ec.InnerException != null ? Environment.NewLine + ec.InnerException.Message : string.Empty));
                    return;
                }
                finally
                {
                    xmlr.Close();
                }
                // The marker must match the value the KodFormularza constructor writes, so
                // SaveToXML's own output passes this check.
                if (mms.KodFormularza.KodSystemowy != "P88XML_FormyPrawne")
                {
                    MessageBox.Show("Błędny kod formularza konstrukcji form prawnych", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                    return;
                }
                if (mms.FormaPrawna == null || mms.FormaPrawna.Count == 0)
                {
                    MessageBox.Show("Definicja nie zawiera żadnych wierszy do wczytania", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                    return;
                }
                string sqlINSERT = @"INSERT INTO tslFormyPrawne (Kod, Nazwa, Aktualizacja, Uzytkownik) 
VALUES (@Kod, @Nazwa, @Aktualizacja, @Uzytkownik)";
                F_ProgressForm progr = new F_ProgressForm();
                progr.InfoMsg = "Import słownika";
                progr.Show();
                progr.MaxProgressValue = mms.FormaPrawna.Count;
                try
                {
                    for (int i = 0; i < mms.FormaPrawna.Count; i++)
                    {
                        // Entries with an empty Kod or Nazwa are skipped silently, but they still
                        // advance the progress bar.
                        if (!string.IsNullOrEmpty(mms.FormaPrawna[i].Kod) && !string.IsNullOrEmpty(mms.FormaPrawna[i].Nazwa))
                        {
                            progr.StepMsg = "Kod: " + mms.FormaPrawna[i].Kod + " - " + mms.FormaPrawna[i].Nazwa;
                            using (SqlCommand sqlCmd = new SqlCommand(sqlINSERT, CommonInfo.Conn))
                            {
                                sqlCmd.Parameters.AddWithValue("@Kod", mms.FormaPrawna[i].Kod);
                                sqlCmd.Parameters.AddWithValue("@Nazwa", mms.FormaPrawna[i].Nazwa);
                                // Each inserted row is stamped with the local time and the
                                // logged-in user.
                                sqlCmd.Parameters.AddWithValue("@Aktualizacja", DateTime.Now);
                                sqlCmd.Parameters.AddWithValue("@Uzytkownik", CommonInfo.LoginName);
                                try
                                {
                                    sqlCmd.ExecuteScalar();
                                }
                                catch (SqlException exIns)
                                {
                                    // 2627 and 2601 are SQL Server's duplicate-key errors for a
                                    // primary key or unique constraint and for a unique index.
                                    // Duplicates are ignored; any other SQL error ends the loop
                                    // and is reported by the outer catch, and rows inserted before
                                    // it remain.
                                    if (exIns.Number != 2627 && exIns.Number != 2601)
                                        throw;
                                }
                            }
                        }
                        progr.StepProgress();
                    }
                }
                finally
                {
                    // The progress window is closed whether the loop finishes or throws.
                    progr.Close();
                }
                LoadData(string.Empty);
            }
            catch (Exception ie)
            {
                MessageBox.Show("Błąd importu XML: " + ie.Message);
            }
        }

        private void btnXML_Click(object sender, EventArgs e)
        {
            SaveToXML();
        }

        private void btnWczytXML_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Pliki xml|*.xml";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ReadFromXML(openFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Fetches the list of available FormaPrawna definitions, retrying once with a new
        /// P88XMLSlowniki instance when the first list is empty. The user picks a file, which is
        /// fetched to a local path, imported through ReadFromXML and then deleted, with any delete
        /// error ignored.
        /// </summary>
        private void btnPobierzZInt_Click(object sender, EventArgs e)
        {
            string xmlSciezka = string.Empty;
            string WersjaPL = "Wspolne";
            P88XMLSlowniki p88slo = new P88XMLSlowniki(WersjaPL);
            List<P88XMLSlowniki.P88XMLDefinicjaPliku> ll = p88slo.GetFileList("Slowniki", "FormaPrawna", string.Empty);
            if (p88slo.GetFileListFailed)
            {
                MessageBox.Show("Błąd: " + p88slo.GetErrorMessage, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (ll.Count == 0)
            {
                p88slo = new P88XMLSlowniki(WersjaPL);
                ll = p88slo.GetFileList("Slowniki", "FormaPrawna", string.Empty);
                if (p88slo.GetFileListFailed)
                {
                    MessageBox.Show("Błąd: " + p88slo.GetErrorMessage, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (ll.Count == 0)
            {
                MessageBox.Show("Błąd: Nie ma żadnych definicji do pobrania", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using (F_ListaPlikow F = new F_ListaPlikow(ll))
            {
                if (F.ShowDialog() == DialogResult.OK)
                {
                    xmlSciezka = p88slo.GetXMLFile(F.GetFileName);
                    ReadFromXML(xmlSciezka);
                    try
                    {
                        File.Delete(xmlSciezka);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// The filter is taken from GetFiter however the dialog was closed and applies only until
        /// the next LoadData replaces bs.
        /// </summary>
        private void FilterIt()
        {
            using (F_FilterBuilderForm frm = new F_FilterBuilderForm())
            {
                frm.Fields4Filter = new string[] { "Kod", "Nazwa" };
                frm.Fields4FilterType = new string[] { "S", "S" };
                frm.DefaultField = "Nazwa";
                frm.Location = new Point(this.Location.X + 20, this.Location.Y + 20);
                frm.ShowDialog();
                this.bs.Filter = frm.GetFiter();
            }
        }

        /// <summary>
        /// Validate commits the focused control's pending edit, EndEdit commits the current row,
        /// and da.Update sends the changes in dt. The reload runs even when validation fails or
        /// Update throws, so the grid then shows what the database holds.
        /// </summary>
        private void SaveData()
        {
            if (this.Validate())
            {
                try
                {
                    this.bs.EndEdit();
                    this.da.Update(this.dt);
                }
                catch (Exception ec)
                {
                    MessageBox.Show(ec.Message, "Błąd");
                }
            }
            this.LoadData(String.Empty);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.DeleteIt();
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            this.FilterIt();
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.AddEdit(true);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.AddEdit(false);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tbExportCSV_Click(object sender, EventArgs e)
        {
            CommonInfo.ExtractDatagridToCSV(this.dgMain);
        }

        private void btnChoose_Click(object sender, EventArgs e)
        {
            this.ChooseIt();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadData(String.Empty);
        }

        private void F_FormaPrawna_Load(object sender, EventArgs e)
        {
            this.LoadData(String.Empty);
        }

        /// <summary>
        /// Settings are saved only in MDI mode, matching F_FormaPrawna_Shown, which applies them
        /// only in that mode.
        /// </summary>
        private void F_FormaPrawna_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (this.MdiParent != null)
                // zapamiętanie ustawień MDI form
                this.frmSettings.SaveSettings(this);
        }

        /// <summary>
        /// The mode is decided here rather than in the constructor, because MdiParent is known only
        /// once the form is shown. Without a parent the title gets the "Wybierz - " prefix and the
        /// form is centred over its parent.
        /// </summary>
        private void F_FormaPrawna_Shown(object sender, EventArgs e)
        {
            btnChoose.Visible = this.MdiParent == null;
            if (this.MdiParent != null) // formularz ustawiany przez Mdi Parent (nie modal, nie wybiera)
                this.frmSettings.ApplySettings(this);
            else
            {
                this.Text = "Wybierz - " + this.Text;
                this.WindowState = FormWindowState.Normal;
                this.StartPosition = FormStartPosition.CenterParent;
                this.CenterToParent();
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so the form sees keys before the grid does. Any key found
        /// in Parametry.accelHash is marked handled, even when its action has no case below.
        /// </summary>
        private void F_FormaPrawna_KeyDown(Object sender, KeyEventArgs e)
        {
            // wyłączenie własnej obsługi
            e.Handled = false;
            AcceleratorKey key = new AcceleratorKey(e.KeyData);
            Accelerators action = Accelerators.Unspecified;
            if (Parametry.accelHash.ContainsKey(key))
            {
                action = (Accelerators)Parametry.accelHash[e.KeyData];
                switch (action)
                {
                    case Accelerators.Exit:
                        this.Close();
                        break;
                    case Accelerators.Insert:
                        this.AddEdit(true);
                        break;
                    case Accelerators.Edit:
                        this.AddEdit(false);
                        break;
                    case Accelerators.Filter:
                        this.FilterIt();
                        break;
                    case Accelerators.Delete:
                        this.DeleteIt();
                        break;
                    case Accelerators.Refresh:
                        this.LoadData(String.Empty);
                        break;
                    default:
                        break;
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return && this.btnChoose.Visible)
            {
                this.ChooseIt();
                e.Handled = true;
            }
        }

        /// <summary>
        /// In picker mode, a double-click on a data row chooses it. In MDI mode, or on the header
        /// row (RowIndex -1), it opens the edit dialog for the current row instead.
        /// </summary>
        private void dgMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && this.btnChoose.Visible)
            {
                this.ChooseIt();
                return;
            }
            this.AddEdit(false);
        }

        /// <summary>
        /// Root object of the XML format: a KodFormularza element followed by a ListaForm list of
        /// FormaPrawna items. The constructor pre-fills KodFormularza, so SaveToXML writes the
        /// marker that ReadFromXML checks.
        /// </summary>
        public class P88XMLFormyPrawne
        {
            private KodFormularza _kodFormularza;

            public P88XMLFormyPrawne() { _kodFormularza = new KodFormularza(); }
            /// <summary>
            /// Kod formularza
            /// </summary>
            [XmlElement(ElementName = "KodFormularza")]
            public KodFormularza KodFormularza { get { return _kodFormularza; } set { _kodFormularza = value; } }
            [XmlArray("ListaForm"), XmlArrayItem("FormaPrawna")]
            public List<XMLFormaPrawna> FormaPrawna { get; set; }
        }

        public class KodFormularza
        {
            private String wersja;
            private String kodSystemowy;

            /// <summary>
            /// Default version and system code, written as attributes by SaveToXML and compared by
            /// ReadFromXML.
            /// </summary>
            public KodFormularza() { wersja = "1-0"; kodSystemowy = "P88XML_FormyPrawne"; }
            [XmlAttribute]
            public String Wersja { get { return wersja; } set { wersja = value; } }
            [XmlAttribute]
            public String KodSystemowy { get { return kodSystemowy; } set { kodSystemowy = value; } }
        }

        /// <summary>
        /// One list entry, with Kod and Nazwa written as child elements; XmlSerializer needs the
        /// public parameterless constructor.
        /// </summary>
        public class XMLFormaPrawna
        {
            public string Kod { get; set; }
            public string Nazwa { get; set; }
            public XMLFormaPrawna() { }
        }
    }
}
