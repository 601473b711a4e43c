/*
 * Moves item data between the program and a handheld collector, either through two external
 * programs in a configurable folder or through a text file the user picks. The constructor fixes
 * the direction. Load reads saved settings into the controls and keeps each loaded value in that
 * control's Tag. The Save button and the file button both call SaveData, which first stores every
 * setting whose control now differs from its Tag, then either imports comma-separated lines into a
 * four-column table or writes the caller's table as fixed-width lines. The caller supplies or
 * reads the table through CollectorData and checks DialogResult, which is OK only when a transfer
 * succeeded.
 */
using lanroVio;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace TorsaTec
{
    public partial class F_KolektorCipherLab : Form
    {
        #region - - - - - - - - Public Properties - - - - - - - - 
        /// <summary>
        /// Shared with the caller: an export reads the rows set here, and an import replaces the
        /// field with a new table, so the caller must read the property again afterwards.
        /// </summary>
        public DataTable CollectorData { get => dtDaneKolektora; set => dtDaneKolektora = value; }
        #endregion


        #region - - - - - - - - Delegates, Events and Enums - - - - - - - - 
        /// <summary>
        /// Chosen in the constructor; it selects download.exe and the read path or upload.exe and
        /// the write path in SaveData, and it is part of the exchange-folder setting key.
        /// </summary>
        public enum TransDirection
        {
            Import,
            Export,
        }
        #endregion


        #region - - - - - - - - Fields - - - - - - - - 
        /// <summary>
        /// Created with the form's Name, so every key used below ("Kolektor", "Port", "DlugoscKodu"
        /// and so on) is stored for this form.
        /// </summary>
        private FormSettingStore frmSetting;
        /// <summary>
        /// Folder holding download.exe and upload.exe; it is set in Load and by the folder browser,
        /// not from text typed into the box.
        /// </summary>
        private String kolektorFldr;
        /// <summary>
        /// Folder for the GUID-named transfer files and the starting folder of the file dialogs; it
        /// is updated the same way as kolektorFldr.
        /// </summary>
        private String wymianaFldr;
        private TransDirection transDirection;
        private DataTable dtDaneKolektora;

        #endregion


        #region - - - - - - - - Methods - - - - - - - - 
        public F_KolektorCipherLab(TransDirection transmissionDirection)
        {
            InitializeComponent();
            frmSetting = new FormSettingStore(Name);
            transDirection = transmissionDirection;
            // Image 0 is keyed "Download.png" and image 1 "Upload.png" in the designer's image
            // list.
            btnImportFromFile.ImageIndex = transDirection == TransDirection.Import ? 0 : 1;
            btnImportFromFile.Text = transDirection == TransDirection.Import
                ? "Pobierz z przygotowanego pliku" : "Wyślij tylko do pliku";
        }

        /// <summary>
        /// The import fills the columns by index in the order Nazwa, Kod, Cena, Ilosc. An export
        /// reads the caller's table, whose query gives the code first and the name second.
        /// </summary>
        public void CreateCollectorDataStructure()
        {
            dtDaneKolektora = new DataTable();
            DataColumn dc = new DataColumn("Nazwa", typeof(string));
            dtDaneKolektora.Columns.Add(dc);
            dc = new DataColumn("Kod", typeof(string));
            dtDaneKolektora.Columns.Add(dc);
            dc = new DataColumn("Cena", typeof(decimal));
            dtDaneKolektora.Columns.Add(dc);
            dc = new DataColumn("Ilosc", typeof(decimal));
            dtDaneKolektora.Columns.Add(dc);
        }
        private void SaveData(Boolean fromFile)
        {
            // Starting at Cancel means every early return or failure leaves the caller with
            // Cancel; only the success paths below set OK.
            DialogResult = DialogResult.Cancel;
            #region --- ustawienia ---
            // Each Tag holds the value Load put there, so a setting is written only when the user
            // changed it; SaveData therefore has to run after Load.
            if (((String)tbKolektorFldr.Tag).Equals(tbKolektorFldr.Text, StringComparison.InvariantCultureIgnoreCase) == false)
            { frmSetting.SetSettingValue("Kolektor", tbKolektorFldr.Text); }

            // The key becomes "WymianaImport" or "WymianaExport", so each direction remembers its
            // own exchange folder.
            if (((String)tbWymianaFldr.Tag).Equals(tbWymianaFldr.Text, StringComparison.InvariantCultureIgnoreCase) == false)
            { frmSetting.SetSettingValue("Wymiana" + transDirection.ToString(), tbWymianaFldr.Text); }

            if (((String)cbCOMPortMain.Tag).Equals(cbCOMPortMain.Text, StringComparison.InvariantCultureIgnoreCase) == false)
            { frmSetting.SetSettingValue("Port", cbCOMPortMain.Text); }

            // The Tag holds a boxed Decimal set in Load, and unboxing needs exactly that type.
            if ((Decimal)nudDlKodu.Tag != nudDlKodu.Value)
            { frmSetting.SetSettingValue("DlugoscKodu", nudDlKodu.Value.ToString("0")); }

            if ((Decimal)nudDlNazwy.Tag != nudDlNazwy.Value)
            { frmSetting.SetSettingValue("DlugoscNazwy", nudDlNazwy.Value.ToString("0")); }

            // Stored as "T" or "N", the same letters Load compares against.
            if ((Boolean)chbCenaWGroszach.Tag != chbCenaWGroszach.Checked)
            { frmSetting.SetSettingValue("CenaWGroszach", chbCenaWGroszach.Checked ? "T" : "N"); }

            if (((String)cbPredkosc.Tag).Equals(cbPredkosc.Text, StringComparison.InvariantCultureIgnoreCase) == false)
            { frmSetting.SetSettingValue("Predkosc", cbPredkosc.Text); }
            #endregion

            // A fresh GUID name keeps separate runs from sharing a file; a file dialog below may
            // replace this path.
            string lpStr = Path.Combine(wymianaFldr, Guid.NewGuid().ToString() + ".txt");

            Int32 port = 1;
            // "com3" is upper-cased, "COM" is removed and 3 is parsed; text with no number leaves
            // port at 0, because TryParse writes 0 when it fails.
            Int32.TryParse(cbCOMPortMain.Text.ToUpper().Replace("COM", String.Empty), out port);

            // The file buttons go ahead even when validation fails, since their path never uses
            // the port or the speed.
            if (ValidateChildren() || fromFile)
            {
                F_LogWindow flog = new F_LogWindow();
                flog.SetTitle("Wykaz błędów");
                Int32 logIndex = 0;
                decimal price, ilosc;

                if (transDirection == TransDirection.Import)
                { // IMPORT
                    bool skip;
                    String[] daneRecord;
                    DataRow dr;

                    if (fromFile)
                    {
                        using (OpenFileDialog ofd = new OpenFileDialog())
                        {
                            ofd.Filter = "Pliki tekstowe importu|*.txt";
                            ofd.Title = "Wskaż plik z danymi";
                            ofd.Multiselect = false;
                            ofd.InitialDirectory = wymianaFldr;
                            // Cancelling the dialog returns at once, with DialogResult still
                            // Cancel and the form left open.
                            if (ofd.ShowDialog() == DialogResult.OK)
                            { lpStr = ofd.FileName; }
                            else
                            { return; }
                        }
                    }
                    else
                    {
                        ProcessStartInfo pi = new ProcessStartInfo();
                        pi.FileName = Path.Combine(kolektorFldr, "download.exe");
                        // Port 3 at 115200 gives: -p3 -b115200 -iAUTODETEKCJA "<exchange
                        // folder>\<guid>.txt"; this path is the file read below.
                        pi.Arguments = String.Format("-p{0} -b{1} -iAUTODETEKCJA \"{2}\"", port, cbPredkosc.Text, lpStr);
                        pi.WindowStyle = ProcessWindowStyle.Maximized;
                        pi.UseShellExecute = true;
                        Process p = new Process();
                        p.StartInfo = pi;
                        try
                        {
                            p.Start();
                            // Blocks until the program exits, so the file is complete before it is
                            // read. A start failure only shows a message; the missing file then
                            // leads to the "Nie udało się" message below.
                            p.WaitForExit();
                        }
                        catch (Exception ex)
                        { MessageBox.Show("Błąd: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    }

                    // A new table on each run, so rows from an earlier import never mix in.
                    CreateCollectorDataStructure();
                    if (File.Exists(lpStr))
                    {
                        // Lines are decoded with the Central European code page windows-1250.
                        String[] lines = File.ReadAllLines(lpStr, Encoding.GetEncoding("windows-1250"));
                        for (Int32 ln = 0; ln < lines.Length; ln++)
                        {
                            daneRecord = lines[ln].Split(',');
                            // A line must split into exactly four fields: name, code, quantity,
                            // price. A comma inside a name makes five fields, and the line is
                            // logged and skipped.
                            if (daneRecord.Length != 4)
                            {
                                flog.AddLogPos(logIndex++, "Linia: " + lines[ln]);
                                flog.PosStateError("Błędna ilośc parametrów");
                                continue;
                            }
                            price = 0; ilosc = 0;
                            skip = false;
                            // The price is the fourth field. When it fails, the quantity check is
                            // skipped, so each bad line is logged only once.
                            if (Decimal.TryParse(daneRecord[3], NumberStyles.Any, CultureInfo.InvariantCulture, out price) == false)
                            {
                                flog.AddLogPos(logIndex++, "Linia: " + lines[ln]);
                                flog.PosStateError("Błędna cena");
                                skip = true;
                            }
                            if (skip == false && Decimal.TryParse(daneRecord[2], NumberStyles.Any, CultureInfo.InvariantCulture, out ilosc) == false)
                            {
                                flog.AddLogPos(logIndex++, "Linia: " + lines[ln]);
                                flog.PosStateError("Błędna ilość");
                                skip = true;
                            };

                            // With prices in grosze, 1250 becomes 12.50. The division also runs on
                            // skipped lines, which are never added.
                            if (chbCenaWGroszach.Checked) { price = price / 100; }

                            if (!skip)
                            {
                                dr = dtDaneKolektora.NewRow();
                                // The name keeps its spaces while the code is trimmed; the row's
                                // columns are in the order name, code, price, quantity.
                                dr[0] = daneRecord[0];
                                dr[1] = daneRecord[1].Trim();
                                dr[2] = price;
                                dr[3] = ilosc;
                                dtDaneKolektora.Rows.Add(dr);
                            }
                        }
                        // If any line was bad, the log is shown first; the user may still accept
                        // the good rows, and answering No leaves DialogResult as Cancel.
                        if (logIndex > 0)
                        {
                            flog.ShowDialog();
                            flog.PosEndProcess();
                            if (MessageBox.Show("Czy przejść do importu?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            { DialogResult = DialogResult.OK; }
                        }
                        else
                        { DialogResult = DialogResult.OK; }
                    }
                    else
                    { MessageBox.Show("Nie udało się zaimportować pliku", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }
                else
                { // EXPORT
                    // The caller must have set CollectorData with at least one row.
                    if (dtDaneKolektora.Rows.Count > 0)
                    {
                        if (fromFile)
                        {
                            using (SaveFileDialog sfd = new SaveFileDialog())
                            {
                                sfd.Filter = "Pliki tekstowe eksportu|*.txt";
                                sfd.FileName = "Stan";
                                sfd.AddExtension = true;
                                sfd.Title = "Wskaż plik do zapisu danych";
                                sfd.DefaultExt = "txt";
                                sfd.InitialDirectory = wymianaFldr;
                                if (sfd.ShowDialog() == DialogResult.OK)
                                { lpStr = sfd.FileName; }
                                else
                                { return; }
                            }
                        }
                        try
                        {
                            String _row;
                            String name, code;
                            name = code = String.Empty;
                            using (StreamWriter sw = File.CreateText(lpStr))
                                for (Int32 itRow = 0; itRow < dtDaneKolektora.Rows.Count; itRow++)
                                {
                                    // Columns are read by position, in the order of the caller's
                                    // query: code, name, price, quantity.
                                    code = (dtDaneKolektora.Rows[itRow][0] as String ?? String.Empty).Replace(",", String.Empty);
                                    // Commas are removed so the field can't split the line, then
                                    // the code is cut or padded to exactly the set length: at 13,
                                    // "590123" gains seven spaces and a 20-character code keeps
                                    // its first 13.
                                    code = code.Substring(0, (Int32)nudDlKodu.Value < code.Length ? (Int32)nudDlKodu.Value : code.Length).PadRight((Int32)nudDlKodu.Value, ' ');

                                    name = (dtDaneKolektora.Rows[itRow][1] as String ?? String.Empty).Replace(",", String.Empty);
                                    // The name gets the same fixed width from its own setting, 16
                                    // by default.
                                    name = name.Substring(0, (Int32)nudDlNazwy.Value < name.Length ? (Int32)nudDlNazwy.Value : name.Length).PadRight((Int32)nudDlNazwy.Value, ' ');

                                    // Empty cells are written as zero instead of failing the cast. The
                                    // quantity is converted: the sales-only query gives it as an int.
                                    price = dtDaneKolektora.Rows[itRow][2] == DBNull.Value ? 0 : (Decimal)dtDaneKolektora.Rows[itRow][2];
                                    ilosc = dtDaneKolektora.Rows[itRow][3] == DBNull.Value ? 0 : Convert.ToDecimal(dtDaneKolektora.Rows[itRow][3]);

                                    // Written as name, code, price, quantity. In grosze 12.50
                                    // gives "1250", padded to "1250 "; otherwise it gives "12.50".
                                    // Decimal Math.Round rounds halves to even, so 12.345 gives
                                    // 1234. A quantity of 3 is written "3.00".
                                    _row = String.Format("{0},{1},{2},{3}", name, code,
                                                        (chbCenaWGroszach.Checked
                                                         ? Math.Round(price * 100, 0).ToString()
                                                         : price.ToString("0.00", CultureInfo.InvariantCulture)).PadRight(5, ' '),
                                                        ilosc.ToString("0.00", CultureInfo.InvariantCulture));
                                    sw.WriteLine(_row);
                                }

                            // An export to a file stops after writing; otherwise upload.exe gets
                            // the same arguments that download.exe gets on import.
                            if (!fromFile)
                            {
                                ProcessStartInfo pi = new ProcessStartInfo();
                                pi.FileName = Path.Combine(kolektorFldr, "upload.exe");
                                pi.Arguments = String.Format("-p{0} -b{1} -iAUTODETEKCJA \"{2}\"", port, cbPredkosc.Text, lpStr);
                                pi.WindowStyle = ProcessWindowStyle.Maximized;
                                pi.UseShellExecute = true;
                                Process p = new Process();
                                p.StartInfo = pi;
                                p.Start();
                                p.WaitForExit();
                            }
                            // Reached only when writing and starting upload.exe threw nothing; the
                            // program's exit code is not checked.
                            DialogResult = DialogResult.OK;
                        }
                        catch (Exception ex)
                        { MessageBox.Show("Błąd: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    }
                    else
                    { MessageBox.Show("Brak danych do eksportu", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }
                flog.Dispose();
                flog = null;
                // The GUID file is deleted after a transfer in either direction, while a file the
                // user chose is kept; a failed delete is ignored.
                if (!fromFile) try { File.Delete(lpStr); } catch { }
                // Closes even after a failed import or export, and the caller then sees Cancel.
                Close();
            }
            else
            {
                // The form stays open so the settings can be corrected.
                MessageBox.Show("Sprawdź ustawienia kolektora i folderu wymiany",
                    "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void F_KolektorCipherLab_Load(object sender, EventArgs e)
        {
            // Defaults to a "Novitus" folder next to the program's executable.
            kolektorFldr = frmSetting.GetSettingValue("Kolektor", Path.Combine(
                Path.GetDirectoryName(Application.ExecutablePath), "Novitus"));
            try
            {  // sprawdzamy czy folder istnieje, jeśli nie, to go tworzymy
                // CreateDirectory does nothing when the folder exists; a failure only warns, and
                // the form still opens.
                Directory.CreateDirectory(kolektorFldr);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            // The key carries the direction; the default is "NovTrans" next to the executable.
            wymianaFldr = frmSetting.GetSettingValue("Wymiana" + transDirection.ToString(), Path.Combine(
                Path.GetDirectoryName(Application.ExecutablePath), "NovTrans"));
            try
            {  // sprawdzamy czy folder wymiany instieje, jeśli nie, to go tworzymy
                Directory.CreateDirectory(wymianaFldr);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning); }

            tbKolektorFldr.Text = kolektorFldr;
            // Each Tag keeps the loaded value that SaveData compares against.
            tbKolektorFldr.Tag = kolektorFldr;
            tbWymianaFldr.Text = wymianaFldr;
            tbWymianaFldr.Tag = wymianaFldr;

            // Lists the ports present now; the box is not a DropDownList, so a saved port that is
            // missing still shows as text.
            String[] portsNames = SerialPort.GetPortNames();

            for (Int32 pn = 0; pn < portsNames.Length; pn++)
                cbCOMPortMain.Items.Add(portsNames[pn]);
            cbCOMPortMain.Text = frmSetting.GetSettingValue("Port", String.Empty);
            cbCOMPortMain.Tag = cbCOMPortMain.Text;

            // The default speed is the first list entry, 115200.
            cbPredkosc.Text = frmSetting.GetSettingValue("Predkosc", cbPredkosc.Items[0].ToString());
            cbPredkosc.Tag = cbPredkosc.Text;

            Decimal kodLen, nazLen;
            // The defaults 13 and 16 equal the designer minimums; each Tag keeps a Decimal for
            // SaveData to unbox.
            Decimal.TryParse(frmSetting.GetSettingValue("DlugoscKodu", "13"), out kodLen);
            nudDlKodu.Value = kodLen; nudDlKodu.Tag = kodLen;
            Decimal.TryParse(frmSetting.GetSettingValue("DlugoscNazwy", "16"), out nazLen);
            nudDlNazwy.Value = nazLen; nudDlNazwy.Tag = nazLen;

            // The stored default "N" overrides the designer's checked state.
            chbCenaWGroszach.Checked = frmSetting.GetSettingValue("CenaWGroszach", "N") == "T";
            chbCenaWGroszach.Tag = chbCenaWGroszach.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData(false);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Takes the same path as Save but uses a chosen file and runs no program; in Export it
        /// writes to the file instead of reading one.
        /// </summary>
        private void btnImportFromFile_Click(object sender, EventArgs e)
        {
            SaveData(true);
        }

        /// <summary>
        /// Changes only the field and the box; the setting is written later by SaveData, once the
        /// text differs from the Tag.
        /// </summary>
        private void btnKolektorFldr_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = "Wskaż folder, w którym umieszczone są pliki wymiany DOWNLOAD i UPLOAD";
                fbd.ShowNewFolderButton = true;
                fbd.SelectedPath = kolektorFldr;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    kolektorFldr = fbd.SelectedPath;
                    tbKolektorFldr.Text = kolektorFldr;
                }
            }

        }

        private void btnWymianaFldr_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = "Wskaż folder, w którym umieszczone są pliki wymiany DOWNLOAD i UPLOAD";
                fbd.ShowNewFolderButton = true;
                fbd.SelectedPath = wymianaFldr;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    wymianaFldr = fbd.SelectedPath;
                    tbWymianaFldr.Text = wymianaFldr;
                }
            }
        }

        /// <summary>
        /// KeyPreview is on, so keys reach this handler before the focused control; only keys found
        /// in Parametry.accelHash are acted on.
        /// </summary>
        private void F_KolektorCipherLab_KeyDown(object sender, KeyEventArgs e)
        {
            AcceleratorKey aKey = new AcceleratorKey(e.KeyData);
            Accelerators accel = lanroVio.Accelerators.Unspecified;
            if (Parametry.accelHash.ContainsKey(aKey))
            {
                accel = (lanroVio.Accelerators)Parametry.accelHash[e.KeyData];
                switch (accel)
                {
                    case Accelerators.Exit:
                        Close();
                        break;
                    case Accelerators.Save:
                        SaveData(false);
                        break;
                    // Opens the folder browser for whichever folder box has focus; for any other
                    // control the key does nothing.
                    case Accelerators.InsertDict:
                        if (tbKolektorFldr.Focused == true)
                        { btnKolektorFldr_Click(null, EventArgs.Empty); }
                        else if (tbWymianaFldr.Focused == true)
                        { btnWymianaFldr_Click(null, EventArgs.Empty); }
                        break;
                    default:
                        break;
                }
                // Every mapped key is marked handled, even one that falls to default, so the
                // focused control never receives it.
                e.Handled = true;
            }
        }
        #endregion


    }
}
