/*
 * Event handlers and helpers for the client edit form. Load opens the dictionaries and the client
 * row, then binds every editor to tblKlienciBS, so the row drv and the binding source must exist
 * before any other handler runs. The lookups for payer, legal form and the KAS bank-account query
 * write straight into drv and then call ResetBindings so the editors show the new values. KeyDown
 * maps configured accelerator keys to add, edit, delete, search, filter and save actions, choosing
 * the action by the selected tab and the focused control. Validating handlers check name, city,
 * NIP, REGON and PESEL; only the name, city and duplicate-NIP checks can keep focus on a field.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using System.Xml.Serialization;
using FastReport;
using EASendMail;

namespace TorsaTec
{
    public partial class F_Klienci_Add : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the shared search dialog over tblKlienci to pick a payer and copies its key,
        /// acronym, name and NIP into the current row.
        /// </summary>
        private void Znajdz_Platnika()
        {
            var searchForm = new lanroVio.F_SearchForm();

            // The dialog returns its result through KeyField, so IDOdbiorcy must also appear in
            // FieldsNames for KeyValue to be filled.
            searchForm.KeyField = "IDOdbiorcy";
            searchForm.KeyFieldVisble = true;

            // Fields4Filter labels and Fields4FilterType are matched by position, as are the
            // columns in FieldsNames; the ID is the only numeric ("N") filter and the rest are
            // string ("S") filters.
            searchForm.Fields4Filter = new string[] { "ID Płatnika", "Akronim", "Nazwa firmy", "Ulica", "Miasto", "NIP" };
            searchForm.Fields4FilterType = new string[] { "N", "S", "S", "S", "S", "S" };

            searchForm.FieldsNames = new string[] { "IDOdbiorcy", "Akronim", "Nazwa_firmy", "Ulica", "Miasto", "NIP" };
            searchForm.DefaultField = "Nazwa firmy";
            searchForm.KeyFieldColDescr = new string[] { "IDOdbiorcy", "Akronim", "Miasto" };

            // The dialog replaces <DisplayFields> and <SearchFields>. The ISNULL test keeps only
            // clients that have no payer or are their own payer: a row with IDPlatnika NULL and
            // IDOdbiorcy 15 gives 15 = 15 and is listed, while IDPlatnika 7 with IDOdbiorcy 15
            // gives 7 ≠ 15 and is left out.
            searchForm.SearchQuery = "SELECT <DisplayFields> FROM tblKlienci WHERE ISNULL(IDPlatnika, IDOdbiorcy) = IDOdbiorcy AND Rodzaj='F' AND <SearchFields>";
            searchForm.ConnectionString = lanroVio.CommonInfo.ConnectionString;
            if (searchForm.ShowDialog() == DialogResult.OK)
            {
                // A null key is stored as DBNull so the column is cleared rather than failing to
                // accept a null.
                drv["IDPlatnika"] = (searchForm.KeyValue == null) ? DBNull.Value : searchForm.KeyValue;
                drv["Akronim"] = searchForm.CurrentRow()["Akronim"];
                drv["Nazwa_Firmy"] = searchForm.CurrentRow()["Nazwa_Firmy"];
                drv["NIP"] = searchForm.CurrentRow()["NIP"];
                // The values were written to drv directly, so the bound text boxes are refreshed
                // from the row; false means the schema did not change.
                tblKlienciBS.ResetBindings(false);

                tbIDPlatnika.Focus();
            }
        }

        /// <summary>
        /// Lets the user pick a legal-form code from a dialog, then refreshes the description label
        /// for whatever code the box now holds.
        /// </summary>
        private void Znajdz_FormaPrawna()
        {
            using (var frm = new F_FormaPrawna())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Setting Text from code does not trigger validation.
                    tbFormaPrawna.Text = frm.CurKod;
                    // The FormaPrawna binding updates only on validation, so WriteValue pushes the
                    // chosen code into the row at once.
                    tbFormaPrawna.DataBindings[0].WriteValue();
                }
            }

            // Runs even after Cancel, so the label always matches the current text.
            SprawdzFormePrawna(tbFormaPrawna.Text);
        }

        /// <summary>
        /// Looks up the name of a legal-form code, shows it in lblFormaPrawnaInfo and returns
        /// whether a name was found.
        /// </summary>
        private bool SprawdzFormePrawna(string kod)
        {
            // A null code is searched as an empty string and quotes are doubled to keep the
            // literal intact. A missing row or a non-string result becomes an empty name.
            var nazwa = lanroVio.CommonInfo.ReturnSingleValueFromSQL(string.Format("SELECT Nazwa FROM tslFormyPrawne WHERE Kod='{0}'", (kod ?? string.Empty).Replace("'", "''"))) as string ?? string.Empty;

            lblFormaPrawnaInfo.Text = nazwa;

            // A code whose stored name is empty counts as not found.
            return nazwa != string.Empty;
        }
        
        /// <summary>
        /// Prepares the grids, loads data and binds every client field. The order matters: drv and
        /// the tblKlienci schema must exist before the bank query and the MaxLength lookups below.
        /// </summary>
        private void F_Klienci_Load(object sender, System.EventArgs e)
        {
            dgBanki.AutoGenerateColumns = false;
            dgvLimityKredytowe.AutoGenerateColumns = false;
            dgKlienciZmiany.AutoGenerateColumns = false;
            dgDocs.AutoGenerateColumns = false;

            OpenDictionaries();
            OpenData();

            // The own-bank list is limited to the current context, plus the client's saved default
            // bank so the combo can still show it. For example, context 3 with DomyslnyBankWlasny
            // 12 gives WHERE NrMag=3 OR ID=12.
            if (lanroVio.CommonInfo.OpenSQLDataTable("select ID, NrMag, Nazwa +' - M: '+ CAST(NrMag AS VARCHAR(10)) AS Nazwa, Konto, SWIFT from tslBankiWlasne " +
                                                             string.Format(" WHERE NrMag={0} ", lanroVio.CommonInfo.CurrentIDContext) +
                                                             ((drv["DomyslnyBankWlasny"] == DBNull.Value) ? string.Empty : string.Format(" OR ID={0}", Convert.ToInt32(drv["DomyslnyBankWlasny"]))), out tslBankiWlasne)
                )
            {
                // The combo is filled only when the query succeeds.
                cbDomyslnyBankWlasny.DataSource = tslBankiWlasne;
                cbDomyslnyBankWlasny.DisplayMember = "Nazwa";
                cbDomyslnyBankWlasny.ValueMember = "ID";
            }

            cbStatusKlienta.DataBindings.Add("SelectedValue", this.tblKlienciBS, "StatusKlienta", true, DataSourceUpdateMode.OnPropertyChanged);
            cbTypKlienta.DataBindings.Add("SelectedValue", this.tblKlienciBS, "Typ_Klienta", true, DataSourceUpdateMode.OnPropertyChanged);
            // With formatting on, an empty selection writes DBNull to IDKraju.
            cbIDKraju.DataBindings.Add("SelectedValue", this.tblKlienciBS, "IDKraju", true, DataSourceUpdateMode.OnPropertyChanged, DBNull.Value);
            cbRodzaj.DataBindings.Add("SelectedValue", this.tblKlienciBS, "Rodzaj", true, DataSourceUpdateMode.OnPropertyChanged);
            
            // The ID box takes at most 9 characters. Its KeyPress handler filters the keys typed
            // into it.
            tbIDOdbiorcy.DataBindings.Add("Text", this.tblKlienciBS, "IDOdbiorcy", true, DataSourceUpdateMode.OnPropertyChanged); tbIDOdbiorcy.MaxLength = 9;

            // string.Empty is the null value, so an empty box writes the column's null value to
            // IDPlatnika and a null payer shows as an empty box.
            tbIDPlatnika.DataBindings.Add("Text", this.tblKlienciBS, "IDPlatnika", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty); tbIDPlatnika.MaxLength = 9;

            // The checked boxes write to the row on each change: under Mono a binding that writes on
            // validation sets their Validating's Cancel back to false.
            tbAkronim.DataBindings.Add("Text", this.tblKlienciBS, "Akronim", false, DataSourceUpdateMode.OnPropertyChanged); tbAkronim.MaxLength = tblKlienci.Columns["Akronim"].MaxLength;

            // MaxLength is taken from the DataTable column, so the box cannot accept more than the
            // column allows.
            tbNazwaFirmy.DataBindings.Add("Text", this.tblKlienciBS, "Nazwa_Firmy", false, DataSourceUpdateMode.OnPropertyChanged); tbNazwaFirmy.MaxLength = tblKlienci.Columns["Nazwa_Firmy"].MaxLength;
            // This overload uses the default update mode, which writes to the row when the box
            // validates.
            tbUlica.DataBindings.Add("Text", this.tblKlienciBS, "Ulica"); tbUlica.MaxLength = tblKlienci.Columns["Ulica"].MaxLength;
            tbKodPocztowy.DataBindings.Add("Text", this.tblKlienciBS, "Kod_Pocztowy"); tbKodPocztowy.MaxLength = tblKlienci.Columns["Kod_Pocztowy"].MaxLength;
            tbMiasto.DataBindings.Add("Text", this.tblKlienciBS, "Miasto", false, DataSourceUpdateMode.OnPropertyChanged); tbMiasto.MaxLength = tblKlienci.Columns["Miasto"].MaxLength;
            chbPodatnikUE.DataBindings.Add("Checked", this.tblKlienciBS, "PodatnikUE");
            chbMK.DataBindings.Add("Checked", this.tblKlienciBS, "MK");

            tbNIP.DataBindings.Add("Text", this.tblKlienciBS, "NIP", false, DataSourceUpdateMode.OnPropertyChanged); tbNIP.MaxLength = tblKlienci.Columns["NIP"].MaxLength;

            // REGON and the following identity fields write to the row on validation. Their
            // Validating handlers only show warnings, so the value is still stored.
            tbREGON.DataBindings.Add("Text", this.tblKlienciBS, "REGON", true, DataSourceUpdateMode.OnValidation, string.Empty); tbREGON.MaxLength = tblKlienci.Columns["REGON"].MaxLength;

            tbKRS.DataBindings.Add("Text", this.tblKlienciBS, "KRS", true, DataSourceUpdateMode.OnValidation, string.Empty); tbKRS.MaxLength = tblKlienci.Columns["KRS"].MaxLength;

            tbFormaPrawna.DataBindings.Add("Text", this.tblKlienciBS, "FormaPrawna", true, DataSourceUpdateMode.OnValidation, string.Empty); tbFormaPrawna.MaxLength = tblKlienci.Columns["FormaPrawna"].MaxLength;

            tbPESEL.DataBindings.Add("Text", this.tblKlienciBS, "PESEL", true, DataSourceUpdateMode.OnValidation, string.Empty); tbPESEL.MaxLength = tblKlienci.Columns["PESEL"].MaxLength;

            tbDokToz_nr.DataBindings.Add("Text", this.tblKlienciBS, "DokToz_nr", true, DataSourceUpdateMode.OnValidation, string.Empty); tbDokToz_nr.MaxLength = tblKlienci.Columns["DokToz_nr"].MaxLength;
            tbDokToz_WydanyPrzez.DataBindings.Add("Text", this.tblKlienciBS, "DokToz_wydanyprzez", true, DataSourceUpdateMode.OnValidation, string.Empty); tbDokToz_WydanyPrzez.MaxLength = tblKlienci.Columns["DokToz_wydanyprzez"].MaxLength;
            // Bound with the default mode, so the date reaches the row on validation.
            dtpDokToz_DataWyst.DataBindings.Add("Value", this.tblKlienciBS, "DokToz_DataWydania");
            // Uses the default validation mode, which is why the SelectedIndexChanged handler
            // calls WriteValue itself.
            cbDokToz_Rodzaj.DataBindings.Add("SelectedValue", this.tblKlienciBS, "DokToz_Rodzaj");

            // User and timestamp fields are only displayed here.
            tbAktualizowal.DataBindings.Add("Text", this.tblKlienciBS, "Uzytkownik");
            tbDataAktualizacji.DataBindings.Add("Text", this.tblKlienciBS, "Aktualizacja");
            chbPPow.DataBindings.Add("Checked", this.tblKlienciBS, "PodmPow", false, DataSourceUpdateMode.OnPropertyChanged);
            tbPrzedstawiciel.DataBindings.Add("Text", this.tblKlienciBS, "Przedstawiciel"); tbPrzedstawiciel.MaxLength = tblKlienci.Columns["Przedstawiciel"].MaxLength;
            tbTelefon.DataBindings.Add("Text", this.tblKlienciBS, "Telefon"); tbTelefon.MaxLength = tblKlienci.Columns["Telefon"].MaxLength;
            tbTelKom.DataBindings.Add("Text", this.tblKlienciBS, "TelKom"); tbTelKom.MaxLength = tblKlienci.Columns["TelKom"].MaxLength;
            tbFax.DataBindings.Add("Text", this.tblKlienciBS, "Fax"); tbFax.MaxLength = tblKlienci.Columns["Fax"].MaxLength;
            tbWWW.DataBindings.Add("Text", this.tblKlienciBS, "www"); tbWWW.MaxLength = tblKlienci.Columns["www"].MaxLength;
            tbEMAIL.DataBindings.Add("Text", this.tblKlienciBS, "EMAIL"); tbEMAIL.MaxLength = tblKlienci.Columns["EMAIL"].MaxLength;
            cbJezykDok.DataBindings.Add("SelectedValue", this.tblKlienciBS, "IDJezyka", true, DataSourceUpdateMode.OnPropertyChanged);

            tbFakt_Osoba.DataBindings.Add("Text", this.tblKlienciBS, "Fakt_Osoba"); tbFakt_Osoba.MaxLength = tblKlienci.Columns["Fakt_Osoba"].MaxLength;
            tbFakt_Email.DataBindings.Add("Text", this.tblKlienciBS, "Fakt_EMAIL"); tbFakt_Email.MaxLength = tblKlienci.Columns["Fakt_EMAIL"].MaxLength;
            tbFakt_Telefon.DataBindings.Add("Text", this.tblKlienciBS, "Fakt_Telefon"); tbFakt_Telefon.MaxLength = tblKlienci.Columns["Fakt_Telefon"].MaxLength;
            tbNal_Osoba.DataBindings.Add("Text", this.tblKlienciBS, "Nal_Osoba"); tbNal_Osoba.MaxLength = tblKlienci.Columns["Nal_Osoba"].MaxLength;
            tbNal_Email.DataBindings.Add("Text", this.tblKlienciBS, "Nal_EMAIL"); tbNal_Email.MaxLength = tblKlienci.Columns["Nal_EMAIL"].MaxLength;
            tbNal_Telefon.DataBindings.Add("Text", this.tblKlienciBS, "Nal_Telefon"); tbNal_Telefon.MaxLength = tblKlienci.Columns["Nal_Telefon"].MaxLength;

            cbSposobZaplaty.DataBindings.Add("SelectedValue", this.tblKlienciBS, "SposobZaplaty", true, DataSourceUpdateMode.OnPropertyChanged);
            // A blank box is stored as null. Three characters limit the typed number of days to
            // 999.
            tbIloscDniDoZaplaty.DataBindings.Add("Text", this.tblKlienciBS, "IloscDniDoZaplaty", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty); this.tbIloscDniDoZaplaty.MaxLength = 3;

            cbLiczTerminOd.DataBindings.Add("SelectedValue", this.tblKlienciBS, "LiczTermOd", true, DataSourceUpdateMode.OnPropertyChanged);
            tbUstalonyDzienZapl.DataBindings.Add("Text", this.tblKlienciBS, "UstalonyDzienZapl", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty); tbUstalonyDzienZapl.MaxLength = 2;
            // Skonto is shown with format N2, for example 2.5 as "2.50" (the decimal separator
            // follows the culture). MaxLength 4 limits what can be typed.
            tbSkonto.DataBindings.Add("Text", this.tblKlienciBS, "Skonto", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty, "N2"); this.tbSkonto.MaxLength = 4;
            tbSkontoDni.DataBindings.Add("Text", this.tblKlienciBS, "SkontoDni", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty); this.tbSkontoDni.MaxLength = 4;
            cbWaluta.DataBindings.Add("SelectedValue", this.tblKlienciBS, "DomyslnaWaluta", true, DataSourceUpdateMode.OnPropertyChanged);
            // Binds to the same combo that was filled from tslBankiWlasne above, so the stored
            // value must match one of those IDs to show a selection.
            cbDomyslnyBankWlasny.DataBindings.Add("SelectedValue", this.tblKlienciBS, "DomyslnyBankWLasny", true, DataSourceUpdateMode.OnPropertyChanged);
            tbKontoWirtualne.DataBindings.Add("Text", this.tblKlienciBS, "KontoWirtualne", true, DataSourceUpdateMode.OnPropertyChanged); this.tbKontoWirtualne.MaxLength = tblKlienci.Columns["KontoWirtualne"].MaxLength;

            cbSymbolRynku.DataBindings.Add("SelectedValue", this.tblKlienciBS, "SymbolRynku", true, DataSourceUpdateMode.OnPropertyChanged, null);
            // These four combos bind Text, not SelectedValue, so any typed value is stored. The
            // lists loaded in tabHandlowe_Enter only offer existing values.
            cbRegion.DataBindings.Add("Text", this.tblKlienciBS, "Region", true, DataSourceUpdateMode.OnPropertyChanged);
            cbGrupa.DataBindings.Add("Text", this.tblKlienciBS, "Grupa", true, DataSourceUpdateMode.OnPropertyChanged);
            cbKanal.DataBindings.Add("Text", this.tblKlienciBS, "Kanal", true, DataSourceUpdateMode.OnPropertyChanged);
            cbObszar.DataBindings.Add("Text", this.tblKlienciBS, "Obszar", true, DataSourceUpdateMode.OnPropertyChanged);
            cbZrzeszenie.DataBindings.Add("Text", this.tblKlienciBS, "Zrzeszenie", true, DataSourceUpdateMode.OnPropertyChanged);

            tbILN.DataBindings.Add("Text", this.tblKlienciBS, "ILN", true, DataSourceUpdateMode.OnPropertyChanged); this.tbILN.MaxLength = tblKlienci.Columns["ILN"].MaxLength;
            tbActivityCode.DataBindings.Add("Text", this.tblKlienciBS, "ILN_ActivityCode", true, DataSourceUpdateMode.OnPropertyChanged); this.tbActivityCode.MaxLength = tblKlienci.Columns["ILN_ActivityCode"].MaxLength;

            tbLimitDniSprzedTowaru.DataBindings.Add("Text", this.tblKlienciBS, "LimitDniSprzedTowaru", true, DataSourceUpdateMode.OnPropertyChanged);
            tbIDUKlienta.DataBindings.Add("Text", this.tblKlienciBS, "ID_UKlienta", true, DataSourceUpdateMode.OnPropertyChanged); this.tbIDUKlienta.MaxLength = tblKlienci.Columns["ID_UKlienta"].MaxLength;
            // An empty box is written as null rather than as an empty string.
            tbHasloDostepu.DataBindings.Add("Text", this.tblKlienciBS, "HasloDostepu", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty); this.tbHasloDostepu.MaxLength = tblKlienci.Columns["HasloDostepu"].MaxLength;

            cbTrasa.DataBindings.Add("SelectedValue", this.tblKlienciBS, "Trasa", true, DataSourceUpdateMode.OnPropertyChanged, null);
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Saves through the shared SaveData routine, the same one the Save accelerator calls.
            SaveData(true);
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// After the form is shown, enables the four external-lookup buttons only if GUSLib.dll is
        /// next to the executable. Then it sets focus and, when a bank account was supplied, runs
        /// the KAS lookup at once.
        /// </summary>
        private void F_Klienci_Shown(object sender, System.EventArgs e)
        {
            pathToGUSLib = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "GUSLib.dll");
            btnPobierzZGUS.Enabled = File.Exists(pathToGUSLib);
            btnCheckVATWL.Enabled = btnPobierzZGUS.Enabled;
            btnCheckVIES.Enabled = btnPobierzZGUS.Enabled;
            btnPobierzZKAS.Enabled = btnPobierzZGUS.Enabled;

            // The ID box may be disabled or hidden, in which case focus falls back to the company
            // name.
            if (tbIDOdbiorcy.CanFocus)
            {
                tbIDOdbiorcy.Focus();
            }
            else
            {
                tbNazwaFirmy.Focus();
            }

            // The automatic lookup runs only when bankAccount is non-empty and the library file
            // exists.
            if ((bankAccount != string.Empty) && btnPobierzZKAS.Enabled)
            {
                try
                {
                    // The assembly is loaded from its bytes read into memory rather than by file
                    // path.
                    var assembly = System.Reflection.Assembly.Load(File.ReadAllBytes(pathToGUSLib));

                    // Library versions are checked against a year-style major number; anything
                    // below 2021 stops the lookup with a message.
                    if (assembly.GetName().Version.Major < 2021)
                    {
                        System.Windows.Forms.MessageBox.Show("Zbyt niska wersja biblioteki GUSLib.DLL");
                        return;
                    }

                    // If the type is not found, nothing happens and no message is shown.
                    var type = assembly.GetType("GUSLib.F_DaneWLBankAccount");

                    if (type != null)
                    {
                        // The dialog's constructor receives the account number and the integer 0,
                        // in that order.
                        object[] paramsArray = {
                            bankAccount,
                            0
                        };

                        // The dialog is disposed after use. Only an OK result copies data into the
                        // row.
                        using (var obj = (Form)Activator.CreateInstance(type, paramsArray))

                        if (obj.ShowDialog() == DialogResult.OK)
                        {
                            // The result comes back as an XML string in the DaneFirmyKAS property
                            // and is deserialized into DaneFirmy.
                            var propertyInfo = type.GetProperty("DaneFirmyKAS");
                            var objectValue = (string)propertyInfo.GetValue(obj, null);

                            XmlSerializer serializer = new XmlSerializer(typeof(DaneFirmy));
                            using (StringReader reader = new StringReader(objectValue))
                            {
                                XmlReader xmlreader = XmlReader.Create(reader);
                                DaneFirmy fn = (DaneFirmy)serializer.Deserialize(xmlreader);

                                drv["Nazwa_Firmy"] = fn.Nazwa;
                                drv["Ulica"] = fn.Ulica;
                                drv["Miasto"] = fn.Miasto;
                                drv["Kod_Pocztowy"] = fn.KodPocztowy;
                                drv["REGON"] = fn.REGON;
                                drv["NIP"] = fn.NIP;
                                // NIP_BEZ gets the same value as NIP, the form in which the lookup
                                // returned it.
                                drv["NIP_BEZ"] = fn.NIP;

                                // Refreshes the editors because the values went into drv directly.
                                tblKlienciBS.ResetBindings(false);
                            }
                        }
                    }
                }
                catch (Exception x)
                {
                    // Any failure in loading, reflection or deserialization is reported in a
                    // message box instead of closing the form.
                    System.Windows.Forms.MessageBox.Show("Błąd: " + x.Message);
                };
            }
        }

        /// <summary>
        /// When a postal code is entered and the city is still empty, fills the city from an
        /// existing client with the same code.
        /// </summary>
        private void tbKodPocztowy_Leave(object sender, EventArgs e)
        {
            if (this.tbKodPocztowy.Text.Length > 0 && this.tbMiasto.Text.Length == 0)
            {
                // TOP 1 has no ORDER BY, so if several clients share the code, any one of their
                // cities may be returned. No match yields an empty string.
                this.tbMiasto.Text = Convert.ToString(lanroVio.CommonInfo.ReturnSingleValueFromSQL(String.Format("SELECT TOP 1 Miasto FROM tblKlienci WHERE Kod_Pocztowy='{0}'", this.tbKodPocztowy.Text.Replace("'", "''"))));
                // The value is also written into drv directly, so the row is updated along with
                // the text box.
                drv["Miasto"] = this.tbMiasto.Text;
            }
        }

        private void tbIDOdbiorcy_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks every typed character except digits and control keys such as Backspace.
            e.Handled = (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar));
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            OtworzOknoStatusy(String.Empty);
        }

        private void btnTypKlienta_Click(object sender, EventArgs e)
        {
            OtworzOknoTypyKlienta(String.Empty);
        }

        /// <summary>
        /// Handles configured accelerators first, then Alt+1…7 tab switching.
        /// </summary>
        private void F_Klienci_Add_KeyDown(object sender, KeyEventArgs e)
        {
            // While the change-history tab is attached to a parent, all keyboard shortcuts here
            // are ignored.
            if (this.tabPg_ZmianaDanych.Parent != null)
            {
                return;
            }

            e.Handled = false;

            lanroVio.AcceleratorKey ac = new global::lanroVio.AcceleratorKey(e.KeyData);
            lanroVio.Accelerators command = lanroVio.Accelerators.Unspecified;

            // The lookup key is an AcceleratorKey built from KeyData.
            if (lanroVio.Parametry.accelHash.ContainsKey(ac))
            {
                command = (lanroVio.Accelerators)lanroVio.Parametry.accelHash[e.KeyData];

                switch (command)
                {
                    case lanroVio.Accelerators.Exit:
                        this.Close();
                        break;
                    // Opens a dictionary editor only for the focused type or status combo.
                    case lanroVio.Accelerators.InsertDict:
                        if (cbTypKlienta.Focused)
                        {
                            OtworzOknoTypyKlienta(String.Empty);
                        }
                        else if (cbStatusKlienta.Focused)
                        {
                            OtworzOknoStatusy(String.Empty);
                        }
                        break;
                    case lanroVio.Accelerators.Insert:
                        // On the payment tab, focus decides between the bank list and the
                        // credit-limit list. On the documents tab, the add runs regardless of
                        // focus.
                        if (this.tabCtrl.SelectedTab == this.tabPlatnosc && (this.dgBanki.Focused || bindingNaviBanki.Focused || gbBankiKlienta.Focused))
                        {
                            AddEdit_Banki(true);
                        }
                        else if (this.tabCtrl.SelectedTab == this.tabPlatnosc && (this.dgvLimityKredytowe.Focused || bindingNaviLimityKredytowe.Focused || gbLimityKredytowe.Focused))
                        {
                            AddEdit_LK(true);
                        }
                        else if (this.tabCtrl.SelectedTab == this.tabPg_Docs)
                        {
                            AddEdit_Docs(true);
                        }
                        break;
                    // The type and status checks are separate ifs, and the tab checks follow them,
                    // so one key press can start more than one edit.
                    case lanroVio.Accelerators.Edit:
                        if (cbTypKlienta.Focused && cbTypKlienta.SelectedItem != null)
                        {
                            OtworzOknoTypyKlienta(((String)cbTypKlienta.SelectedValue));
                        }
                        if (cbStatusKlienta.Focused && cbStatusKlienta.SelectedItem != null)
                        {
                            OtworzOknoStatusy(((String)cbStatusKlienta.SelectedValue));
                        }
                        if (this.tabCtrl.SelectedTab == this.tabPlatnosc && (this.dgBanki.Focused || bindingNaviBanki.Focused || gbBankiKlienta.Focused))
                        {
                            AddEdit_Banki(false);
                        }
                        else if (this.tabCtrl.SelectedTab == this.tabPlatnosc && (this.dgvLimityKredytowe.Focused || bindingNaviLimityKredytowe.Focused || gbLimityKredytowe.Focused))
                        {
                            AddEdit_LK(false);
                        }
                        else if (this.tabCtrl.SelectedTab == this.tabPg_Docs)
                        {
                            AddEdit_Docs(false);
                        }
                        break;
                    case lanroVio.Accelerators.Search:
                        if (this.tbIDPlatnika.Focused)
                        {
                            Znajdz_Platnika();
                        }
                        else if (this.tbFormaPrawna.Focused)
                        {
                            Znajdz_FormaPrawna();
                        }
                        break;
                    // Delete works on whichever list belongs to the selected tab. On the payment
                    // tab, the grid or its navigator must have focus.
                    case lanroVio.Accelerators.Delete:
                        if (this.tabCtrl.SelectedTab == this.tabPlatnosc && (dgBanki.Focused || bindingNaviBanki.Focused))
                        {
                            DeleteIt_Banki();
                        }
                        else if (this.tabCtrl.SelectedTab == this.tabPlatnosc && (dgvLimityKredytowe.Focused || bindingNaviLimityKredytowe.Focused))
                        {
                            DeleteIt_LK();
                        }
                        else if (this.tabCtrl.SelectedTab == this.tabPg_Historia)
                        {
                            DeleteIt_Historia();
                        }
                        else if (this.tabCtrl.SelectedTab == this.tabPg_Docs)
                        {
                            DeleteIt_Docs();
                        }
                        else if (this.tabCtrl.SelectedTab == this.tabPg_Notes)
                        {
                            DeleteIt_KlienciNotes();
                        }
                        break;
                    case lanroVio.Accelerators.Filter:
                        if (this.tabCtrl.SelectedTab == this.tabPg_Docs)
                        {
                            FilterIt_Docs();
                        }
                        break;

                    case lanroVio.Accelerators.Save:
                        // On the notes tab, Save stores the notes instead of the client record.
                        if (this.tabCtrl.SelectedTab == this.tabPg_Notes)
                        {
                            SaveIt_KlienciNotes();
                        }
                        else
                        {
                            SaveData(true);
                        }
                        break;
                }
                // Any recognized accelerator is marked as handled, even if no branch matched the
                // current focus.
                e.Handled = true;
                return;

            }

            // Alt+1 through Alt+7 select the seven tabs in order. An Alt+digit that is also a
            // configured accelerator never gets here, because the accelerator returns first.
            if (e.Alt && ((e.KeyCode >= Keys.D1) && (e.KeyCode <= Keys.D7)))
            {
                switch (e.KeyCode)
                {
                    case Keys.D1:
                        tabCtrl.SelectTab(this.tabDanePodst);
                        break;
                    case Keys.D2:
                        tabCtrl.SelectTab(this.tabKontakt);
                        break;
                    case Keys.D3:
                        tabCtrl.SelectTab(this.tabPlatnosc);
                        break;
                    case Keys.D4:
                        tabCtrl.SelectTab(this.tabHandlowe);
                        break;
                    case Keys.D5:
                        tabCtrl.SelectTab(this.tabPg_Historia);
                        break;
                    case Keys.D6:
                        tabCtrl.SelectTab(this.tabPg_Docs);
                        break;
                    case Keys.D7:
                        tabCtrl.SelectTab(this.tabPg_Notes);
                        break;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Loads the suggestion lists the first time the trade tab is entered. A null cbGrupa
        /// DataSource marks that they have not been loaded yet.
        /// </summary>
        private void tabHandlowe_Enter(object sender, EventArgs e)
        {
            if (cbGrupa.DataSource == null)
            {
                // Each list holds the distinct values already used in tblKlienci. All four are
                // loaded together, so one check covers them all.
                lanroVio.CommonInfo.OpenSQLDataTable("SELECT DISTINCT Grupa FROM tblKlienci", out dtGrupa);
                lanroVio.CommonInfo.OpenSQLDataTable("SELECT DISTINCT Kanal FROM tblKlienci", out dtKanal);
                lanroVio.CommonInfo.OpenSQLDataTable("SELECT DISTINCT Obszar FROM tblKlienci", out dtObszar);
                lanroVio.CommonInfo.OpenSQLDataTable("SELECT DISTINCT Zrzeszenie FROM tblKlienci", out dtZrzeszenie);
                cbGrupa.DataSource = dtGrupa;
                cbGrupa.DisplayMember = "Grupa";
                cbKanal.DataSource = dtKanal;
                cbKanal.DisplayMember = "Kanal";
                cbObszar.DataSource = dtObszar;
                cbObszar.DisplayMember = "Obszar";
                cbZrzeszenie.DataSource = dtZrzeszenie;
                cbZrzeszenie.DisplayMember = "Zrzeszenie";
            }
        }

        /// <summary>
        /// When the user picks the empty document type, the identity-document details are cleared.
        /// </summary>
        private void cbDokToz_Rodzaj_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Checking Focused skips changes made by data binding, so loading a record with no
            // document type does not clear its fields.
            if (cbDokToz_Rodzaj.Focused && cbDokToz_Rodzaj.SelectedValue == DBNull.Value)
            {
                // The binding writes only on validation, so the empty type is pushed to the row
                // before the dependent fields are cleared.
                cbDokToz_Rodzaj.DataBindings[0].WriteValue();
                drv["DokToz_Nr"] = DBNull.Value;
                drv["DokToz_DataWydania"] = DBNull.Value;
                drv["DokToz_WydanyPrzez"] = DBNull.Value;
                // Refreshes the document number, date and issuer editors after the direct writes.
                tblKlienciBS.ResetBindings(false);
            }
        }

        /// <summary>
        /// Keeps focus on the name box until it holds at least 2 non-blank characters. For example,
        /// " A " trims to "A", which has length 1 and is rejected.
        /// </summary>
        private void tbNazwaFirmy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = false;
            if (tbNazwaFirmy.Text.Trim().Length < 2)
            {
                errorProv.SetError(tbNazwaFirmy, "Nazwa nie może być krótsza niż 2 znaki!!");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Validated runs only after Validating did not cancel, so it clears the error once the
        /// name is accepted.
        /// </summary>
        private void tbNazwaFirmy_Validated(object sender, System.EventArgs e)
        {
            errorProv.SetError(tbNazwaFirmy, string.Empty);
        }

        /// <summary>
        /// Uses the same rule as the name: a trimmed city shorter than 2 characters cancels and
        /// keeps focus.
        /// </summary>
        private void tbMiasto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = false;
            if (tbMiasto.Text.Trim().Length < 2)
            {
                errorProv.SetError(tbMiasto, "Nie znam miasta o tak krótkiej nazwie :) (min. 2 znaki)");
                e.Cancel = true;
            }
        }

        private void tbMiasto_Validated(object sender, System.EventArgs e)
        {
            errorProv.SetError(tbMiasto, string.Empty);
        }

        /// <summary>
        /// Shows a warning for an invalid NIP without cancelling. For new clients it also warns
        /// about a duplicate and lets the user go back and correct it.
        /// </summary>
        private void tbNIP_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = false;
            // Clears the flag first, so it is true only when this run rejected the NIP after a
            // prompt.
            skipGlobalValidationMsg = false;
            errorProv.SetError(this.tbNIP, string.Empty); 
            if (tbNIP.Text.Length > 0)
            {
                // An invalid NIP only sets the error icon, and the user can still move on.
                if (!lanroVio.CommonInfo.IsValidNIP(tbNIP.Text))
                {
                    errorProv.SetError(this.tbNIP, "NIP wydaje się nieprawidłowy"); 
                    return;
                }
                else if (nipConfirmed == false)
                {
                    DataTable dt = new DataTable();
                    // Hyphens, commas and spaces are removed before comparing with NIP_BEZ, so
                    // "123-456-78-90" is searched as "1234567890".
                    string msg = tbNIP.Text.Replace("-", string.Empty).Replace(",", string.Empty).Replace(" ", string.Empty);
                    lanroVio.CommonInfo.OpenSQLDataTable(String.Format("SELECT IDODbiorcy, Nazwa_Firmy, Ulica, Miasto FROM tblKlienci WHERE NIP_BEZ='{0}'", msg.Replace("'", "''")), out dt);
                    if (dt.Rows.Count > 0)
                    {
                        msg = string.Format("Taki NIP już istnieje dla klienta ID={0}, {1}\n{2}\n{3}\n\nCzy chcesz poprawić NIP?", (Int32)dt.Rows[0]["IDOdbiorcy"], (dt.Rows[0]["Nazwa_Firmy"] as string ?? string.Empty), (dt.Rows[0]["Ulica"] as string ?? string.Empty), (dt.Rows[0]["Miasto"] as string ?? string.Empty));
                        // Only new records (_ID zero or less) are asked; for an existing client
                        // the lookup result is not used.
                        if (_ID <= 0)
                        {
                            // "No" is the default button. Answering Yes keeps focus on the box for
                            // correction and shows the message as the field error.
                            if (MessageBox.Show(msg, "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                errorProv.SetError(this.tbNIP, msg);
                                skipGlobalValidationMsg = true;
                                e.Cancel = true;
                                return;
                            }
                            // Answering No accepts the duplicate and records the choice.
                            nipConfirmed = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Like PESEL below, an invalid non-empty REGON only shows a warning icon and never
        /// cancels, so the value is still written to the row.
        /// </summary>
        private void tbREGON_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = false;
            errorProv.SetError(this.tbREGON, string.Empty); 
            if (tbREGON.Text.Length > 0 && !lanroVio.CommonInfo.IsValidREGON(tbREGON.Text))
                errorProv.SetError(this.tbREGON, "REGON wydaje się nieprawidłowy");
        }

        private void tbPESEL_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = false;
            errorProv.SetError(this.tbPESEL, string.Empty);
            if (tbPESEL.Text.Length > 0 && !lanroVio.CommonInfo.IsValidPESEL(tbPESEL.Text))
                errorProv.SetError(this.tbPESEL, "PESEL wydaje się nieprawidłowy");
        }
    } // Class
} // Namespace
