/*
 * Handles the input and lookup events of the customer edit form, working on the bound record drv
 * and its tblKlienciBS binding source. Each field has a Validating handler that cancels focus
 * change and sets an errorProv message when the value breaks a rule, and a Validated handler that
 * clears that message once the value passes. Company data, EU and domestic VAT status and bank
 * account status come from forms created by reflection from the assembly at pathToGUSLib; the
 * results are written into drv and the bound controls are refreshed with ResetBindings. For a
 * saved customer (_ID > 0) statuses are stored at once, while for a new one the VAT result is kept
 * in the VATstan, VATtypStatusu, VATValidationDate and VATRefID fields. Tabs load their tables the
 * first time they are shown, and closing the form offers to save unsaved notes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using lanroVio;
using gnCommonControls;
using System.IO;

namespace TorsaTec
{
    public partial class F_Klienci_Add : Form
    {
        private void tbIDOdbiorcy_Validating(object sender, CancelEventArgs e)
        {
            // Start from a passing state so that an earlier rejection does not carry over to this
            // validation.
            e.Cancel = false;
            int idOdbiorcy = tbIDOdbiorcy.TextAsInt();

            // Zero counts as no number: it is neither checked for duplicates nor rejected. Only
            // positive values are looked up.
            if (idOdbiorcy > 0)
            {
                // Counts other customers with the same number, leaving out the record being edited
                // by its UID. Re-entering a record's own number therefore does not count as a
                // duplicate.
                string sql = string.Format("SELECT COUNT(IDOdbiorcy) FROM tblKlienci WHERE IDODbiorcy={0} AND UID<>'{1}'", idOdbiorcy, (string)drv["UID"]);
                Int32 ret = Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(sql));

                // For example, 105 already used by another record gives a count of 1, so focus
                // stays in the box and the duplicate error is shown.
                if (ret > 0)
                {
                    e.Cancel = true;
                    errorProv.SetError(tbIDOdbiorcy, "Taki numer odbiorcy już istnieje");
                }
            }
            else
                if (idOdbiorcy < 0)
                {
                    e.Cancel = true;
                    errorProv.SetError(tbIDOdbiorcy, "Numer odbiorcy nie może być ujemny");
                }
        }

        private void tbIDOdbiorcy_Validated(object sender, EventArgs e)
        {
            // Validated fires only when Validating did not cancel, so the error message is cleared
            // only for an accepted value.
            errorProv.SetError(tbIDOdbiorcy, string.Empty);
        }

        private void tbAkronim_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            // Trim makes a value of spaces only count as empty.
            if (tbAkronim.Text.Trim().Length < 1) 
            {
                errorProv.SetError(tbAkronim, string.Format("Akronim musi być wypełniony"));
                e.Cancel = true;
            }
        }

        private void tbAkronim_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(tbAkronim, string.Empty);
        }

        private void tbIloscDniDoZaplaty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handled is set to the result of CommonInfo.IsDigit for the pressed key, and a true
            // result stops that character from reaching the box.
            e.Handled = CommonInfo.IsDigit(e.KeyChar);
        }

        private void cbSposobZaplaty_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            // SelectedItem is null when the typed text matches no list entry. In that case the
            // text is cleared and a null value is pushed to the bound record, so the record does
            // not keep the previous selection.
            if (cbSposobZaplaty.SelectedItem == null)
            {
                cbSposobZaplaty.ResetText();
                cbSposobZaplaty.SelectedValue = DBNull.Value;
                // Requires the combo to have at least one binding. WriteValue sends the DBNull at
                // once instead of waiting for the binding's own update.
                cbSposobZaplaty.DataBindings[0].WriteValue();
            }
        }

        private void cbWaluta_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            if (cbWaluta.SelectedItem == null)
            {
                cbWaluta.ResetText();
                cbWaluta.SelectedValue = DBNull.Value;
                cbWaluta.DataBindings[0].WriteValue();
            }
        }

        private void tbKontoWirtualne_Validating(object sender, CancelEventArgs e)
        {
            // This check only warns: Cancel stays false, so focus can leave even when the IBAN
            // check fails.
            e.Cancel = false;

            // The old message is cleared first, so a box that has been emptied or corrected shows
            // no warning.
            errorProv.SetError(tbKontoWirtualne, string.Empty);
            if (tbKontoWirtualne.Text.Length > 0 && !CommonInfo.IsValidIBAN((tbKontoWirtualne.Text)))
            {
                errorProv.SetError(tbKontoWirtualne, "Konto bankowe wirtualne wydaje się nieprawidłowe");
            }
        }

        private void cbDomyslnyBankWlasny_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            // Same rule as the other combo boxes: text that matches no item turns into a null
            // bound value.
            if (cbDomyslnyBankWlasny.SelectedItem == null)
            {
                cbDomyslnyBankWlasny.ResetText();
                cbDomyslnyBankWlasny.SelectedValue = DBNull.Value;
                cbDomyslnyBankWlasny.DataBindings[0].WriteValue();
            }
        }

        private void cbRegion_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            // Same null handling as the other combo boxes.
            if (cbRegion.SelectedItem == null)
            {
                cbRegion.ResetText();
                cbRegion.SelectedValue = DBNull.Value;
                cbRegion.DataBindings[0].WriteValue();
            }
        }

        private void cbSymbolRynku_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            // Same null handling as the other combo boxes.
            if (cbSymbolRynku.SelectedItem == null)
            {
                cbSymbolRynku.ResetText();
                cbSymbolRynku.SelectedValue = DBNull.Value;
                cbSymbolRynku.DataBindings[0].WriteValue();
            }
        }

        private void cbTrasa_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            // Same null handling as the other combo boxes.
            if (cbTrasa.SelectedItem == null)
            {
                cbTrasa.ResetText();
                cbTrasa.SelectedValue = DBNull.Value;
                cbTrasa.DataBindings[0].WriteValue();
            }
        }

        private void tbIDPlatnika_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            // An empty payer ID is allowed. tbIDPlatnika_Leave then stores it as DBNull.
            if (tbIDPlatnika.TextLength > 0)
            {
                // A row qualifies only when its IDOdbiorcy equals the entered value, it is its own
                // payer (IDPlatnika null or equal to IDOdbiorcy) and Rodzaj is 'F'.
                // tbIDPlatnika_Leave uses the same filter to copy the payer's data.
                string sql = string.Format("select COUNT(*) from tblKlienci WHERE IDOdbiorcy ={0} AND (IDPlatnika IS NULL OR IDOdbiorcy=IDPlatnika) AND Rodzaj='F'", tbIDPlatnika.TextAsInt());
                Int32 ret = Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(sql));
                // A count of 0 keeps focus in the box, and any positive count accepts the value.
                e.Cancel = ret == 0;
                if (e.Cancel)
                {
                    errorProv.SetError(tbIDPlatnika, string.Format("Ten ID nie odpowiada żadnemu płatnikowi"));
                };
            }
        }

        private void tbIDPlatnika_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(tbIDPlatnika, string.Empty);
        }

        private void tbUstalonyDzienZapl_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            if (tbUstalonyDzienZapl.TextLength > 0)
            {
                // The range is 1–31 inclusive: 0 and 32 are rejected, 15 passes. An empty box
                // skips the check.
                e.Cancel = tbUstalonyDzienZapl.TextAsInt() > 31 || tbUstalonyDzienZapl.TextAsInt() < 1;
                if (e.Cancel)
                {
                    errorProv.SetError(tbUstalonyDzienZapl, string.Format("Ustalony dzień musi wypadać pomiedzy 1 a 31"));
                }
            }
        }

        private void tbUstalonyDzienZapl_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(tbUstalonyDzienZapl, string.Empty);
        }

        private void tbDokToz_nr_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            // Number, issue date and issuer are required only once a document type is selected.
            // With no type, or a type with a null value, the field may stay empty.
            if (cbDokToz_Rodzaj.SelectedValue == DBNull.Value || cbDokToz_Rodzaj.SelectedItem == null) return;
            e.Cancel = tbDokToz_nr.TextLength == 0;
            if (e.Cancel)
            {
                errorProv.SetError(tbDokToz_nr, string.Format("Wybrano typ dokumentu a nie wpisano numeru"));
            }
        }

        private void tbDokToz_nr_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(tbDokToz_nr, string.Empty);
        }

        private void dtpDokToz_DataWyst_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            if (cbDokToz_Rodzaj.SelectedValue == DBNull.Value || cbDokToz_Rodzaj.SelectedItem == null) return;
            // The date is treated as missing when the picker's Value is DBNull or null.
            e.Cancel = dtpDokToz_DataWyst.Value == DBNull.Value || dtpDokToz_DataWyst.Value == null;
            if (e.Cancel)
            {
                errorProv.SetError(dtpDokToz_DataWyst, string.Format("Wybrano typ dokumentu a nie wpisano daty wydania"));
            }
        }

        private void dtpDokToz_DataWyst_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(dtpDokToz_DataWyst, string.Empty);
        }

        private void tbDokToz_WydanyPrzez_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            // Same rule as the document number: the issuer is checked only when a document type is
            // selected.
            if (cbDokToz_Rodzaj.SelectedValue == DBNull.Value || cbDokToz_Rodzaj.SelectedItem == null) return;
            e.Cancel = tbDokToz_WydanyPrzez.TextLength == 0;
            if (e.Cancel)
            {
                errorProv.SetError(tbDokToz_WydanyPrzez, string.Format("Wybrano typ dokumentu a nie wpisano wystawiającego"));
            }
        }

        private void tbDokToz_WydanyPrzez_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(tbDokToz_WydanyPrzez, string.Empty);
        }

     
        private void cbIDKraju_Validating(object sender, CancelEventArgs e)
        {
            // No initial reset is needed here because Cancel is assigned directly from whether a
            // country is selected.
            e.Cancel = cbIDKraju.SelectedItem == null;
            if (e.Cancel)
            {
                errorProv.SetError(cbIDKraju, "Wybierz kraj");
            }
        }

        private void cbIDKraju_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(cbIDKraju, string.Empty);
        }

        private void chbLiczTerminOd_Validating(object sender, CancelEventArgs e)
        {
            // The error is attached to cbLiczTerminOd, the combo box whose selection is checked.
            e.Cancel = cbLiczTerminOd.SelectedItem == null;
            if (e.Cancel)
            {
                errorProv.SetError(cbLiczTerminOd, "Wybierz sposób liczenia terminu płatności");
            }
        }

        private void chbLiczTerminOd_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(cbLiczTerminOd, string.Empty);
        }

        
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.DeleteIt_Banki();
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.AddEdit_Banki(true);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.AddEdit_Banki(false);
        }

        private void btnAddLK_Click(object sender, EventArgs e)
        {
            this.AddEdit_LK(true);
        }

        private void btnEditLK_Click(object sender, EventArgs e)
        {
            this.AddEdit_LK(false);
        }

        private void btnDelLK_Click(object sender, EventArgs e)
        {
            this.DeleteIt_LK();
        }

        private void btnAktualneLK_CheckedChanged(object sender, EventArgs e)
        {
            // The button text switches between two labels as it is toggled, and the credit limit
            // list is then reloaded.
            if (btnAktualneLK.Checked) btnAktualneLK.Text = "Wszystkie";
            else btnAktualneLK.Text = "Aktualne na " + DateTime.Now.Date.ToShortDateString();

            this.LoadData_LK(Guid.Empty);
        }

        // KODY SPECJALNE GUS - MYDLO
        private void btnPobierzZGUS_Click(object sender, EventArgs e)
        {
            try
            {
                // The assembly is read from the file bytes and loaded on every click, so the file
                // on disk is not locked by the process.
                System.Reflection.Assembly asm = System.Reflection.Assembly.Load(File.ReadAllBytes(pathToGUSLib));
                // A major version below the required one stops the lookup with a message. If the
                // form type is missing from the assembly, nothing happens.
                if (asm != null && asm.GetName().Version.Major < 2019)
                {
                    MessageBox.Show("Zbyt niska wersja biblioteki GUSLib.DLL");
                    return;
                }

                Type guslib = asm.GetType("GUSLib.F_DaneZGUS");
                if (guslib != null)
                {
                    Form frmGUS = (Form)Activator.CreateInstance(guslib);
                    // Data is copied only when the dialog closes with OK. Cancelling leaves the
                    // record unchanged.
                    if (frmGUS.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog returns company data as an XML string, which is deserialized
                        // into DaneFirmy.
                        string DaneFirmy = (string)guslib.GetProperty("DaneGUS").GetValue(frmGUS, null);

                        var xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(DaneFirmy));
                        var reader = System.Xml.XmlReader.Create(new StringReader(DaneFirmy));
                        DaneFirmy dane = (DaneFirmy)xmlSerializer.Deserialize(reader);

                        drv["Nazwa_Firmy"] = dane.Nazwa;
                        drv["Ulica"] = dane.Ulica;
                        drv["Miasto"] = dane.Miasto;
                        drv["Kod_Pocztowy"] = dane.KodPocztowy;
                        drv["REGON"] = dane.REGON;
                        // The same value goes into NIP and NIP_BEZ, so the stripped copy used by
                        // the VAT and bank checks matches what was fetched.
                        drv["NIP"] = dane.NIP;
                        drv["NIP_BEZ"] = dane.NIP;
                        // ResetBindings makes the controls bound through tblKlienciBS show the
                        // values just written into drv.
                        this.tblKlienciBS.ResetBindings(false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, from a missing file to a bad XML string, is only reported in a
                // message box and leaves drv as far as it was filled.
                MessageBox.Show("Błąd: " + ex.Message);
            }
        }

        // KODY SPECJALNE KAS (VAT WL + bledy kas)
        private void btnPobierzZKAS_Click(object sender, EventArgs e)
        {
            try
            {
                System.Reflection.Assembly asm = System.Reflection.Assembly.Load(File.ReadAllBytes(pathToGUSLib));
                // Same flow as the registry lookup, but with a higher minimum major version and a
                // different form type.
                if (asm != null && asm.GetName().Version.Major < 2021)
                {
                    MessageBox.Show("Zbyt niska wersja biblioteki GUSLib.DLL");
                    return;
                }

                Type guslib = asm.GetType("GUSLib.F_DaneVATWLActivity");
                if (guslib != null)
                {
                    // The current stripped NIP is passed to the dialog, and a null column becomes
                    // an empty string.
                    string nip = drv["NIP_BEZ"] as string ?? string.Empty;

                   Form frmKAS = (Form)Activator.CreateInstance(guslib, new object[] { nip, 0 });  // 0 - przelicz na miasto z kropką, 1 - nazwa firmy od Nazwa_Firmy
                    if (frmKAS.ShowDialog() == DialogResult.OK)
                    {
                        string DaneFirmy = (string)guslib.GetProperty("DaneFirmyKAS").GetValue(frmKAS, null);

                        var xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(DaneFirmy));
                        var reader = System.Xml.XmlReader.Create(new StringReader(DaneFirmy));
                        DaneFirmy dane = (DaneFirmy)xmlSerializer.Deserialize(reader);

                        // The same fields are overwritten as in the registry lookup, including
                        // both NIP columns.
                        drv["Nazwa_Firmy"] = dane.Nazwa;
                        drv["Ulica"] = dane.Ulica;
                        drv["Miasto"] = dane.Miasto;
                        drv["Kod_Pocztowy"] = dane.KodPocztowy;
                        drv["REGON"] = dane.REGON;
                        drv["NIP"] = dane.NIP;
                        drv["NIP_BEZ"] = dane.NIP;
                        this.tblKlienciBS.ResetBindings(false);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd: " + ex.Message);
            }
        }
        // KODY SPECJALNE GUS END

        // VIES 
        private void btnCheckVIES_Click(object sender, EventArgs e)
        {
            // Resetting to 255 marks the pending state as unset. These values stay as they are
            // when the dialog is cancelled or returns a negative status.
            VATstan = 255;
            VATtypStatusu = 255;
            VATValidationDate = DateTime.Now.Date;
            VATRefID = string.Empty;

            int vatWL;

            try
            {
                System.Reflection.Assembly asm = System.Reflection.Assembly.Load(File.ReadAllBytes(pathToGUSLib));
                if (asm != null && asm.GetName().Version.Major < 2019)
                {
                    MessageBox.Show("Zbyt niska wersja biblioteki GUSLib.DLL");
                    return;
                }

                Type guslib = asm.GetType("GUSLib.F_CheckVATUE");
                if (guslib != null)
                {
                    // NIP_BEZ and IDKraju are read as strings, so a null or non-string column
                    // gives an empty string.
                    string NIP = drv["NIP_BEZ"] as string ?? string.Empty;
                    string CountryID = drv["IDKraju"] as string ?? string.Empty;

                    // lepsza identyfikacja VIES na NIPie
                    if (NIP.Length > 2 && char.IsLetter(NIP[0]) && char.IsLetter(NIP[1]))
                    {
                        // A NIP that starts with two letters gives its own country code. For
                        // example, "DE123456789" is sent as country "DE" with number "123456789",
                        // and IDKraju is not used.
                        CountryID = NIP.Substring(0, 2);
                        NIP = NIP.Substring(2, NIP.Length - 2);
                    }

                    string[] args = new string[2] { CountryID, NIP };

                    // The dialog is created with the constructor that takes the country code and
                    // number as two strings.
                    Form VIES = (Form)Activator.CreateInstance(guslib, args);

                    if (VIES.ShowDialog() == DialogResult.OK)
                    {
                       System.Reflection.PropertyInfo vdProperty = guslib.GetProperty("ValidationDate");
                        // The validation date reported by the dialog is kept in VATValidationDate.
                        // VATRefID stays empty for this check.
                        VATValidationDate = (DateTime)vdProperty.GetValue(VIES, null);
                        vatWL = (int)(guslib.GetProperty("VATStatus").GetValue(VIES, null));
                        // A negative status means no result, so nothing is stored or shown.
                        if (vatWL > -1)
                        {
                            // A saved customer gets the status stored at once. A new one keeps it
                            // in VATstan and VATtypStatusu.
                            if (_ID > 0)
                                ZapiszStatusVAT((byte)VATStatusEntry.EU, Convert.ToByte(vatWL), VATValidationDate, VATRefID);
                            else
                            {
                                // Convert.ToByte throws for a status above 255, and the catch
                                // block reports it.
                                VATstan = Convert.ToByte(vatWL);
                                VATtypStatusu = (byte)VATStatusEntry.EU;
                            }
                            // The displayed status uses today's date and not the validation date
                            // returned by the dialog.
                            UstawStatusVAT((byte)VATStatusEntry.EU, DateTime.Now.Date, Convert.ToByte(vatWL));
                            // PodatnikUE is true only when the returned status equals
                            // VATInformation.Zarejestrowany.
                            drv["PodatnikUE"] = vatWL == (int)(VATInformation.Zarejestrowany);
                        }
                        this.tblKlienciBS.ResetBindings(false);
                   }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd: " + ex.Message);
            }
        }

        // VATWL - od 10.07.2018 !
        private void btnCheckVATWL_Click(object sender, EventArgs e)
        {
            // Same pending-state reset as the EU check, so a failed or cancelled check leaves 255
            // and an empty reference.
            VATstan = 255;
            VATtypStatusu = 255;
            VATValidationDate = DateTime.Now.Date;
            VATRefID = string.Empty;

            try
            {
                System.Reflection.Assembly asm = System.Reflection.Assembly.Load(File.ReadAllBytes(pathToGUSLib));
                Version ver = asm.GetName().Version;
                if (new Version(ver.Major, ver.Minor, 0, ver.Revision) < new Version(2019, 9, 0, 20))
                {
                    MessageBox.Show("Zbyt niska wersja biblioteki GUSLib.DLL");
                    return;
                }

                Type guslib = asm.GetType("GUSLib.F_CheckVATWLActivity");
                if (guslib != null)
                {
                    string NIP = drv["NIP_BEZ"] as string ?? string.Empty;
                    // The second constructor argument selects a conversion mode, as the existing
                    // comment describes.
                    object[] args = new object[2] { NIP, 0 }; // 0 - przelicz na miasto z kropką, 1 - nazwa firmy od Nazwa_Firmy

                    Form VATWL = (Form)Activator.CreateInstance(guslib, args);

                    if (VATWL.ShowDialog() == DialogResult.OK)
                    {
                        string vres = (string)guslib.GetProperty("VATStatus").GetValue(VATWL, null);
                        // The result has the form status|yyyyMMdd|reference. With any other number
                        // of parts, vatWL stays -1 and nothing is stored.
                        string[] vwls = vres.Split(new char[] { '|' });

                        int vatWL = -1;
                        if (vwls.Length == 3) // 0|20180710|22070145375R20180710311521746
                        {
                            // TryParse writes 0 to vatWL when the first part is not a number, so
                            // such a result is handled as status 0.
                            Int32.TryParse(vwls[0], out vatWL);

                            // A date that does not parse leaves VATValidationDate at today's date,
                            // set at the start.
                            if (DateTime.TryParseExact(vwls[1], "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime vTime))
                                VATValidationDate = vTime;

                            // The third part is kept as the reference stored with the status.
                            VATRefID = vwls[2];
                        }
                        if (vatWL >= 0)
                        {
                            // Storing follows the same rule as the EU check: saved customers at
                            // once, new ones through the pending fields.
                            if (_ID > 0)
                                ZapiszStatusVAT((byte)VATStatusEntry.VATWL, Convert.ToByte(vatWL), VATValidationDate, VATRefID);
                            else
                            {
                                VATstan = Convert.ToByte(vatWL);
                                VATtypStatusu = (byte)VATStatusEntry.VATWL;
                            }
                            // The displayed status again uses today's date.
                            UstawStatusVAT((byte)VATStatusEntry.VATWL, DateTime.Now.Date, Convert.ToByte(vatWL));
                        }

                        this.tblKlienciBS.ResetBindings(false);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd: " + ex.Message);
            }
        }

        // BANKI
        private void btnCheckAccount_Click(object sender, EventArgs e)
        {
            // This check needs a selected bank row. With no current row the click does nothing.
            if (bsBanki.Current == null) return;

            // Default values for when the dialog gives no date or reference.
            DateTime accTime = DateTime.Now.Date;
            string refId = string.Empty;

            try
            {
                System.Reflection.Assembly asm = System.Reflection.Assembly.Load(File.ReadAllBytes(pathToGUSLib));
                Version ver = asm.GetName().Version;
                if (new Version(ver.Major, ver.Minor, 0, ver.Revision) < new Version(2019, 9, 0, 20))
                {
                    MessageBox.Show("Zbyt niska wersja biblioteki GUSLib.DLL");
                    return;
                }
                
                Type guslib = asm.GetType("GUSLib.F_CheckWLBankAccount");
                if (guslib != null)
                {
                    string NIP = drv["NIP_BEZ"] as string ?? string.Empty;
                    string Konto = ((DataRowView)bsBanki.Current)["Konto"] as string ?? string.Empty;
                    // The cast needs a non-null integer ID. A new bank row without an ID throws,
                    // and the catch block reports it.
                    int bankid = (int)((DataRowView)bsBanki.Current)["ID"];
                    // NIP, account number and mode flag are passed to the dialog's three-argument
                    // constructor.
                    object[] args = new object[3] { NIP, Konto, 0 }; // 0 - przelicz na miasto z kropką, 1 - nazwa firmy od Nazwa_Firmy

                    Form wlAcc = (Form)Activator.CreateInstance(guslib, args);

                    if (wlAcc.ShowDialog() == DialogResult.OK)
                    {
                        string res = (string)guslib.GetProperty("AccountStatus").GetValue(wlAcc, null);
                        // The reply uses the same status|yyyyMMdd|reference format as the VAT
                        // check, with the same fallbacks for a wrong part count or a bad date.
                        string[] accs = res.Split(new char[] { '|' });

                        int status = -1;
                        if (accs.Length == 3) // 0|20180710|22070145375R20180710311521746
                        {
                            Int32.TryParse(accs[0], out status);

                            if (DateTime.TryParseExact(accs[1], "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime vTime))
                                accTime = vTime;

                            refId = accs[2];
                        }
                        // The account status is stored only for a saved customer. For a new one
                        // the result is dropped.
                        if (status >= 0 && _ID > 0)
                            ZapiszStatusKonta(bankid, Convert.ToByte(status), accTime, refId);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd: " + ex.Message);
            }
        }

        private void btnZnajdzPlatnika_Click(object sender, EventArgs e)
        {
            this.Znajdz_Platnika();
        }

        private void tbIDPlatnika_Leave(object sender, EventArgs e)
        {
            // An emptied box becomes DBNull in the record, and ReadValue shows that value again in
            // the control.
            if (tbIDPlatnika.TextLength == 0)
            {
                drv["IDPlatnika"] = DBNull.Value;
                tbIDPlatnika.DataBindings[0].ReadValue();
            }
            else
            {
                // In WinForms, Leave fires before Validating, so this lookup also runs for an ID
                // that Validating later rejects. With no matching row, nothing is copied.
                DataTable platnik = new DataTable();
                CommonInfo.OpenSQLDataTable(string.Format("select Nazwa_Firmy, Akronim, NIP from tblKlienci WHERE IDOdbiorcy ={0} AND (IDPlatnika IS NULL OR IDOdbiorcy=IDPlatnika) AND Rodzaj='F'", tbIDPlatnika.TextAsInt()), out platnik);
                if (platnik.Rows.Count > 0)
                {
                    // uzupełnij puste
                    if ((drv["Akronim"] as string ?? string.Empty).Equals(string.Empty)) drv["Akronim"] = platnik.Rows[0]["Akronim"];
                    if ((drv["Nazwa_Firmy"] as string ?? string.Empty).Equals(string.Empty)) drv["Nazwa_Firmy"] = platnik.Rows[0]["Nazwa_Firmy"];
                    if ((drv["NIP"] as string ?? string.Empty).Equals(string.Empty))
                    {
                        drv["NIP"] = platnik.Rows[0]["NIP"];
                        tbNIP.DataBindings[0].ReadValue();
                        // NIP_BEZ is the NIP with dashes, commas and spaces removed.
                        drv["NIP_BEZ"] = tbNIP.Text.Replace("-", string.Empty).Replace(",", string.Empty).Replace(" ", string.Empty);
                    }

                    // ReadValue redraws the three boxes from drv after the direct writes.
                    tbAkronim.DataBindings[0].ReadValue();
                    tbNazwaFirmy.DataBindings[0].ReadValue();
                    tbNIP.DataBindings[0].ReadValue();
                }
            }
        }

        private void tbNIP_Leave(object sender, EventArgs e)
        {
            // WriteValue first pushes the typed NIP into drv, and the stripped copy is then built
            // from the same text.
            tbNIP.DataBindings[0].WriteValue();
            // For example, "123-45-67 890" is stored in NIP_BEZ as "1234567890".
            drv["NIP_BEZ"] = tbNIP.Text.Replace("-", string.Empty).Replace(",", string.Empty).Replace(" ", string.Empty);
        }

        private void tbUstalonyDzienZapl_Leave(object sender, EventArgs e)
        {
            if (tbUstalonyDzienZapl.TextLength == 0)
            {
                // An empty day becomes DBNull and not 0, which Validating allows only because the
                // box is empty.
                drv["UstalonyDzienZapl"] = DBNull.Value;
                tbUstalonyDzienZapl.DataBindings[0].ReadValue();
            }
        }

        private void btnZmianaTak_Click(object sender, EventArgs e)
        {
            // Records 1 for this button and 2 for btnZmianaNIE in zapiszZmianeDanych.
            this.zapiszZmianeDanych = 1;
        }

        private void btnZmianaNIE_Click(object sender, EventArgs e)
        {
            this.zapiszZmianeDanych = 2;
        }

        private void btnDeleteHistoria_Click(object sender, EventArgs e)
        {
            this.DeleteIt_Historia();
        }

        private void btnSearchFormaPrawna_Click(object sender, EventArgs e)
        {
            this.Znajdz_FormaPrawna();
        }

        private void tabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabCtrl.SelectedTab == tabPg_Docs)
            {
                // Each tab loads its data only once. A non-null table means it has already been
                // loaded.
                if (gbKlienciDocs.Enabled && tblKlienciDok == null)
                {
                    this.LoadData_KlienciDok(-1, false);
                }
            }
            else
                if (tabCtrl.SelectedTab == tabPlatnosc)
                {
                    // jeżeli nowy kontrahent - to zapytaj o zapisanie zmian przed edytowaniem bankow
                    if ((_ID <= 0) && !gbBankiKlienta.Enabled)
                    {
                        if (MessageBox.Show("Zapisać dane przed edycją banków", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.SaveData(false);
                            return;
                        }
                    }
                    else
                    {
                        // For a saved customer, or when bank editing is already enabled, credit
                        // limits load on the first visit.
                        if (tblKlienciLimityKredytowe == null)
                        {
                            this.LoadData_LK(Guid.Empty);
                        }
                    }
                }
                else
                {
                    // Every tab other than the documents and payment tabs runs this branch, which
                    // loads notes on the first visit to any of them.
                    if (gbNotes.Enabled && fktKlienci_uwagi == null)
                    {
                        this.LoadData_KlienciNotes();
                    }
                }
        }

        private void F_Klienci_Add_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mono validates every field on WM_CLOSE: a field that fails does not stop the closing.
            e.Cancel = false;
            // Notes are compared only for a customer with a non-zero ID and only when the notes
            // table has been loaded.
            if (_ID != 0)
            {
                if (fktKlienci_uwagi != null)
                {
                    // The saved note is the first column of the first row, or empty when the table
                    // has no rows.
                    string currentNotes = fktKlienci_uwagi.Rows.Count > 0 ? fktKlienci_uwagi.Rows[0][0] as string ?? string.Empty : string.Empty;
                    // The comparison ignores case, so an edit that only changes letter case does
                    // not prompt. The form closes whatever the answer.
                    if (!tbNotatki.Text.Equals(currentNotes, StringComparison.CurrentCultureIgnoreCase) && MessageBox.Show("Nie zapisano zmian w notatce, zapisać", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.SaveIt_KlienciNotes();
                    }
                }
            }
        }

        private void btnAktualneLK_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed explicitly here, and then the base Form
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
