using System;
using System.Globalization;
using System.Data;
using System.IO;
using System.Windows.Forms;
using gnMsgBox;
using lanroVio;
using TorsaTec;

namespace ZalneVo
{
    public partial class F_Main : Form
    {
        /// <summary>
        /// Deletes the selected receipt. Fiscalized receipts (DF = "T") and approved ones (Zatw)
        /// are refused with a warning. When the receipt is linked to a warehouse document, that
        /// document's lines are withdrawn first, then the document itself is removed, then the
        /// receipt row is deleted.
        /// </summary>
        private void UsunParagon()
        {
            if (bs.Current == null)
                return;

            if ((string)(((DataRowView)bs.Current)["DF"]) != "T" && (bool)(((DataRowView)bs.Current)["Zatw"]) == false)
            {
                if ((bool)(((DataRowView)bs.Current)["WysMail"]) || (bool)(((DataRowView)bs.Current)["Druk"]))
                {
                    // For a receipt that was already printed or mailed, the user must confirm, and
                    // the deletion is logged in toolTraceChanges before anything is removed. If
                    // the user answers No, nothing is logged or changed.
                    if (MsgBox.Show("Dokument był już drukowany lub wysłany mailem, czy na pewno usunąć?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                    else
                        CommonInfo.ExecuteNonQuerySQL($"INSERT INTO toolTraceChanges (NazwaMod, NazwaTabeli, Login, DataOperacji, Przyczyna, Komunikat, Host) VALUES ('{CommonInfo.ModuleName}', 'tblDokSprz', '{CommonInfo.LoginName.Replace("'", "''")}', GETDATE(), 'usunięcie faktury po wydruku', '{$"Dokument ID={(int)(((DataRowView)bs.Current)["ID"])} nr: {(string)(((DataRowView)bs.Current)["NrDokum"])} z dnia {(DateTime)(((DataRowView)bs.Current)["DataWystawienia"]):dd-MM-yyyy}".Replace("'", "''")}', HOST_NAME())");
                }

                // This second confirmation appears only when the detail binding source shows at
                // least one item line.
                if (bsDetail.Count > 0)
                    if (MsgBox.Show("Paragon zawiera pozycje, czy na pewno usunąć", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;

                bool ok = true;

                //jak był wystawiany z pominięciem Magazynu to nie ma dokumentu magazynowego - trzeba to najpierw sprawdzić
                if (!_tylkoSprzedaz && ((DataRowView)bs.Current)["ID_DokMag"] != DBNull.Value)
                {
                    // Each warehouse line is removed through sp_DokMagSzcz_Del, one at a time. The
                    // first call that reports 0 affected rows stops the loop and cancels the
                    // receipt deletion. Lines already withdrawn before that stay withdrawn.
                    DataTable dt = new DataTable();
                    CommonInfo.OpenSQLDataTable($"SELECT ID FROM tblDokMagSzcz WHERE ID_DokMag = {((DataRowView)bs.Current)["ID_DokMag"]}", out dt);

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (CommonInfo.ExecuteNonQuerySQL($"exec sp_DokMagSzcz_Del {(int)dt.Rows[i]["ID"]}") == 0)
                        {
                            ok = false;
                            MsgBox.Show("Nie udało się wycofać pozycji z dokumentu magazynowego, przerwano usuwanie paragonu");
                            break;
                        }
                    }
                }

                //Kasujemy paragon.
                if (ok)
                {
                    // When ID_DokMag is DBNull, the call below is built with an empty argument.
                    // Only sales-only mode (_tylkoSprzedaz) skips it.
                    if (!_tylkoSprzedaz)
                        CommonInfo.ExecuteNonQuerySQL($"exec [dbo].[sp_DokMag_Del] {((DataRowView)bs.Current)["ID_DokMag"]}");

                    // The row is removed from the binding source first; SaveIt_Paragon then pushes
                    // the delete to the database through the adapter.
                    bs.RemoveCurrent();

                    SaveIt_Paragon();
                }
            }
            else
            {
                System.Media.SystemSounds.Asterisk.Play();
                MsgBox.Show("Dokument został zafiskalizowany lub zatwierdzony, nie można usunąć", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Commits pending header edits and writes the table through the data adapter. A
        /// SqlException is shown to the user and not rethrown. The list is reloaded in every case,
        /// so the grid always reflects the database state after this call.
        /// </summary>
        private void SaveIt_Paragon()
        {
            try
            {
                bs.EndEdit();
                da.Update(dt);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                CommonInfo.SQLErrorHandlerMsg(e);
            }

            LoadData(-1, false);
        }

        /// <summary>
        /// The detail counterpart of SaveIt_Paragon. On a SqlException it reports the error and
        /// still reloads the detail rows.
        /// </summary>
        private void SaveIt()
        {
            try
            {
                bsDetail.EndEdit();
                daDetail.Update(dtDetail);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                CommonInfo.SQLErrorHandlerMsg(e);
            }

            LoadDetailData(-1);
        }

        //zwraca <true> jeśli pozycja znaleziona, <false> gdy są wątpliwości
        private bool SprawdzIndeks()
        {
            lblBiezacyStan.Visible = false;

            string strFmt;
            string strWK = String.Empty;
            DataTable dt = new DataTable();

            tbNazwa.Text = String.Empty;
            lblJM.Text = String.Empty;

            // When the index differs from the last one resolved, the stored stock in tbIlosc.Tag
            // is reset so that a stale quantity is not carried over.
            if (poprzedniIndeks != tbIndeks.Text)
                tbIlosc.Tag = 0M;

            if (tbIndeks.Text.Trim() == String.Empty)
                return false;

            // Once an item type (WK) has been chosen, later searches are limited to that type. -1
            // means no restriction.
            if (_wkWybrane != -1)
                strWK = $"KO.WK = {_wkWybrane} AND ";

            // Single quotes are doubled because the text is placed inside SQL string literals. The
            // same text is matched against Indeks, against KodKreskowy, and as a name prefix. A
            // leading % is added when DetalParams.SzukajNazwyWewnatrzTekstu asks for substring
            // matching.
            string szukany = tbIndeks.Text.Replace("'", "''");

            CommonInfo.OpenSQLDataTable($@"select KO.WK, KO.Indeks, KO.Nazwa, KO.Opis, KO.JM, Null AS Ilosc, KO.VAT, JM.Precyzja, KM.TypKartoteki from tblKartOp KO 
                                                    INNER JOIN tslJednostkaMiary JM ON JM.JM = KO.JM
                                                    INNER JOIN tslKartMag KM ON KM.WK=KO.WK
                                                    WHERE {strWK} KO.Wycofany=0 AND (KO.Indeks = '{szukany}' OR KO.KodKreskowy = '{szukany}' OR KO.Nazwa LIKE '{(DetalParams.SzukajNazwyWewnatrzTekstu ? "%" : String.Empty)}{szukany}%')", out dt);

            //rozpoznano kartotekę
            if (dt.Rows.Count == 1)
            {
                _wkWybrane = (Int16)dt.Rows[0]["WK"];
                tbIndeks.Text = (string)dt.Rows[0]["Indeks"];
                tbNazwa.Text = (string)dt.Rows[0]["Nazwa"];
                lblJM.Text = (string)dt.Rows[0]["JM"];
                _precyzja = Convert.ToInt32(dt.Rows[0]["Precyzja"]);
                _VAT = (string)dt.Rows[0]["VAT"];

                // This builds a composite format string from the unit's precision. For example, a
                // precision of 3 gives "{0:N3}", which shows 1 as "1.000" in an invariant-style
                // culture.
                strFmt = "{0:N" + _precyzja.ToString() + "}";

                // An item type of TypKartoteki 2 is treated as a service. Services get a default
                // quantity of 1 and no stock label.
                _wkUslugi = (Convert.ToInt16(dt.Rows[0]["TypKartoteki"]) == 2);

                //tylko uzupełnij tabelę detalu jeśli pozycja w bazie jest puta lub indeks uległ zmianie
                if (tbIlosc.TextAsDecimal() == 0M || poprzedniIndeks != tbIndeks.Text)
                {
                    poprzedniIndeks = tbIndeks.Text;

                    if (_tylkoSprzedaz)
                        tbIlosc.Text = String.Format(strFmt, 1M);
                    else
                    {
                        // The suggested quantity is 1, or the current stock when that stock is 1
                        // or less. For example, a stock of 0.450 suggests 0.450, while a stock of
                        // 5 suggests 1.
                        decimal biezacyStan = P88Obrot_HelpersClass.BiezacyStanIndeksu((short)CommonInfo.CurrentIDContext, _wkWybrane, tbIndeks.Text);

                        //sugerujemy stan tylko dla towarów
                        if (biezacyStan > 1M || _wkUslugi == true)
                            tbIlosc.Text = String.Format(strFmt, 1M);
                        else
                            tbIlosc.Text = String.Format(strFmt, biezacyStan);

                        //dodatkowo - bieżący stan dla towarów
                        if (_wkUslugi == false)
                        {
                            lblBiezacyStan.Visible = true;
                            lblBiezacyStan.Text = $"Bieżący stan: {String.Format(strFmt, biezacyStan)}";
                        }

                        // The current stock is kept in the Tag so it can be used later without
                        // querying again.
                        tbIlosc.Tag = biezacyStan;
                    }

                    // The price is computed for the default customer at today's date. The
                    // discounted price is derived from the price and the discount field.
                    tbCena.Text = (P88Obrot_HelpersClass.BiezacaCenaZbytu((short)CommonInfo.CurrentIDContext, _wkWybrane, tbIndeks.Text, _domyslnyKlient, DateTime.Now.Date, String.Empty, _VAT)).ToString("N2");
                    tbCenaPoUp.Text = (CommonInfo.CalculateValueAfterDiscount(tbCena.TextAsDecimal(), tbUpust.TextAsDecimal())).ToString("N2");
                }

                return true;
            }
            //jest wielu kandydatów lub brak
            else
                return PokazListeWyboru(false);
        }

        /// <summary>
        /// Opens the item picker and blocks by pumping messages until the picker hides. Returns
        /// true and fills the entry fields only when the picker reports dataOK. When
        /// doNotSetNewFilter is true, the picker keeps its previous filter instead of taking the
        /// typed text.
        /// </summary>
        private bool PokazListeWyboru(bool doNotSetNewFilter)
        {
            if (doNotSetNewFilter == false)
                frmWyborIndeksu.SetFilter(tbIndeks.Text);

            frmWyborIndeksu.Show(this);
            while (frmWyborIndeksu.Visible)
                Application.DoEvents();

            if (frmWyborIndeksu.GetIndeksInfo.dataOK == true)
            {
                poprzedniIndeks = frmWyborIndeksu.GetIndeksInfo.indeks;
                _wkWybrane = frmWyborIndeksu.GetIndeksInfo.wk;
                tbIndeks.Text = frmWyborIndeksu.GetIndeksInfo.indeks;
                tbNazwa.Text = frmWyborIndeksu.GetIndeksInfo.nazwa;
                lblJM.Text = frmWyborIndeksu.GetIndeksInfo.jm;
                tbIlosc.Tag = frmWyborIndeksu.GetIndeksInfo.stan;
                _VAT = frmWyborIndeksu.GetIndeksInfo.vat;

                _wkUslugi = (Convert.ToInt16(CommonInfo.ReturnSingleValueFromSQL($"SELECT TypKartoteki FROM tslKartMag WHERE WK={_wkWybrane}")) == 2);
                _precyzja = Convert.ToInt16(CommonInfo.ReturnSingleValueFromSQL($"select Precyzja from tslJednostkaMiary WHERE JM='{frmWyborIndeksu.GetIndeksInfo.jm.Replace("'", "''")}'"));
                var strFmt = "{0:N" + _precyzja.ToString() + "}";

                // In sales-only mode the quantity is always 1 and no stock label is shown.
                if (frmWyborIndeksu.GetIndeksInfo.stan > 1M || _wkUslugi == true || _tylkoSprzedaz)
                    tbIlosc.Text = String.Format(strFmt, 1M);
                else
                    tbIlosc.Text = String.Format(strFmt, frmWyborIndeksu.GetIndeksInfo.stan);

                //dodatkowo - bieżący stan dla towarów
                if (_wkUslugi == false && _tylkoSprzedaz == false)
                {
                    lblBiezacyStan.Visible = true;
                    lblBiezacyStan.Text = $"Bieżący stan: {String.Format(strFmt, frmWyborIndeksu.GetIndeksInfo.stan)}";
                }

                tbCena.Text = (P88Obrot_HelpersClass.BiezacaCenaZbytu((short)CommonInfo.CurrentIDContext, _wkWybrane, tbIndeks.Text, _domyslnyKlient, DateTime.Now.Date, String.Empty, _VAT)).ToString("N2");
                tbCenaPoUp.Text = (CommonInfo.CalculateValueAfterDiscount(tbCena.TextAsDecimal(), tbUpust.TextAsDecimal())).ToString("N2");

                // Focus moves to the price field so the user can confirm or adjust the price.
                tbCena.Focus();

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Clears the entry fields and returns focus to the index field for the next item. The unit
        /// label and stock label are not reset here.
        /// </summary>
        private void ClearPosPar()
        {
            tbIndeks.Text = String.Empty;
            tbIlosc.Text = String.Empty;
            tbCena.Text = String.Empty;
            tbCenaPoUp.Text = String.Empty;
            tbUpust.Text = String.Empty;
            tbNazwa.Text = String.Empty;

            tbIndeks.Focus();
        }

        /// <summary>
        /// Adds the entered item. The button must be enabled and both price and quantity must be
        /// above zero; otherwise only a sound is played. Outside sales-only mode, a warehouse line
        /// is created first. The receipt line is created only if that step returns an empty status.
        /// </summary>
        private void AddNewPos()
        {
            if (!ValidateChildren())
            {
                gnMsgBox.MsgBox.Show("Formularz zawiera nieprawidłowe dane");
                return;
            }

            string recordStatus = String.Empty;
            decimal ilosc = tbIlosc.TextAsDecimal();

            if (btnAddPos.Enabled && tbCena.TextAsDecimal() > 0M && ilosc > 0M)
            {
                if ((bool)(((DataRowView)bs.Current)["WysMail"]) || (bool)(((DataRowView)bs.Current)["Druk"]))
                {
                    if (MsgBox.Show("Dokument był już drukowany lub wysłany mailem, czy na pewno dodać pozycję?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                    else
                        CommonInfo.ExecuteNonQuerySQL($"INSERT INTO toolTraceChanges (NazwaMod, NazwaTabeli, Login, DataOperacji, Przyczyna, Komunikat, Host) VALUES ('{CommonInfo.ModuleName}', 'tblDokSprz', '{CommonInfo.LoginName.Replace("'", "''")}', GETDATE(), 'usunięcie faktury po wydruku', '{$"Dokument ID={(int)(((DataRowView)bs.Current)["ID"])} nr: {(string)(((DataRowView)bs.Current)["NrDokum"])} z dnia {(DateTime)(((DataRowView)bs.Current)["DataWystawienia"]):dd-MM-yyyy}".Replace("'", "''")}', HOST_NAME())");
                }

                bool ok = true;

                if (!_tylkoSprzedaz)
                {
                    // A receipt without a warehouse document cannot receive warehouse lines, so
                    // adding stops here.
                    int idDokMag = (((DataRowView)bs.Current)["ID_DokMag"] == DBNull.Value) ? -1 : (int)((DataRowView)bs.Current)["ID_DokMag"];

                    if (idDokMag == -1)
                    {
                        //komunikat!, tego przypadku nie powinienem wołać!
                        MsgBox.Show("Bieżący dokument nie jest połączony z dokumentem magazynowym");
                        return;
                    }

                    int id = -1;

                    // The warehouse price is taken as gross when _kodSprz_OdBrutto is set, and as
                    // net computed from the VAT code otherwise. The quantity is passed twice, in
                    // both quantity slots.
                    recordStatus = P88Obrot_HelpersClass.DodajPozycjeSzczegolowDokumentu(idDokMag, null, _wkWybrane, tbIndeks.Text, ilosc, String.Empty, ilosc, _kodSprz_OdBrutto ? tbCena.TextAsDecimal() : CommonInfo.CalculateNetValue(tbCena.TextAsDecimal(), _VAT), 0M, tbUpust.TextAsDecimal(), _VAT, String.Empty, null, String.Empty, String.Empty, String.Empty, out id);

                    if (recordStatus != String.Empty)
                    {
                        gnMsgBox.MsgBox.Show(recordStatus);
                        return;
                    }
                }

                // Here ok is always true, because the failure paths above return early.
                if (ok)
                {
                    //dodajemy w dowolnej sytuacji - bo może być pominięty dokMag
                    recordStatus = P88Obrot_HelpersClass.TworzPozycjeFaktury((short)CommonInfo.CurrentIDContext, _domyslnyKlient, DateTime.Now.Date, String.Empty, true, (int)((DataRowView)bs.Current)["ID"],
                        0, _wkWybrane, tbIndeks.Text, String.Empty, String.Empty, ilosc, tbCena.TextAsDecimal(), tbUpust.TextAsDecimal(), _VAT,
                        0M, 0M, 0M, String.Empty, -1, "");

                    if (recordStatus != String.Empty)
                        MsgBox.Show(recordStatus, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                    {
                        System.Media.SystemSounds.Asterisk.Play();
                        ClearPosPar();
                    }
                }

                // The detail list is reloaded whether the invoice line succeeded or not.
                LoadDetailData(-1);
            }
            else
                System.Media.SystemSounds.Asterisk.Play();

            tbIndeks.Focus();
        }

        /// <summary>
        /// Removes the selected receipt line. It also reduces the matching warehouse lines, newest
        /// Aktualizacja first, until the removed quantity is covered. A line larger than the
        /// remainder keeps its quantity less the remainder and the loop ends. For example, removing 3 from
        /// lines of 2 and 5 deletes the 2-unit line and sets the 5-unit line to 4.
        /// </summary>
        private void RemovePos()
        {
            if (bs.Current != null && (string)(((DataRowView)bs.Current)["DF"]) != "T" && (bool)(((DataRowView)bs.Current)["Zatw"]) == false)
            {
                if ((bool)(((DataRowView)bs.Current)["WysMail"]) || (bool)(((DataRowView)bs.Current)["Druk"]))
                {
                    if (MsgBox.Show("Dokument był już drukowany lub wysłany mailem, czy na pewno usunąć pozycję?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                    else
                        CommonInfo.ExecuteNonQuerySQL($"INSERT INTO toolTraceChanges (NazwaMod, NazwaTabeli, Login, DataOperacji, Przyczyna, Komunikat, Host) VALUES ('{CommonInfo.ModuleName}', 'tblDokSprz', '{CommonInfo.LoginName.Replace("'", "''")}', GETDATE(), 'usunięcie faktury po wydruku', '{$"Dokument ID={(int)(((DataRowView)bs.Current)["ID"])} nr: {(string)(((DataRowView)bs.Current)["NrDokum"])} z dnia {(DateTime)(((DataRowView)bs.Current)["DataWystawienia"]):dd-MM-yyyy}".Replace("'", "''")}', HOST_NAME())");
                }

                if (bsDetail.Current != null)
                {
                    if (!_tylkoSprzedaz && ((DataRowView)bs.Current)["ID_DokMag"] != DBNull.Value)
                    {
                        DataTable dt = new DataTable();
                        decimal val = (decimal)((DataRowView)bsDetail.Current)["Cena"];

                        // The price is converted the same way as in AddNewPos, so the CenaDok
                        // lookup matches the stored warehouse price.
                        if (!_kodSprz_OdBrutto)
                            val = CommonInfo.CalculateNetValue(val, (string)((DataRowView)bsDetail.Current)["VAT"]);

                        // Both amounts are formatted with the invariant culture and two decimals,
                        // so a decimal comma never ends up inside the SQL.
                        CommonInfo.OpenSQLDataTable($"select * from tblDokMagSzcz where ID_DokMag={(int)((DataRowView)bs.Current)["ID_DokMag"]} AND WK={(short)((DataRowView)bsDetail.Current)["WK"]} and Indeks='{((string)((DataRowView)bsDetail.Current)["Indeks"]).Replace("'", "''")}' AND CenaDok={val.ToString("0.00", CultureInfo.InvariantCulture)} and upust={((decimal)((DataRowView)bsDetail.Current)["Upust"]).ToString("0.00", CultureInfo.InvariantCulture)} ORDER BY Aktualizacja DESC", out dt);

                        decimal toRemove = (decimal)((DataRowView)bsDetail.Current)["Ilosc"];

                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (toRemove >= (decimal)dt.Rows[i]["Ilosc"])
                            {
                                toRemove -= (decimal)dt.Rows[i]["Ilosc"];
                                CommonInfo.ExecuteNonQuerySQL($"exec sp_DokMagSzcz_del {(int)dt.Rows[i]["id"]}");
                            }
                            else
                            {
                                // The line keeps its quantity less the remainder toRemove.
                                P88Obrot_HelpersClass.AktualizujPozycjeSzczegolowDokumentu((int)dt.Rows[i]["ID"], (int)dt.Rows[i]["ID_DokMag"],
                                    (short)dt.Rows[i]["LP"], (short)dt.Rows[i]["WK"], (string)dt.Rows[i]["indeks"],
                                    (dt.Rows[i]["ID_Dostawy"] == DBNull.Value) ? (int?)null : (int)dt.Rows[i]["ID_Dostawy"], (decimal)dt.Rows[i]["Ilosc"] - toRemove,
                                    String.Empty, (decimal)dt.Rows[i]["Ilosc"] - toRemove, (decimal)dt.Rows[i]["CenaDok"], (decimal)dt.Rows[i]["CenaEwid"], (decimal)dt.Rows[i]["Upust"], (string)dt.Rows[i]["VAT"],
                                    (string)dt.Rows[i]["Opis"], null, String.Empty, String.Empty, String.Empty);

                                break;
                            }
                        }
                    }

                    bsDetail.RemoveCurrent();

                    SaveIt();
                    tbIndeks.Focus();
                }
            }
        }

        /// <summary>
        /// Closes the scale port and the picker before the settings dialog opens. The picker is
        /// always recreated afterwards, because the timer setting is passed to its constructor. All
        /// settings are reapplied only when the dialog returns OK.
        /// </summary>
        private void Ustawienia()
        {
            if (dibal != null)
                dibal.CloseCOMPort();
            dibal = null;

            if (frmWyborIndeksu != null)
            {
                frmWyborIndeksu.Close();
                frmWyborIndeksu.Dispose();
            }

            using (F_Parametry F = new F_Parametry())
            {
                if (F.ShowDialog() == DialogResult.OK)
                {
                    _domyslnyKlient = -1;

                    // A missing or non-numeric DefaultCustomer setting falls back to -1.
                    if (!int.TryParse(formSettings.GetGlobalAppSettingValue("DefaultCustomer", "-1"), out _domyslnyKlient))
                        _domyslnyKlient = -1;

                    btnGetWeight.Enabled = formSettings.GetGlobalAppSettingValue("UseScale", "N") == "T";
                    btnGetWeight.Tag = btnGetWeight.Enabled;
                    btnNewFV.Visible = formSettings.GetGlobalAppSettingValue("BezFaktur", "T") == "T";

                    SetKeys();
                    UstawSQLTimeOut();
                    UstawInfoMagazyn();
                    UstawMaske();
                    UstawDrukFisk();
                    UstawKodyDok();
                    UstawCenySegmentowe();

                    useOnScreenKbd = formSettings.GetGlobalAppSettingValue("UseOnScreenKbd", "N") == "T";
                    useTimer = formSettings.GetGlobalAppSettingValue("UseTimer", "N") == "T";
                }
            }

            frmWyborIndeksu = new F_WyborIndeksu(_tylkoSprzedaz, !useTimer);
            frmWyborIndeksu.ShowPurchisePrice = _showPurchisePrice;

            frmWyborIndeksu.WypelnijDaneStanow();
        }

        private void UstawSQLTimeOut()
        {
            // If the setting does not parse, TryParse sets val to 0 rather than keeping 300, so
            // the timeout becomes 0.
            int val = 300;

            int.TryParse(formSettings.GetGlobalAppSettingValue("SQLTimeOut", "300"), out val);
            CommonInfo.SQLCommandTimeout = val;
        }

        private void UstawInfoMagazyn()
        {
            DataTable dt = new DataTable();
            // The warehouse row is found by the current context number. A missing JK becomes -1, a
            // missing KB becomes 0, and the bank ID comes from the warehouse's default own bank,
            // if there is one.
            CommonInfo.OpenSQLDataTable($"SELECT MG.Nazwa, ISNULL(MG.JK, -1) AS JK, ISNULL(JK.KB, 0) AS KB, MetodaRozchodu, LiczycWStu, BW.ID AS IDBanku  FROM tslMagazyn MG LEFT JOIN tslBankiWlasne BW ON BW.NrMag = MG.Nr_Mag AND BW.Domyslny=1\r\nLEFT JOIN fksJednKalk JK ON JK.JK = MG.JK WHERE MG.Nr_Mag={(Int16)CommonInfo.CurrentIDContext}", out dt);

            string mgName = String.Empty;

            if (dt.Rows.Count > 0)
            {
                mgName = (string)dt.Rows[0]["Nazwa"];
                _JK = (Int16)dt.Rows[0]["JK"];
                _MR = (int)dt.Rows[0]["MetodaRozchodu"];
                _rejKB = (bool)dt.Rows[0]["KB"];
                _LiczycWStu = (bool)dt.Rows[0]["LiczycWStu"];

                //nr rachunku bankowego do przyjęć i wydań
                if (dt.Rows[0]["IDBanku"] != DBNull.Value)
                    DetalParams.IDBanku = Convert.ToInt32(dt.Rows[0]["IDBanku"]);
            }

            // Price checking is enabled only when the current warehouse exists.
            btnSprawdzCeny.Enabled = dt.Rows.Count > 0;
            lblCurrMag.Text = $"Mag: {(Int16)CommonInfo.CurrentIDContext} - {mgName}";
        }

        private void bs_CurrentChanged(object sender, EventArgs e)
        {
            SetKeys();
            LoadDetailData(-1);
            AktualizujKlienta();

            // Item entry is enabled only for a selected receipt that is neither fiscalized nor
            // approved.
            splitCont.Panel2.Enabled = bs.Current != null && ((string)(((DataRowView)bs.Current)["DF"]) != "T" && (bool)(((DataRowView)bs.Current)["Zatw"]) == false);
        }

        private void F_Main_Shown(object sender, EventArgs e)
        {
            StartUpApplication();
            if (_loggedIn)
                ZmianyInfo(false, true);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSprawdzCeny_Click(object sender, EventArgs e)
        {
            frmWyborIndeksu.Show(this);
            while (frmWyborIndeksu.Visible)
                Application.DoEvents();
        }

        private void F_Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void F_Main_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;

            AcceleratorKey keyPressed = new AcceleratorKey(e.KeyData);
            Accelerators action = Accelerators.Unspecified;

            // The key is looked up as an AcceleratorKey but read back with the raw KeyData. Both
            // forms must therefore map to the same entry in accelHash.
            if (Parametry.accelHash.ContainsKey(keyPressed))
            {
                action = (Accelerators)Parametry.accelHash[e.KeyData];

                switch (action)
                {
                    case Accelerators.Search:
                        if (btnNew.Enabled && tbIndeks.Focused)
                            PokazListeWyboru(false);

                        break;
                    case Accelerators.Delete:
                        // Delete acts on the receipt when the receipts grid has focus, and on the
                        // line when the active control of the split panel has focus.
                        if (dgParagony.Focused)
                            UsunParagon();
                        else if (splitCont.ActiveControl.Focused)
                            RemovePos();

                        break;
                    case Accelerators.Insert:
                        AddNewDoc(false);
                        break;
                    case Accelerators.Print:
                        PrintIt();
                        break;
                    case Accelerators.Filter:
                        FilterIt();
                        break;
                    case Accelerators.Exit:
                        Close();
                        break;
                    case Accelerators.InsertDict:
                        if (btnNew.Enabled && tbIndeks.Focused)
                            PokazListeWyboru(false);

                        break;
                }
                e.Handled = true;
                return;
            }
            else if (tbIlosc.Focused && btnNew.Enabled)
            {
                // Alt+C opens the dropdown of the button next to the quantity field or the price
                // field, whichever has focus.
                if (e.KeyCode == Keys.C && e.Modifiers == Keys.Alt)
                {
                    btnCalcIlosc.Select();
                    btnCalcIlosc.ShowDropDownMenu();
                    e.Handled = true;
                    return;
                }
            }
            else if (tbIndeks.Focused && btnNew.Enabled)
            {
                // Ctrl+F2 reopens the picker and keeps its previous filter.
                if (e.KeyCode == Keys.F2 && e.Modifiers == Keys.Control)
                {
                    PokazListeWyboru(true);
                    e.Handled = true;
                    return;
                }
            }
            else if (tbCena.Focused && btnNew.Enabled && btnCeny.Visible)
            {
                if (e.KeyCode == Keys.C && e.Modifiers == Keys.Alt)
                {
                    btnCeny.Select();
                    btnCeny.ShowDropDownMenu();
                    e.Handled = true;
                }
            }

        }

        private void btnUstawienia_Click(object sender, EventArgs e)
        {
            Ustawienia();
        }

        private void mnuUstawienia_ImportCenZPliku_Click(object sender, EventArgs e)
        {
            if (MsgBox.Show("Ta operacja spowoduje wczytanie i zastąpienie bieżącego cennika cenami z pliku XML, kontynuować?", "Uwaga", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            string fldrPath = formSettings.GetGlobalAppSettingValue("XMLImpFldr", Path.GetDirectoryName(Application.ExecutablePath));

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Pliki XML|*.XML";
            ofd.InitialDirectory = fldrPath;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The last folder used is saved only when it changed. The comparison ignores case.
                if (!Path.GetDirectoryName(ofd.FileName).Equals(fldrPath, StringComparison.CurrentCultureIgnoreCase))
                    formSettings.SetGlobalAppSettingValue("XMLImpFldr", Path.GetDirectoryName(ofd.FileName));

                // The chosen file is imported.
                P88Obrot_HelpersClass.ImportCennikaXML(ofd.FileName, DetalParams.walutaDomyslna);
            }
        }

        private void mnuUstawienia_EksportSprzedazy_Click(object sender, EventArgs e)
        {
            using (F_TransmisjaSprzedazy F = new F_TransmisjaSprzedazy())
            {
                F.ShowDialog();
            }
        }

        private void mnuUstawienia_ImportIndeksow_Click(object sender, EventArgs e)
        {
            using (F_ImportIndeksow F = new F_ImportIndeksow())
            {
                F.ShowDialog();
            }
        }

        private void mnuUstawienia_EksportKolektor_Click(object sender, EventArgs e)
        {
            using (var F = new F_KolektorCipherLab(F_KolektorCipherLab.TransDirection.Export))
            {
                string query;
                DataTable dt = new DataTable();

                // In sales-only mode every active item is exported with quantity 1. Otherwise,
                // goods use their summed nonzero stock in the current warehouse, and services
                // (TypKartoteki 2) are appended with quantity 1. In both cases the barcode is used
                // as the code, or the index when the barcode is empty.
                if (_tylkoSprzedaz)
                {
                    query = $@"SELECT ISNULL(NULLIF(KO.KodKreskowy,''), KO.Indeks) AS Kod, KO.Nazwa, TAB.CenaZbytuBrutto, 1 AS Ilosc FROM tblKartOp KO
                          OUTER APPLY (select TOP 1 CenaZbytuBrutto FROM tblCennik CE WHERE CE.WK=KO.WK AND CE.Indeks = KO.Indeks AND Typ='Centralny' AND WazneOD<='{DateTime.Now.Date.ToString("yyyyMMdd")}' AND ISNULL(WazneDo,'{DateTime.Now.Date.ToString("yyyyMMdd")}')>='{DateTime.Now.Date.ToString("yyyyMMdd")}' AND Waluta IS NULL ORDER BY WazneOd DESC) TAB
                          WHERE KO.Wycofany = 0 ORDER BY KO.Nazwa";
                }
                else
                {
                    query = $@"SELECT ISNULL(NULLIF(KO.KodKreskowy,''), KO.Indeks) AS Kod, KO.Nazwa, TAB.CenaZbytuBrutto, SUM(DS.Stan) AS Stan FROM tblDokMagSzcz DS
                                        INNER JOIN tblDokMag DM ON DM.ID = DS.ID_DokMag
                                        INNER JOIN tblKartOp KO ON KO.WK = DS.WK AND KO.Indeks=DS.Indeks
                                        OUTER APPLY (select TOP 1 CenaZbytuBrutto FROM tblCennik CE WHERE CE.WK=KO.WK AND CE.Indeks = KO.Indeks AND Typ='Centralny' AND WazneOD<='{DateTime.Now.Date.ToString("yyyyMMdd")}' AND ISNULL(WazneDo,'{DateTime.Now.Date.ToString("yyyyMMdd")}')>='{DateTime.Now.Date.ToString("yyyyMMdd")}' AND Waluta IS NULL ORDER BY WazneOd DESC) TAB
                                        WHERE DM.Nr_Mag={(Int16)CommonInfo.CurrentIDContext} AND DS.ID_Dostawy IS NULL AND DS.Stan<>0
                                        GROUP BY KO.WK, KO.Indeks, KO.KodKreskowy, KO.Nazwa, KO.Opis, KO.JM, KO.Nr_Katalog, KO.Szerokosc, KO.Dlugosc, KO.Wysokosc, KO.VAT, TAB.CenaZbytuBrutto
                                        UNION ALL
                                        SELECT ISNULL(NULLIF(KO.KodKreskowy,''), KO.Indeks) AS Kod, KO.Nazwa, TAB.CenaZbytuBrutto, 1 AS Stan FROM tblKartOp KO
                                        INNER JOIN tslKartMag KM ON KM.WK=KO.WK 
                                        OUTER APPLY (select CenaZbytuBrutto FROM tblCennik CE WHERE CE.WK=KO.WK AND CE.Indeks = KO.Indeks AND Typ='Centralny' AND WazneOD<='{DateTime.Now.Date.ToString("yyyyMMdd")}' AND ISNULL(WazneDo,'{DateTime.Now.Date.ToString("yyyyMMdd")}')>='{DateTime.Now.Date.ToString("yyyyMMdd")}') TAB
                                        WHERE KM.TypKartoteki=2 AND KO.Wycofany = 0 
                                        ORDER BY KO.Nazwa";
                }

                CommonInfo.OpenSQLDataTable(query, out dt);

                F.CollectorData = dt;
                F.ShowDialog();
            }
        }

        private void lblCurrentConnection_DoubleClick(object sender, EventArgs e)
        {
            StartUpApplication();
        }

        private void mnuUstawienia_ZmianyWProgramie_Click(object sender, EventArgs e)
        {
            ZmianyInfo(true, false);
        }

        private void mnuUstawienia_Pomoc_Click(object sender, EventArgs e)
        {
            HelpWindow("");
        }
    }
}
