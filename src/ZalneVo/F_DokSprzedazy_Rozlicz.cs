/*
 * Runs a modal settlement dialog for one sales document. The caller passes in the document ID,
 * gross and VAT totals, current payment method, currency, the _JK mode value and the issue date.
 * Load shows the total, builds the payment-method choices and runs the first Przelicz, and each
 * amount edit runs Przelicz again. SaveData is reached from the Save button or a Save accelerator.
 * When _JK is -1 it only records the main method and its amount; otherwise it rebuilds the
 * document's VAT register entry and its payment rows. After the dialog closes, the caller reads
 * the result through GetIDRejestrVATsp, GetSposobZaplaty and KwotyWgFormPlatnosci.
 */
using lanroVio;
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace ZalneVo
{
    public partial class F_DokSprzedazy_Rozlicz : Form
    {
        #region Variables

        /// <summary>
        /// Per-method amounts collected by SaveData. Fields it does not assign keep the default 0.
        /// Reszta is copied from tbPozostalo, which shows an absolute value, so it never carries a
        /// sign.
        /// </summary>
        public struct FormyPlatnosci
        {
            public decimal Gotowka;
            public decimal Karta;
            public decimal Inne;
            public decimal Reszta;
        }
        decimal _kwotaTotal;
        decimal _kwotaVAT;
        DateTime _dataWystawienia;
        /// <summary>
        /// Document row ID that every UPDATE and DELETE in SaveData filters on.
        /// </summary>
        private int _ID = -1;
        /// <summary>
        /// Stays -1 unless SaveData creates a register entry in multi-method mode.
        /// </summary>
        private int _IDRejestrVATsp = -1;
        private string _sposobZaplaty = string.Empty;
        string _waluta = string.Empty;
        /// <summary>
        /// A value of -1 selects the single-method mode, with an editable combo and no extra
        /// panels; any other value shows separate amount panels per method.
        /// </summary>
        private short _JK = -1;
        private FormSettingStore formSettings;
        FormyPlatnosci formyPlatnosci;
        /// <summary>
        /// Single-column ("Nazwa") list bound to the main combo, filled once by OtworzSposobyZaplat
        /// from Load.
        /// </summary>
        DataTable tslSposobyZaplat = new DataTable();

        #endregion Variables

        #region Konstruktory

        /// <summary>
        /// Only stores the arguments; controls are filled in Load. formSettings is created after
        /// InitializeComponent because that call assigns this.Name, which is the store's key.
        /// </summary>
        public F_DokSprzedazy_Rozlicz(int ID, decimal kwotaTotal, decimal kwotaVAT, string sposobZaplaty, string waluta, short JK, DateTime dataWystawienia)
        {
            InitializeComponent();
            _ID = ID;
            _kwotaTotal = kwotaTotal;
            _kwotaVAT = kwotaVAT;
            _sposobZaplaty = sposobZaplaty;
            _waluta = waluta;
            _JK = JK;
            _dataWystawienia = dataWystawienia;

            formSettings = new FormSettingStore(this.Name);
        }

        #endregion Konstruktory

        #region Funkcje ogólne

        public int GetIDRejestrVATsp()
        {
            return _IDRejestrVATsp;
        }

        public string GetSposobZaplaty()
        {
            return _sposobZaplaty;
        }

        /// <summary>
        /// Returns a copy, because the struct is a value type; read it after the dialog closes.
        /// </summary>
        public FormyPlatnosci KwotyWgFormPlatnosci
        {
            get { return formyPlatnosci; }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a SQL string literal, e.g. a'b becomes
        /// a''b; null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        #endregion Funkcje ogólne

        #region Funkcje widoku

        /// <summary>
        /// Builds the method choices from the global settings "Cash", "CreditCard" and "OtherPay";
        /// an empty setting is skipped.
        /// </summary>
        private void OtworzSposobyZaplat()
        {
            DataColumn dc = new DataColumn("Nazwa", typeof(string));
            tslSposobyZaplat.Columns.Add(dc);
            DataRow dr;
            String tmp;

            // D O D A T K O W E    P O L E    W Y B O R U
            if (_JK == -1)
            {
                // Only in this mode does the combo become editable, offering every configured
                // method.
                cbSposobZaplatyGlowny.Enabled = true;
                tmp = formSettings.GetGlobalAppSettingValue("Cash", string.Empty);
                if (tmp != string.Empty)
                {
                    dr = tslSposobyZaplat.NewRow();
                    dr[0] = tmp;
                    tslSposobyZaplat.Rows.Add(dr);
                }
                tmp = formSettings.GetGlobalAppSettingValue("CreditCard", string.Empty);
                if (tmp != string.Empty)
                {
                    dr = tslSposobyZaplat.NewRow();
                    dr[0] = tmp;
                    tslSposobyZaplat.Rows.Add(dr);
                }
                tmp = formSettings.GetGlobalAppSettingValue("OtherPay", string.Empty);
                if (tmp != string.Empty)
                {
                    dr = tslSposobyZaplat.NewRow();
                    dr[0] = tmp;
                    tslSposobyZaplat.Rows.Add(dr);
                }
            }
            else
            {
                // In multi-method mode the combo holds just the "Cash" name and stays disabled.
                tmp = formSettings.GetGlobalAppSettingValue("Cash", string.Empty);
                if (tmp != string.Empty)
                {
                    dr = tslSposobyZaplat.NewRow();
                    dr[0] = tmp;
                    tslSposobyZaplat.Rows.Add(dr);
                }

                tmp = formSettings.GetGlobalAppSettingValue("CreditCard", string.Empty);
                if (tmp != string.Empty)
                {
                    // The configured name becomes the label of its panel, and SaveData later
                    // writes that label as the method name.
                    panDodatkowaForma.Visible = true;
                    lblDodatkowaForma.Text = tmp;
                }
                else
                {
                    panDodatkowaForma.Visible = false;
                }

                tmp = formSettings.GetGlobalAppSettingValue("OtherPay", string.Empty);
                if (tmp != string.Empty)
                {
                    panInne.Visible = true;
                    lblDodatkowaFormaInne.Text = tmp;
                }
                else
                {
                    panInne.Visible = false;
                }
            }

            // SelectedValue is matched against the "Nazwa" column, so _sposobZaplaty must equal
            // one of the configured names to be preselected.
            cbSposobZaplatyGlowny.DisplayMember = "Nazwa";
            cbSposobZaplatyGlowny.ValueMember = "Nazwa";
            cbSposobZaplatyGlowny.DataSource = tslSposobyZaplat;
            cbSposobZaplatyGlowny.SelectedValue = _sposobZaplaty;
        }

        /// <summary>
        /// Sums all three amount boxes whatever their panel visibility, then compares the sum with
        /// _kwotaTotal. Example: total 100, main 60, additional 30 gives 90.00 paid and "Pozostało
        /// do zapłaty" 10.00. With main 120 instead, the difference is -20, so the label switches
        /// to "Reszta do zwrotu" and the box shows 20.00.
        /// </summary>
        private void Przelicz()
        {
            decimal pozostalo = 0;
            tbZaplaconoRazem.Text = (tbKwotaZaplatyGlowna.TextAsDecimal() +
                                     tbKwotaZaplatyDod.TextAsDecimal() +
                                     tbSposobyZaplatInne.TextAsDecimal()).ToString("N2");

            // Re-reads the N2-formatted text, so the difference uses the rounded two-decimal sum.
            pozostalo = _kwotaTotal - tbZaplaconoRazem.TextAsDecimal();
            // Tag keeps the signed difference, while the box shows only its magnitude.
            tbPozostalo.Tag = pozostalo;
            if (pozostalo < 0)
            { lblPozostalo.Text = "Reszta do zwrotu"; }
            else
            { lblPozostalo.Text = "Pozostało do zapłaty"; }
            tbPozostalo.Text = Math.Abs(pozostalo).ToString("N2");
        }

        private void SaveData()
        {
            // ValidationConstraints.None validates every child, including the disabled
            // tbPozostalo. Its Validating handler therefore blocks saving while the sum is below
            // the total.
            if (ValidateChildren(ValidationConstraints.None))
            {
                if (Validate())
                {
                    if (_JK == -1)
                    {
                        // Writes the method to the document only when the combo selection differs
                        // from the value passed in.
                        if (_sposobZaplaty != (cbSposobZaplatyGlowny.SelectedValue as string ?? string.Empty))
                        {
                            CommonInfo.ExecuteNonQuerySQL(String.Format("UPDATE tblDokSprz SET SposobZaplaty='{0}' WHERE ID={1}", EscapeSql(cbSposobZaplatyGlowny.SelectedValue as string ?? string.Empty), _ID));
                            _sposobZaplaty = cbSposobZaplatyGlowny.SelectedValue as string ?? string.Empty;
                        }

                        // The selected name is matched against the settings to choose which struct
                        // field receives the main amount; an unmatched name goes to Inne.
                        string sposob = cbSposobZaplatyGlowny.SelectedValue as string ?? string.Empty;
                        if (sposob == formSettings.GetGlobalAppSettingValue("Cash", string.Empty))
                        {
                            formyPlatnosci.Gotowka = tbKwotaZaplatyGlowna.TextAsDecimal();
                        }
                        else if (sposob == formSettings.GetGlobalAppSettingValue("CreditCard", string.Empty))
                        {
                            formyPlatnosci.Karta = tbKwotaZaplatyGlowna.TextAsDecimal();
                        }
                        else
                        {
                            formyPlatnosci.Inne = tbKwotaZaplatyGlowna.TextAsDecimal();
                        }
                        formyPlatnosci.Reszta = tbPozostalo.TextAsDecimal();

                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        // With no main amount, the document's method becomes the first visible
                        // additional method that has a nonzero amount, checked in order: the
                        // additional panel first, then the other panel.
                        if (tbKwotaZaplatyGlowna.TextAsDecimal() == 0)
                        {
                            if (panDodatkowaForma.Visible && tbKwotaZaplatyDod.TextAsDecimal() != 0)
                            {
                                _sposobZaplaty = lblDodatkowaForma.Text;
                                // zmiana wartości formy płatności
                                CommonInfo.ExecuteNonQuerySQL(String.Format("UPDATE tblDokSprz SET SposobZaplaty='{0}' WHERE ID={1}", EscapeSql(lblDodatkowaForma.Text), _ID));
                            }
                            else if (panInne.Visible && tbSposobyZaplatInne.TextAsDecimal() != 0)
                            {
                                _sposobZaplaty = lblDodatkowaFormaInne.Text;
                                // zmiana wartości formy płatności
                                CommonInfo.ExecuteNonQuerySQL(String.Format("UPDATE tblDokSprz SET SposobZaplaty='{0}' WHERE ID={1}", EscapeSql(lblDodatkowaFormaInne.Text), _ID));
                            }
                        }
                        //jeżeli wejdzie kilka razy w to okno, to przy zapisie trzeba usunąć wcześniej zaksięgowany rekord w RejestrVat 
                        CommonInfo.ExecuteNonQuerySQL(String.Format(@"DELETE FROM tblRejestrVATsp WHERE ID IN
                                                        (
                                                        SELECT SP.ID from tblRejestrVATsp SP
                                                        INNER JOIN tblDokSprz DS  ON DS.RokObr = Sp.RokObr AND DS.IDPlatnika = SP.IDPlatnika AND DS.NrDokum=SP.NrDokumentu AND DS.DataWystawienia=SP.DataWystawienia 
                                                        where DS.ID={0}
                                                        )", _ID));
                        //utworzenie dokumentu w rejestrze VAT
                        _IDRejestrVATsp = TorsaTec.P88Obrot_HelpersClass.DodajFaktureDoRejestruSp(_ID, _kwotaTotal, _kwotaVAT, _sposobZaplaty, _waluta, _JK);

                        // -1 from DodajFaktureDoRejestruSp means no entry was created; the else
                        // branch then reports failure and closes with Cancel.
                        if (_IDRejestrVATsp != -1)
                        {
                            CommonInfo.ExecuteNonQuerySQL(String.Format("UPDATE tblDokSprz SET ID_RejestrVATsp={0} WHERE ID={1}", _IDRejestrVATsp, _ID));

                            // Template for one payment row per nonzero amount. KwotaVAT is written
                            // as 0, and the date is formatted yyyyMMdd.
                            String sql = @"INSERT INTO tblRejestrVATspWplaty 
                                      (ID_RejestrVATsp, Kwota, KwotaVAT, DataWplaty, SposobZaplaty, Aktualizacja, Uzytkownik)
                                      VALUES
                                      ({0}, {1}, 0, '{2:yyyyMMdd}', '{3}', GETDATE(), '{4}')";

                            formyPlatnosci.Reszta = tbPozostalo.TextAsDecimal();

                            if (tbKwotaZaplatyGlowna.TextAsDecimal() != 0)
                            {
                                // The main row records the main amount minus the change. Example:
                                // total 100, main 120, change 20 gives a Gotowka row of 100.
                                formyPlatnosci.Gotowka = tbKwotaZaplatyGlowna.TextAsDecimal() - tbPozostalo.TextAsDecimal();
                                // Amounts are formatted with InvariantCulture so the SQL always
                                // gets a dot as the decimal separator, whatever the UI culture.
                                CommonInfo.ExecuteNonQuerySQL(String.Format(sql, _IDRejestrVATsp, formyPlatnosci.Gotowka.ToString("0.00", CultureInfo.InvariantCulture), _dataWystawienia, EscapeSql(cbSposobZaplatyGlowny.Text), EscapeSql(CommonInfo.LoginName)));
                            }
                            if (tbKwotaZaplatyDod.TextAsDecimal() != 0)
                            {
                                formyPlatnosci.Karta = tbKwotaZaplatyDod.TextAsDecimal();
                                CommonInfo.ExecuteNonQuerySQL(String.Format(sql, _IDRejestrVATsp, formyPlatnosci.Karta.ToString("0.00", CultureInfo.InvariantCulture), _dataWystawienia, EscapeSql(lblDodatkowaForma.Text), EscapeSql(CommonInfo.LoginName)));
                            }
                            if (tbSposobyZaplatInne.TextAsDecimal() != 0)
                            {
                                formyPlatnosci.Inne = tbSposobyZaplatInne.TextAsDecimal();
                                CommonInfo.ExecuteNonQuerySQL(String.Format(sql, _IDRejestrVATsp, formyPlatnosci.Inne.ToString("0.00", CultureInfo.InvariantCulture), _dataWystawienia, EscapeSql(lblDodatkowaFormaInne.Text), EscapeSql(CommonInfo.LoginName)));
                            }
                            formyPlatnosci.Reszta = tbPozostalo.TextAsDecimal();

                            DialogResult = DialogResult.OK;
                            Close();
                        }
                        else
                        {
                            MessageBox.Show("Nie udało się zaksięgować dokumentu");
                            DialogResult = DialogResult.Cancel;
                            Close();
                        }
                    }
                }
            }
            else
            {
                // Reached when any child fails validation, such as a payment sum below the total.
                MessageBox.Show("Uzupełnij brakujące pole", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion Funkcje widoku

        #region ZMIANA ZDARZENIA KLAWISZA

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control. Any key found in the
        /// accelerator table is consumed, even when it is neither Exit nor Save.
        /// </summary>
        private void F_DokSprzedazy_Rozlicz_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;
            AcceleratorKey pressedKey = new AcceleratorKey(e.KeyData);
            Accelerators val = Accelerators.Unspecified;

            if (Parametry.accelHash.ContainsKey(pressedKey))
            {
                val = (Accelerators)Parametry.accelHash[e.KeyData];
                switch (val)
                {
                    case Accelerators.Exit:
                        Close();
                        break;

                    case Accelerators.Save:
                        SaveData();
                        break;
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        #endregion

        #region Events

        #region Form Events

        /// <summary>
        /// In single-method mode the extra panels are hidden before OtworzSposobyZaplat runs, and
        /// the main amount is prefilled with the whole total. That assignment already fires
        /// TextChanged and Przelicz; the explicit Przelicz call covers multi-method mode, where no
        /// text changes here.
        /// </summary>
        private void F_DokSprzedazy_Rozlicz_Load(object sender, EventArgs e)
        {
            tbKwotaFaktury.Text = _kwotaTotal.ToString("N2");

            if (_JK == -1)
            {
                panDodatkowaForma.Visible = false;
                panInne.Visible = false;
                tbKwotaZaplatyGlowna.Text = tbKwotaFaktury.Text;
            }
            OtworzSposobyZaplat();
            Przelicz();
        }

        #endregion Form Events

        #region Controls events

        /// <summary>
        /// All three amount boxes share this recalculation, so the paid and remaining fields follow
        /// every keystroke.
        /// </summary>
        private void tbKwotaZaplatyGlowna_TextChanged(object sender, EventArgs e)
        {
            Przelicz();
        }

        private void tbKwotaZaplatyDod_TextChanged(object sender, EventArgs e)
        {
            Przelicz();
        }

        private void tbSposobyZaplatInne_TextChanged(object sender, EventArgs e)
        {
            Przelicz();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void tbPozostalo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Rejects when the summed tenders are less than the receipt amount, comparing the two
            // read-only boxes as decimals; paying more gives change.
            e.Cancel = tbKwotaFaktury.TextAsDecimal() > tbZaplaconoRazem.TextAsDecimal();
            if (e.Cancel)
            {
                errorProv.SetError(tbPozostalo, "Suma wg form płatności jest mniejsza niż kwota do zapłaty");
            }
        }

        /// <summary>
        /// Clears the error icon once the sum covers the total.
        /// </summary>
        private void tbPozostalo_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(tbPozostalo, string.Empty);
        }

        #endregion Controls events

        #endregion Events
    }
}
