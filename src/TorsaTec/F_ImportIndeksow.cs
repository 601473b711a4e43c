/*
 * Synchronizes reference data from a user-chosen XML file into SQL tables: units of measure,
 * warehouse card types, VAT rates, assortment groups and, last, item cards. The Save button and
 * the Save accelerator key both call ImportIt. ImportIt deserializes the whole file into one
 * P88XMLIndeksy object and then works through the five sections in that fixed order. Each section
 * loads the current table into a DataTable with a primary key, looks up every file entry with
 * Rows.Find, and then inserts a missing row or updates a changed one. The assortment section also
 * deletes database rows that the file no longer contains. The form's Load handler must have run
 * first, because ImportIt relies on the settings store it creates.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using lanroVio;

namespace TorsaTec
{
	/// <summary>
	/// Dialog form that hosts the import, with counters for added and updated rows and a progress
	/// bar that advances once per processed entry.
	/// </summary>
	public class F_ImportIndeksow : Form
	{
		/// <summary>
		/// Per-form settings store, created in the Load handler. ImportIt uses it to read and save
		/// the folder of the last imported file, so it is null until Load has run.
		/// </summary>
		private lanroVio.FormSettingStore frmSettings;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbImportIndeksow;
		private System.Windows.Forms.ProgressBar pbProgress;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.ErrorProvider errorProv;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblZaktualizowano;
		private System.Windows.Forms.Label lblDodano;
		private System.Windows.Forms.Label lblZaktualizowanoNapis;
		private System.Windows.Forms.Label lblDodanoNapis;




        private DataTable tslJednostkiMiary = new DataTable();
        private DataTable tslKartMag = new DataTable();
        private DataTable tslVAT = new DataTable();
        private DataTable tslAsortyment = new DataTable();

        private DataTable dtKartOp = new DataTable();

		public F_ImportIndeksow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted T-SQL literal built with
		/// String.Format; for example, O'Neil becomes O''Neil. Null passes through as null, and
		/// String.Format renders a null argument as empty text, so the literal becomes ''.
		/// </summary>
		private static string SqlText(string s)
		{
			return s == null ? null : s.Replace("'", "''");
		}

		/// <summary>
		/// Runs the whole import on the UI thread. It asks for confirmation, lets the user pick the
		/// file, processes each section in turn, and closes the form once a file has been chosen or
		/// the dialog cancelled. It returns without closing only when validation fails or the user
		/// answers No.
		/// </summary>
		private void ImportIt()
		{
			// Stops before any prompt if a child control fails validation.
			if(!ValidateChildren())
				return;
			
			// Answering No leaves the form open, so the user can start the import again.
			if(MessageBox.Show("Ta operacja spowoduje wczytanie indeksów z pliku XML, kontynuować?","Uwaga",MessageBoxButtons.YesNo) == DialogResult.No)
				return;

            // The labels and counters start at zero. In the first four sections only
            // unit-of-measure inserts and updates change them.
            lblDodano.Text = "0";
            lblZaktualizowano.Text = "0";

            int dodano = 0;
            int zaktualizowano = 0;

            frmSettings.GetSysVarsText("RENRONEX-OBROT", "WAL", "PL", CommonInfo.ConnectionString, String.Empty, -1);

            // Reads the remembered folder, falling back to the executable's directory. Here it
            // serves only to decide whether the chosen file's folder must be stored again.
            string s_importindeksowfolder = frmSettings.GetGlobalAppSettingValue("XMLImpFldr", System.IO.Path.GetDirectoryName(Application.ExecutablePath));

			OpenFileDialog zrodlo = new OpenFileDialog();
				zrodlo.Filter = "Pliki XML|*.XML";

            FileStream fs = null;

            if (zrodlo.ShowDialog() == DialogResult.OK)
			{
                // The folder setting is written only when the chosen folder differs, ignoring
                // case, so choosing from the same folder causes no write.
                if (!s_importindeksowfolder.Equals(Path.GetDirectoryName(zrodlo.FileName), StringComparison.CurrentCultureIgnoreCase))
                {
                    frmSettings.SetGlobalAppSettingValue("XMLImpFldr", Path.GetDirectoryName(zrodlo.FileName));
                }

                try
                {

                    // A malformed file makes Deserialize throw. The outer catch reports it, and no
                    // table has been touched yet at that point.
                    XmlSerializer serializer = new XmlSerializer(typeof(P88XMLIndeksy));
                    fs = new FileStream(zrodlo.FileName, FileMode.Open);

                    using (XmlReader reader = XmlReader.Create(fs))
                    {
                        P88XMLIndeksy indeksyList = (P88XMLIndeksy)serializer.Deserialize(reader);
                        
                        pbProgress.Maximum = 1;
                        // Maximum is the sum of the section sizes, with items counted twice. For
                        // example, 3 units, 2 card types, 4 VAT rates, 5 assortments and 10 items
                        // give 3+2+4+5+20 = 34.
                        pbProgress.Maximum = indeksyList.JednostkiMiary.Count + indeksyList.KartMag.Count + indeksyList.StawkiVAT.Count + indeksyList.Asortymenty.Count + (2* indeksyList.Kartoteki.Count);

                        gbImportIndeksow.Text = "Przetwarzam jednostki miary";

                        #region Przetwarzam jednostki miary
                        // drjm holds the row found for the current entry, and dcjm is the
                        // key-column array reused to set each section's PrimaryKey. Rows.Find
                        // works only after PrimaryKey is set, and setting it requires the key
                        // values in the loaded table to be unique.
                        DataRow drjm;
                        DataColumn[] dcjm = new DataColumn[1];

                        DataTable dttmpjm = new DataTable();
                        CommonInfo.OpenSQLDataTable("SELECT * FROM tslJednostkaMiary ORDER BY JM", out dttmpjm);

                        dcjm[0] = dttmpjm.Columns["JM"];

                        dcjm[0] = dttmpjm.Columns["JM"];
                        dttmpjm.PrimaryKey = dcjm;

                        // For each unit, the JM code is looked up. A missing unit is inserted. An
                        // existing one is updated only when Nazwa, Precyzja or JednJM differs from
                        // the stored row.
                        for (int i_trn = 0; i_trn < indeksyList.JednostkiMiary.Count; i_trn++)
                        {
                            lblInfo.Text = "Przetwarzam JM: " + indeksyList.JednostkiMiary[i_trn].JM;
                            drjm = dttmpjm.Rows.Find(indeksyList.JednostkiMiary[i_trn].JM);

                            if (drjm == null) // nie ma w bazie --> dodajemy
                            {
                                // Precyzja goes in unquoted as a number. A null JednJM writes SQL
                                // NULL, and any other value is quoted and escaped.
                                CommonInfo.ExecuteNonQuerySQL(String.Format(@"INSERT INTO tslJednostkaMiary (JM, Nazwa, Precyzja, JednMN, Aktualizacja, Uzytkownik) 
                                                            VALUES ('{0}', '{1}', {2}, {3}, GETDATE(), '{4}')",
                                    SqlText(indeksyList.JednostkiMiary[i_trn].JM),
                                    SqlText(indeksyList.JednostkiMiary[i_trn].Nazwa),
                                    indeksyList.JednostkiMiary[i_trn].Precyzja,
                                    indeksyList.JednostkiMiary[i_trn].JednJM == null ? "NULL" : "'" + SqlText(indeksyList.JednostkiMiary[i_trn].JednJM) + "'",
                                    SqlText(CommonInfo.LoginName))
                                );
                                
                                dodano++;
                                lblDodano.Text = dodano.ToString();
                                                            
                            }
                            else
                            {
                                // Names are compared ignoring case, so a change only in letter
                                // case is not written. A null JednJM and a DBNull JednMN both
                                // become empty text and count as equal. For example, null against
                                // DBNull causes no update, while "szt" against DBNull does.
                                if (!indeksyList.JednostkiMiary[i_trn].Nazwa.Equals((String)drjm["Nazwa"], StringComparison.CurrentCultureIgnoreCase) ||
                                    indeksyList.JednostkiMiary[i_trn].Precyzja != Convert.ToInt16(drjm["Precyzja"]) ||
                                    !(indeksyList.JednostkiMiary[i_trn].JednJM ?? String.Empty).Equals((drjm["JednMN"] == DBNull.Value ? String.Empty : (String)drjm["JednMN"]), StringComparison.CurrentCultureIgnoreCase)
                                    )
                                {
                                    CommonInfo.ExecuteNonQuerySQL(String.Format(@"UPDATE tslJednostkaMiary SET Nazwa = '{0}', Precyzja={1}, JednMN={2}, Aktualizacja=GETDATE(), Uzytkownik='{3}' WHERE JM='{4}'",
                                        SqlText(indeksyList.JednostkiMiary[i_trn].Nazwa),
                                        indeksyList.JednostkiMiary[i_trn].Precyzja,
                                        indeksyList.JednostkiMiary[i_trn].JednJM == null ? "NULL" : "'" + SqlText(indeksyList.JednostkiMiary[i_trn].JednJM) + "'",
                                        SqlText(CommonInfo.LoginName),
                                        SqlText(indeksyList.JednostkiMiary[i_trn].JM)
                                        )
                                    );

                                    zaktualizowano++;
                                    lblZaktualizowano.Text = zaktualizowano.ToString();
                                }
                                
                            }

                            // DoEvents lets pending window messages run, so the progress bar and
                            // the labels repaint during the loop.
                            pbProgress.Increment(1);
                            System.Windows.Forms.Application.DoEvents();
                        }

                        #endregion Przetwarzam jednostki miary

                        gbImportIndeksow.Text = "Przetwarzam kartoteki magazynowe";

                        #region Przetwarzam kartoteki magazynowe

                        // Card types are keyed by the numeric WK, which is formatted unquoted into
                        // the SQL. Inserts and updates in this section do not change the counters.
                        DataTable tslKartMag = new DataTable();
                        CommonInfo.OpenSQLDataTable("select WK, Nazwa, TypKartoteki, KartProdFK from tslKartMag ORDER BY WK", out tslKartMag);
                        dcjm[0] = tslKartMag.Columns["WK"];
                        tslKartMag.PrimaryKey = dcjm;

                        for (int i_trn = 0; i_trn < indeksyList.KartMag.Count; i_trn++)
                        {
                            lblInfo.Text = "Przetwarzam WK: " + indeksyList.KartMag[i_trn].Nazwa;

                            drjm = tslKartMag.Rows.Find(indeksyList.KartMag[i_trn].WK);

                            if (drjm == null) // nie ma w bazie --> dodajemy
                            {
                                // KartProdFK is written as 1 or 0 for the bit column.
                                CommonInfo.ExecuteNonQuerySQL(String.Format(@"INSERT INTO tslKartMag (WK, Nazwa, TypKartoteki, KartProdFK, Aktualizacja, Uzytkownik) 
                                                            VALUES ({0}, '{1}', {2}, {3}, GETDATE(), '{4}')",
                                    indeksyList.KartMag[i_trn].WK,
                                    SqlText(indeksyList.KartMag[i_trn].Nazwa),
                                    indeksyList.KartMag[i_trn].TypKartoteki,
                                    indeksyList.KartMag[i_trn].KartProdFK ? 1 : 0,
                                    SqlText(CommonInfo.LoginName)));
                            }
                            else
                            {
                                // An update is issued when the name differs ignoring case, or when
                                // TypKartoteki (read as a byte) or the KartProdFK flag differs.
                                if (!indeksyList.KartMag[i_trn].Nazwa.Equals((String)drjm["Nazwa"], StringComparison.CurrentCultureIgnoreCase) ||
                                        indeksyList.KartMag[i_trn].TypKartoteki != Convert.ToByte(drjm["TypKartoteki"]) ||
                                        indeksyList.KartMag[i_trn].KartProdFK != Convert.ToBoolean(drjm["KartProdFK"])
                                    )
                                {
                                    CommonInfo.ExecuteNonQuerySQL(String.Format(@"UPDATE tslKartMag SET Nazwa = '{0}', TypKartoteki={1}, KartProdFK={2}, Aktualizacja=GETDATE(), Uzytkownik='{3}' WHERE WK={4}",
                                        SqlText(indeksyList.KartMag[i_trn].Nazwa),
                                        indeksyList.KartMag[i_trn].TypKartoteki,
                                        indeksyList.KartMag[i_trn].KartProdFK ? 1 : 0,
                                        SqlText(CommonInfo.LoginName),
                                        indeksyList.KartMag[i_trn].WK
                                        )
                                    );
                                }
                            }

                            pbProgress.Increment(1);
                            System.Windows.Forms.Application.DoEvents();
                        }

                        #endregion Przetwarzam kartoteki magazynowe

                        gbImportIndeksow.Text = "Przetwarzam stawki VAT";

                        #region Przetwarzam stawki VAT

                        // VAT rates are keyed by the VAT text. Only the three flags are compared
                        // and written; no name column is involved.
                        DataTable tslVAT = new DataTable();
                        CommonInfo.OpenSQLDataTable("select VAT, Aktualny, WymaganeKWiU, OdwrotneObciazenie from tslVAT ORDER BY VAT", out tslVAT);
                        dcjm[0] = tslVAT.Columns["VAT"];
                        tslVAT.PrimaryKey = dcjm;

                        for (int i_trn = 0; i_trn < indeksyList.StawkiVAT.Count; i_trn++)
                        {
                            lblInfo.Text = "Przetwarzam VAT: " + indeksyList.StawkiVAT[i_trn].VAT;

                            drjm = tslVAT.Rows.Find(indeksyList.StawkiVAT[i_trn].VAT);

                            if (drjm == null) // nie ma w bazie --> dodajemy
                            {
                                CommonInfo.ExecuteNonQuerySQL(String.Format(@"INSERT INTO tslVAT (VAT, Aktualny, WymaganeKWiU, OdwrotneObciazenie, Aktualizacja, Uzytkownik)
                                                            VALUES ('{0}', {1}, {2}, {3}, GETDATE(), '{4}')",
                                    SqlText(indeksyList.StawkiVAT[i_trn].VAT),
                                    indeksyList.StawkiVAT[i_trn].Aktualny ? 1 : 0,
                                    indeksyList.StawkiVAT[i_trn].WymaganeKWIU ? 1 : 0,
                                    indeksyList.StawkiVAT[i_trn].OdwrotneObciazenie ? 1 : 0,
                                    SqlText(CommonInfo.LoginName)));
                            }
                            else
                            {
                                // Each stored flag is converted with Convert.ToBoolean and
                                // compared with the file's value. Any single difference rewrites
                                // all three flags.
                                if (indeksyList.StawkiVAT[i_trn].Aktualny != Convert.ToBoolean(drjm["Aktualny"]) ||
                                    indeksyList.StawkiVAT[i_trn].WymaganeKWIU != Convert.ToBoolean(drjm["WymaganeKWIU"]) ||
                                    indeksyList.StawkiVAT[i_trn].OdwrotneObciazenie != Convert.ToBoolean(drjm["OdwrotneObciazenie"])
                                    )
                                {
                                    CommonInfo.ExecuteNonQuerySQL(String.Format(@"UPDATE tslVAT SET Aktualny={0}, WymaganeKWIU={1}, OdwrotneObciazenie={2}, Aktualizacja=GETDATE(), Uzytkownik='{3}' WHERE VAT='{4}'",
                                        indeksyList.StawkiVAT[i_trn].Aktualny ? 1 : 0,
                                        indeksyList.StawkiVAT[i_trn].WymaganeKWIU ? 1 : 0,
                                        indeksyList.StawkiVAT[i_trn].OdwrotneObciazenie ? 1 : 0,
                                        SqlText(CommonInfo.LoginName),
                                        SqlText(indeksyList.StawkiVAT[i_trn].VAT)
                                        )
                                    );
                                }
                            }

                            pbProgress.Increment(1);
                            System.Windows.Forms.Application.DoEvents();
                        }

                        #endregion Przetwarzam stawki VAT

                        gbImportIndeksow.Text = "Przetwarzam asortymenty";

                        #region Przetwarzam asortymenty

                        // Assortments follow different rules: missing rows are inserted with the
                        // ID from the file, existing rows are only marked, and unmarked rows are
                        // deleted afterwards. Existing rows are never updated.
                        DataTable tslAsortyment = new DataTable();
                        CommonInfo.OpenSQLDataTable("select Asortyment, ParentID, AsortNamePath, AsortRecPath, Typ, Nazwa, ProwadzDateWaznosci, NadrzEANOpak from tslAsortyment ORDER BY AsortNamePath+Nazwa", out tslAsortyment);

                        // The added Spr column starts as DBNull in every loaded row. Entries found
                        // in the file set it to true, and the deletion pass treats DBNull as
                        // absent from the file.
                        DataColumn tmpCol = new DataColumn("Spr", System.Type.GetType("System.Boolean"));
                        tslAsortyment.Columns.Add(tmpCol);

                        dcjm[0] = tslAsortyment.Columns["Asortyment"];
                        tslAsortyment.PrimaryKey = dcjm;

                        // Turning on IDENTITY_INSERT lets the inserts below supply explicit
                        // Asortyment IDs taken from the file. Table triggers are disabled in the
                        // same batch, and the statement after the deletion pass reverses both
                        // settings.
                        CommonInfo.ExecuteNonQuerySQL("ALTER TABLE dbo.tslAsortyment DISABLE TRIGGER ALL SET IDENTITY_INSERT dbo.tslAsortyment ON");

                        for (int i_trn = 0; i_trn < indeksyList.Asortymenty.Count; i_trn++)
                        {
                            lblInfo.Text = "Przetwarzam: " + indeksyList.Asortymenty[i_trn].Nazwa;

                            drjm = tslAsortyment.Rows.Find(indeksyList.Asortymenty[i_trn].Asortyment);

                            if (drjm == null) // nie ma w bazie --> dodajemy
                            {
                                // Uses parameters instead of formatted text. Null strings become
                                // empty strings, and a null ParentID becomes DBNull.
                                using (SqlCommand cmd = new SqlCommand(@"INSERT INTO tslAsortyment (Asortyment, ParentID,  AsortNamePath, AsortRecPath, Typ, Nazwa, ProwadzDateWaznosci, NadrzEANOpak, Aktualizacja, Uzytkownik) 
                                                            VALUES (@Asortyment, @ParentID, @AsortNamePath, @AsortRecPath, @Typ, @Nazwa, @ProwadzDateWaznosci, @NadrzEANOpak, GETDATE(), @Uzytkownik)",
                                    CommonInfo.Conn))
                                {
                                    cmd.Parameters.Add("@Asortyment", SqlDbType.Int).Value = indeksyList.Asortymenty[i_trn].Asortyment;
                                    cmd.Parameters.Add("@ParentID", SqlDbType.Int).Value = (Object)indeksyList.Asortymenty[i_trn].ParentID ?? DBNull.Value;
                                    cmd.Parameters.Add("@AsortNamePath", SqlDbType.NVarChar).Value = (Object)indeksyList.Asortymenty[i_trn].AsortNamePath ?? String.Empty;
                                    cmd.Parameters.Add("@AsortRecPath", SqlDbType.NVarChar).Value = (Object)indeksyList.Asortymenty[i_trn].AsortRecPath ?? String.Empty;
                                    // Typ is sent as text through Convert.ToString, and the two
                                    // flags below get their SQL types inferred by AddWithValue.
                                    cmd.Parameters.Add("@Typ", SqlDbType.NVarChar).Value = Convert.ToString(indeksyList.Asortymenty[i_trn].Typ);
                                    cmd.Parameters.Add("@Nazwa", SqlDbType.NVarChar).Value = (Object)indeksyList.Asortymenty[i_trn].Nazwa ?? String.Empty;
                                    cmd.Parameters.AddWithValue("@ProwadzDateWaznosci", indeksyList.Asortymenty[i_trn].ProwadzDateWaznosci);
                                    cmd.Parameters.AddWithValue("@NadrzEANOpak", indeksyList.Asortymenty[i_trn].NadrzEANOpak);
                                    cmd.Parameters.Add("@Uzytkownik", SqlDbType.NVarChar).Value = (Object)CommonInfo.LoginName ?? String.Empty;

                                    cmd.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                drjm["Spr"] = true; // informacja, że w pliku XML pojawił sie dany asortyment (przyda się do weryfikacji usunięcia go z bazy)

                            }

                            pbProgress.Increment(1);
                            System.Windows.Forms.Application.DoEvents();
                        }


                        // każdy asortyment, który nie dostał Spr, należy usunąć z kartoteki (bo w pliku XML go już nie ma, zatem został skasowany z Posnetu)

                        for (int i_trn = 0; i_trn < tslAsortyment.Rows.Count; i_trn++)
                        {
                            // Rows inserted in this run are not in tslAsortyment, which was loaded
                            // before the loop, so only rows that existed before the import are
                            // checked. For example, with 1, 2 and 3 in the database and 2, 3 and 4
                            // in the file, 4 is inserted, 2 and 3 are marked, and 1 is deleted.
                            if (tslAsortyment.Rows[i_trn]["Spr"] == DBNull.Value)
                            {
                                CommonInfo.ExecuteNonQuerySQL(String.Format(@"DELETE FROM tslAsortyment WHERE Asortyment={0}",
                                    Convert.ToInt32(tslAsortyment.Rows[i_trn]["Asortyment"])));  
                            }
                        }



                        // Re-enables the triggers and switches IDENTITY_INSERT off again. This
                        // runs only when both assortment passes finished without an exception.
                        CommonInfo.ExecuteNonQuerySQL("ALTER TABLE dbo.tslAsortyment ENABLE TRIGGER ALL SET IDENTITY_INSERT dbo.tslAsortyment OFF");

                        #endregion Przetwarzam asortymenty

                        // From here the counters count item cards only. The labels keep showing
                        // the unit-of-measure totals until the first item insert or update
                        // overwrites them.
                        dodano = 0;
                        zaktualizowano = 0;
                        gbImportIndeksow.Text = "Przetwarzam indeksy";

                        #region Przetwarzam indeksy

                        // Item cards have a composite key, so a new two-column array is needed.
                        // Find then takes the values in the same order, WK first and then Indeks.
                        dcjm = new DataColumn[2];

                        DataTable dtIndeks = new DataTable();
                        CommonInfo.OpenSQLDataTable("SELECT WK, Indeks, KodKreskowy, Nazwa, Opis, VAT, Asortyment, AsortNamePath, AsortymentNazwa, WymaganeHDI, Wycofany FROM tblKartOp ORDER BY WK, Indeks", out dtIndeks);
                        dcjm[0] = dtIndeks.Columns["WK"];
                        dcjm[1] = dtIndeks.Columns["Indeks"];
                        dtIndeks.PrimaryKey = dcjm;

                        for (int i_trn = 0; i_trn < indeksyList.Kartoteki.Count; i_trn++)
                        {
                            lblInfo.Text = "Przetwarzam indeks: " + indeksyList.Kartoteki[i_trn].Indeks;
                            drjm = dtIndeks.Rows.Find(new Object[] { indeksyList.Kartoteki[i_trn].WK, indeksyList.Kartoteki[i_trn].Indeks });

                            if (drjm == null) // nie ma w bazie --> dodajemy
                            {
                                // An SqlException ends only the current item. The row is not
                                // counted and the loop continues. Other exceptions still reach the
                                // outer catch and stop the whole import.
                                try
                                {
                                    using (SqlCommand cmd = new SqlCommand(@"insert into tblKartOp 
(UID, WK, Indeks, KodKreskowy, Nazwa, Opis, JM, VAT, Asortyment, AsortNamePath, AsortymentNazwa, WymaganeHDI, Wycofany, Aktualizacja, Uzytkownik)
VALUES 
(@UID, @WK, @Indeks, @KodKreskowy, @Nazwa, @Opis, @JM, @VAT, @Asortyment, @AsortNamePath, @AsortymentNazwa, @WymaganeHDI, @Wycofany, GETDATE(), @Uzytkownik)",
                                        CommonInfo.Conn))
                                    {
                                        // Each inserted card gets a freshly generated UID.
                                        cmd.Parameters.Add("@UID", SqlDbType.UniqueIdentifier).Value = Guid.NewGuid();
                                        cmd.Parameters.Add("@WK", SqlDbType.SmallInt).Value = indeksyList.Kartoteki[i_trn].WK;
                                        cmd.Parameters.Add("@Indeks", SqlDbType.NVarChar, 18).Value = indeksyList.Kartoteki[i_trn].Indeks;
                                        // A missing barcode or description is stored as SQL NULL
                                        // rather than as empty text.
                                        cmd.Parameters.Add("@KodKreskowy", SqlDbType.VarChar).Value = (Object)indeksyList.Kartoteki[i_trn].KodKreskowy ?? DBNull.Value;
                                        cmd.Parameters.Add("@Nazwa", SqlDbType.NVarChar).Value = indeksyList.Kartoteki[i_trn].Nazwa;
                                        cmd.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = (Object)indeksyList.Kartoteki[i_trn].Opis ?? DBNull.Value;
                                        cmd.Parameters.Add("@JM", SqlDbType.NVarChar, 4).Value = indeksyList.Kartoteki[i_trn].JM;
                                        cmd.Parameters.Add("@VAT", SqlDbType.VarChar, 4).Value = indeksyList.Kartoteki[i_trn].VAT;
                                        cmd.Parameters.Add("@Asortyment", SqlDbType.Int).Value = indeksyList.Kartoteki[i_trn].Asortyment;
                                        cmd.Parameters.Add("@AsortNamePath", SqlDbType.NVarChar).Value = indeksyList.Kartoteki[i_trn].AsortymentSciezka;
                                        cmd.Parameters.Add("@AsortymentNazwa", SqlDbType.NVarChar).Value = indeksyList.Kartoteki[i_trn].AsortymentNazwa;
                                        cmd.Parameters.Add("@WymaganeHDI", SqlDbType.SmallInt).Value = indeksyList.Kartoteki[i_trn].WymaganeHDI;
                                        cmd.Parameters.Add("@Wycofany", SqlDbType.Bit).Value = indeksyList.Kartoteki[i_trn].Wycofany;
                                        cmd.Parameters.Add("@Uzytkownik", SqlDbType.NVarChar).Value = CommonInfo.LoginName;

                                        cmd.ExecuteNonQuery();
                                    }

                                    dodano++;
                                    lblDodano.Text = dodano.ToString();
                                }
                                catch (SqlException)
                                {
                                    // idziemy dalej, nie informujemy o błędzie. Co do zasady będziemy mieli do czynienia z błędami związanymi z wartościowaniem kluczy głównych
                                }
                            }
                            else
                            {
                                // Text fields are compared case-sensitively. Convert.ToString
                                // turns a null file value into empty text, and a DBNull field also
                                // becomes empty, so null against DBNull counts as equal; for
                                // example, a null Opis against a DBNull Opis triggers no update.
                                // Asortyment and WymaganeHDI are unboxed directly from the row, so
                                // those columns must arrive as Int32 and Int16. JM and the two
                                // assortment name columns are not compared, so a change only there
                                // is not written.
                                if (Convert.ToString(indeksyList.Kartoteki[i_trn].KodKreskowy) != (drjm["KodKReskowy"] as String ?? String.Empty) ||
                                        Convert.ToString(indeksyList.Kartoteki[i_trn].Nazwa) != (drjm["Nazwa"] as String ?? String.Empty) ||
                                        Convert.ToString(indeksyList.Kartoteki[i_trn].Opis) != (drjm["Opis"] as String ?? String.Empty) ||
                                        Convert.ToString(indeksyList.Kartoteki[i_trn].VAT) != (drjm["VAT"] as String ?? String.Empty) ||
                                        (Int32)indeksyList.Kartoteki[i_trn].Asortyment != (Int32)drjm["Asortyment"] ||
                                        (Int16)indeksyList.Kartoteki[i_trn].WymaganeHDI != (Int16)drjm["WymaganeHDI"] ||
                                        indeksyList.Kartoteki[i_trn].Wycofany != Convert.ToByte(drjm["Wycofany"])
                                        )
                                {
                                    // As with inserts, a failed update is skipped silently. The
                                    // counter rises only after ExecuteNonQuery returns.
                                    try
                                    {
                                        using (SqlCommand cmd = new SqlCommand(@"UPDATE tblKartOp 
SET KodKreskowy=@KodKreskowy, Nazwa=@Nazwa, Opis=@Opis, JM=@JM, VAT=@VAT, Asortyment=@Asortyment, AsortNamePath=@AsortNamePath, 
AsortymentNazwa=@AsortymentNazwa, WymaganeHDI=@WymaganeHDI, Wycofany=@Wycofany, Aktualizacja=GETDATE(), Uzytkownik=@Uzytkownik
WHERE WK =@WK AND Indeks = @Indeks",
                                            CommonInfo.Conn))
                                        {
                                            cmd.Parameters.Add("@KodKreskowy", SqlDbType.VarChar).Value = (Object)indeksyList.Kartoteki[i_trn].KodKreskowy ?? DBNull.Value;
                                            cmd.Parameters.Add("@Nazwa", SqlDbType.NVarChar).Value = indeksyList.Kartoteki[i_trn].Nazwa;
                                            cmd.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = (Object)indeksyList.Kartoteki[i_trn].Opis ?? DBNull.Value;
                                            cmd.Parameters.Add("@JM", SqlDbType.NVarChar, 4).Value = indeksyList.Kartoteki[i_trn].JM;
                                            cmd.Parameters.Add("@VAT", SqlDbType.VarChar, 4).Value = indeksyList.Kartoteki[i_trn].VAT;
                                            cmd.Parameters.Add("@Asortyment", SqlDbType.Int).Value = indeksyList.Kartoteki[i_trn].Asortyment;
                                            cmd.Parameters.Add("@AsortNamePath", SqlDbType.NVarChar).Value = indeksyList.Kartoteki[i_trn].AsortymentSciezka;
                                            cmd.Parameters.Add("@AsortymentNazwa", SqlDbType.NVarChar).Value = indeksyList.Kartoteki[i_trn].AsortymentNazwa;
                                            cmd.Parameters.Add("@WymaganeHDI", SqlDbType.SmallInt).Value = indeksyList.Kartoteki[i_trn].WymaganeHDI;
                                            cmd.Parameters.Add("@Wycofany", SqlDbType.Bit).Value = indeksyList.Kartoteki[i_trn].Wycofany;
                                            cmd.Parameters.Add("@Uzytkownik", SqlDbType.NVarChar).Value = CommonInfo.LoginName;
                                            cmd.Parameters.Add("@WK", SqlDbType.SmallInt).Value = indeksyList.Kartoteki[i_trn].WK;
                                            cmd.Parameters.Add("@Indeks", SqlDbType.NVarChar, 18).Value = indeksyList.Kartoteki[i_trn].Indeks;

                                            cmd.ExecuteNonQuery();

                                            zaktualizowano++;
                                            lblZaktualizowano.Text = zaktualizowano.ToString();

                                        }
                                    }
                                    catch (SqlException)
                                    {
                                    }
                                }
                            }

                            pbProgress.Increment(1);
                            System.Windows.Forms.Application.DoEvents();
                        }

                        #endregion Przetwarzam indeksy
                    }
                }
                catch (Exception ex)
                {
                    // The message appends the inner exception because XmlSerializer reports parse
                    // errors as an InvalidOperationException whose InnerException names the XML
                    // problem.
                    if (fs != null)
                        fs.Close();

                    System.Windows.Forms.MessageBox.Show("Błąd: " + ex.Message + (ex.InnerException != null ? Environment.NewLine + "Szczegóły: " + ex.InnerException.Message : String.Empty));
                }
            }

			// Reached after success, after an error message, and when the file dialog was
			// cancelled, so every one of those paths closes the form.
			this.Close();
		}




		#region Standardowe metody zrodla DefinicjaxEpp

		/// <summary>
		/// The store is keyed by the form's Name, "F_ImportIndeksow", so the remembered import
		/// folder is kept per form.
		/// </summary>
		private void F_ImportIndeksow_Load(object sender, System.EventArgs e)
		{
			frmSettings = new FormSettingStore(this.Name);
		}

		/// <summary>
		/// KeyPreview is on, so this handler sees keys before the focused control does. A key found
		/// in Parametry.accelHash is marked handled even when it maps to neither Exit nor Save.
		/// </summary>
		private void F_ImportIndeksow_KeyDown(object sender, KeyEventArgs e)
		{
			AcceleratorKey keydown = new AcceleratorKey(e.KeyData);
			Accelerators Action =  Accelerators.Unspecified;

			if (Parametry.accelHash.ContainsKey(keydown))
			{
				Action = (Accelerators) Parametry.accelHash[e.KeyData];
				switch(Action)
				{
					case Accelerators.Exit:
						// Exit returns Cancel to the caller and closes, the same result as the
						// Zakończ button.
						DialogResult = DialogResult.Cancel;
						this.Close();
						break;
					case Accelerators.Save:
						ImportIt();
						break;
				}
				e.Handled  = true;
			}
			
		}
		#endregion 


		/// <summary>
		/// The button follows the same path as the Save accelerator.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			ImportIt();
		}
		
		#region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposing components also disposes the ErrorProvider, which the designer code
            // registered in that container.
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_ImportIndeksow));
            gbImportIndeksow = new System.Windows.Forms.GroupBox();
            lblInfo = new System.Windows.Forms.Label();
            pbProgress = new System.Windows.Forms.ProgressBar();
            btnExit = new System.Windows.Forms.Button();
            btnSave = new System.Windows.Forms.Button();
            errorProv = new System.Windows.Forms.ErrorProvider(components);
            lblDodanoNapis = new System.Windows.Forms.Label();
            lblZaktualizowanoNapis = new System.Windows.Forms.Label();
            lblDodano = new System.Windows.Forms.Label();
            lblZaktualizowano = new System.Windows.Forms.Label();
            gbImportIndeksow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProv).BeginInit();
            SuspendLayout();
            // 
            // gbImportIndeksow
            // 
            gbImportIndeksow.Controls.Add(lblInfo);
            gbImportIndeksow.Location = new System.Drawing.Point(12, 12);
            gbImportIndeksow.Name = "gbImportIndeksow";
            gbImportIndeksow.Size = new System.Drawing.Size(733, 86);
            gbImportIndeksow.TabIndex = 0;
            gbImportIndeksow.TabStop = false;
            gbImportIndeksow.Text = "Import indeksów";
            // 
            // lblInfo
            // 
            lblInfo.AutoSize = true;
            lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            lblInfo.Location = new System.Drawing.Point(6, 42);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new System.Drawing.Size(454, 15);
            lblInfo.TabIndex = 0;
            lblInfo.Text = "Procedura spowoduje zaimportowanie kartoteki indeksów z pliku XML";
            // 
            // pbProgress
            // 
            pbProgress.Location = new System.Drawing.Point(12, 104);
            pbProgress.Name = "pbProgress";
            pbProgress.Size = new System.Drawing.Size(733, 23);
            pbProgress.TabIndex = 1;
            pbProgress.Visible = false;
            // 
            // btnExit
            // 
            btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnExit.CausesValidation = false;
            btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnExit.Location = new System.Drawing.Point(751, 47);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(85, 29);
            btnExit.TabIndex = 3;
            btnExit.Text = "Zakończ";
            btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnExit.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSave.Location = new System.Drawing.Point(751, 12);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(85, 29);
            btnSave.TabIndex = 2;
            btnSave.Text = "Zapisz";
            btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // errorProv
            // 
            errorProv.ContainerControl = this;
            // 
            // lblDodanoNapis
            // 
            lblDodanoNapis.AutoSize = true;
            lblDodanoNapis.Location = new System.Drawing.Point(18, 130);
            lblDodanoNapis.Name = "lblDodanoNapis";
            lblDodanoNapis.Size = new System.Drawing.Size(54, 15);
            lblDodanoNapis.TabIndex = 4;
            lblDodanoNapis.Text = "Dodano:";
            // 
            // lblZaktualizowanoNapis
            // 
            lblZaktualizowanoNapis.AutoSize = true;
            lblZaktualizowanoNapis.Location = new System.Drawing.Point(18, 160);
            lblZaktualizowanoNapis.Name = "lblZaktualizowanoNapis";
            lblZaktualizowanoNapis.Size = new System.Drawing.Size(96, 15);
            lblZaktualizowanoNapis.TabIndex = 5;
            lblZaktualizowanoNapis.Text = "Zaktualizowano:";
            // 
            // lblDodano
            // 
            lblDodano.Location = new System.Drawing.Point(139, 130);
            lblDodano.Name = "lblDodano";
            lblDodano.Size = new System.Drawing.Size(54, 15);
            lblDodano.TabIndex = 6;
            lblDodano.Text = "0";
            lblDodano.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZaktualizowano
            // 
            lblZaktualizowano.Location = new System.Drawing.Point(139, 160);
            lblZaktualizowano.Name = "lblZaktualizowano";
            lblZaktualizowano.Size = new System.Drawing.Size(54, 15);
            lblZaktualizowano.TabIndex = 7;
            lblZaktualizowano.Text = "0";
            lblZaktualizowano.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // F_ImportIndeksow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            CancelButton = btnExit;
            ClientSize = new System.Drawing.Size(848, 184);
            Controls.Add(lblZaktualizowano);
            Controls.Add(lblDodano);
            Controls.Add(lblZaktualizowanoNapis);
            Controls.Add(lblDodanoNapis);
            Controls.Add(btnExit);
            Controls.Add(btnSave);
            Controls.Add(pbProgress);
            Controls.Add(gbImportIndeksow);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_ImportIndeksow";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Import indeksów";
            Load += F_ImportIndeksow_Load;
            KeyDown += F_ImportIndeksow_KeyDown;
            gbImportIndeksow.ResumeLayout(false);
            gbImportIndeksow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProv).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
