/*
 * Handles the detail-entry panel of the sales document form: importing positions from a collector
 * buffer, reading a scale, quantity helpers, index lookup, a price context menu, toggling fiscal
 * status and validating fields. The buffer import makes two passes over the rows chosen in the
 * buffer dialog. The first pass checks each row and marks failing rows with Skip; the second adds
 * the remaining rows to the warehouse document (unless _tylkoSprzedaz) and to the sales document,
 * then deletes the buffer record. Each validation handler sets its error on errorProv in
 * Validating and clears it in Validated. SQL is built with string.Format, and text values go
 * through SqlText first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Management;
using System.Media;
using System.Windows.Forms;

namespace ZalneVo
{
    public partial class F_Main : Form
    {
        /// <summary>
        /// Imports positions from a collector buffer into the document under bs.Current. A linked
        /// warehouse document is required unless _tylkoSprzedaz is set. Nothing happens while
        /// splitCont.Panel2 is disabled. A document already printed or mailed needs the user's
        /// confirmation first.
        /// </summary>
        private void btnImportBufor_Click(object sender, EventArgs e)
        {
            // jeśli przypadku lokalizacji aktualizujemy dokument magazynowy i sprzedaża
            // jeśli w przypadku kasy to tylko obraz sprzedaży

            int currIDDokMag = ((DataRowView)bs.Current)["ID_DokMag"] == DBNull.Value ? -1 : (int)((DataRowView)bs.Current)["ID_DokMag"];

            // i dokument magazynowy
            if (!_tylkoSprzedaz && (currIDDokMag == -1))
            {
                // ID_DokMag is DBNull here and was mapped to -1. The warehouse add in the second
                // pass needs that id, so the import stops before any dialog opens.
                gnMsgBox.MsgBox.Show("Bieżący dokument nie jest połączony z dokumentem magazynowym");
                return;
            }

            // Reused for the index lookup of each row in the check pass, and replaced with a new
            // table each time.
            DataTable dt = new DataTable();
            // Hold the price and discount fetched for one row before they are written back into
            // that row.
            decimal cenaZBuforaTemp = 0m;
            decimal upustZBuforaTemp = 0m;

            // jeśli drukowany nie robimy tego
            if (splitCont.Panel2.Enabled)
            {
                // Druk and WysMail are cast straight to bool, so the columns must be non-null bit
                // values.
                if (((bool)((DataRowView)bs.Current)["WysMail"]) || ((bool)((DataRowView)bs.Current)["Druk"]))
                {
                    if (gnMsgBox.MsgBox.Show("Dokument był już drukowany lub wysłany mailem, czy na pewno importować z kolektora?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }

                    // Writes a trace row with module, login, host and the document's ID, number
                    // and issue date. It is written as soon as the user confirms, even if the
                    // buffer dialog is then cancelled.
                    lanroVio.CommonInfo.ExecuteNonQuerySQL(String.Format("INSERT INTO toolTraceChanges (NazwaMod, NazwaTabeli, Login, DataOperacji, Przyczyna, Komunikat, Host) VALUES ('{0}', 'tblDokSprz', '{1}', GETDATE(), 'usunięcie faktury po wydruku', '{2}', HOST_NAME())", SqlText(lanroVio.CommonInfo.ModuleName), SqlText(lanroVio.CommonInfo.LoginName), SqlText(String.Format("Dokument ID={0} nr: {1} z dnia {2:dd-MM-yyyy}", (int)((DataRowView)bs.Current)["ID"], (string)((DataRowView)bs.Current)["NrDokum"], (DateTime)((DataRowView)bs.Current)["DataWystawienia"]))));
                }


                // The dialog takes the current context id as a short. After OK it exposes
                // DetailTable with the chosen buffer rows, and CurrIDDokMagBuf, the buffer record
                // deleted after the add pass.
                using (RENRONEX_Obrot.F_DokMagSzcz_Add_ZBuf dlgDodajIzBufora = new RENRONEX_Obrot.F_DokMagSzcz_Add_ZBuf((short)lanroVio.CommonInfo.CurrentIDContext))
                {
                    // Cancelling the dialog ends the import with nothing added and no log window
                    // shown.
                    if (dlgDodajIzBufora.ShowDialog() == DialogResult.OK)
                    {
                        //Pobierz tabelę
                        DataTable dtFromBuffer = dlgDodajIzBufora.DetailTable;

                        // dodaj kolumnę z upustem
                        dtFromBuffer.Columns.Add(new DataColumn("Upust", typeof(decimal)));
                        // kolumna wskazuje czy pozycja nie jest dodawana
                        dtFromBuffer.Columns.Add(new DataColumn("Skip", typeof(bool)));
                        
                        // import podzielony na dwie części pierwsza sprawdza czy wszystko jest w porządku a druga dodaje w pocie
                        TorsaTec.F_LogWindow logFrm = new TorsaTec.F_LogWindow();
                        // The progress bar of the check pass spans all buffer rows, one step per
                        // row index.
                        logFrm.SetTitle("Import z bufora");
                        logFrm.ProgressBarMaxValue(dtFromBuffer.Rows.Count);
                        logFrm.Show();

                        // posToAdd counts rows passing every check. sumErrors first counts failing
                        // rows, then is reset to count failed adds.
                        bool logErrorFlag = false;
                        int posToAdd = 0;
                        int sumErrors = 0;

                        // Check pass. For each row the checks run in order: quantity, index
                        // lookup, stock, then price. The first failure sets logErrorFlag, and
                        // every later check for that row is skipped.
                        for (int i = 0; i < dtFromBuffer.Rows.Count; i++)
                        {
                            logErrorFlag = false;
                            logErrorFlag = false;
                            logFrm.AddLogPos(i, "Sprawdzam indeks: " + (string)dtFromBuffer.Rows[i]["Indeks"]);

                            // Zero or negative quantities are rejected, shown with three decimals
                            // in the log.
                            if (((decimal)dtFromBuffer.Rows[i]["Ilosc"] <= 0m) && !logErrorFlag)
                            {
                                logFrm.PosStateError(String.Format("Błedna ilość: {0:N3}", (decimal)dtFromBuffer.Rows[i]["Ilosc"]));
                                logErrorFlag = true;
                            }

                            //sprawdź indeks
                            if (!logErrorFlag)
                            {
                                dt = new DataTable();
                                // The index must exist in tblKartOp with a matching WK in
                                // tslKartMag. No rows means unknown, so dt.Rows[0] below is only
                                // read after a hit.
                                lanroVio.CommonInfo.OpenSQLDataTable(String.Format("SELECT KO.WK, KO.Indeks, KO.VAT, TypKartoteki FROM tblKartOp KO INNER JOIN tslKartMag KM ON KM.WK=KO.Wk WHERE KO.WK={0} AND KO.Indeks='{1}' ", (Int16)dtFromBuffer.Rows[i]["WK"], SqlText(dtFromBuffer.Rows[i]["Indeks"])), out dt);
                                if (dt.Rows.Count == 0)
                                {
                                    logErrorFlag = true;
                                    logFrm.PosStateError("Nie znaleziono w bazie");
                                }

                                // jeśli nie lokalizacja sprawdź czy jest towar
                                if (!logErrorFlag && !_tylkoSprzedaz && (Convert.ToInt16(dt.Rows[0]["TypKartoteki"]) != 2))
                                {
                                    // Stock is checked only outside sales-only mode and for
                                    // TypKartoteki other than 2. The current stock in this context
                                    // must cover the quantity: stock 5 against quantity 7 fails
                                    // with "Za mały stan".
                                    if (TorsaTec.P88Obrot_HelpersClass.BiezacyStanIndeksu((short)lanroVio.CommonInfo.CurrentIDContext, (Int16)dt.Rows[0]["WK"], (string)dt.Rows[0]["Indeks"]) < (decimal)dtFromBuffer.Rows[i]["Ilosc"])
                                    {
                                        logErrorFlag = true;
                                        logFrm.PosStateError("Za mały stan");
                                    }
                                }
                            }

                            // sprawdź cenę 
                            if (!logErrorFlag)
                            {
                                // cena i upust
                                cenaZBuforaTemp = 0m;
                                upustZBuforaTemp = 0m;

                                // The buffer's own price is replaced by the current selling price
                                // for the payer (IDPlatnika), issue date and VAT rate. The payer's
                                // discount comes from BiezacyUpust. Both are written into the row
                                // because the add pass reads them from there.
                                cenaZBuforaTemp = TorsaTec.P88Obrot_HelpersClass.BiezacaCenaZbytu(Convert.ToInt16(lanroVio.CommonInfo.CurrentIDContext), (Int16)dtFromBuffer.Rows[i]["WK"], (string)dtFromBuffer.Rows[i]["Indeks"], (int)((DataRowView)bs.Current)["IDPlatnika"], (DateTime)((DataRowView)bs.Current)["DataWystawienia"], string.Empty, (string)dtFromBuffer.Rows[i]["VAT"]);
                                upustZBuforaTemp = TorsaTec.P88Obrot_HelpersClass.BiezacyUpust((short)dtFromBuffer.Rows[i]["WK"], (string)dtFromBuffer.Rows[i]["Indeks"], (int)((DataRowView)bs.Current)["IDPlatnika"]);
                                dtFromBuffer.Rows[i].BeginEdit();
                                dtFromBuffer.Rows[i]["Cena"] = cenaZBuforaTemp;
                                dtFromBuffer.Rows[i]["Upust"] = upustZBuforaTemp;
                                dtFromBuffer.Rows[i].EndEdit();

                                // A looked-up price of zero or less means there is no valid price
                                // for this payer, and the row fails.
                                if ((decimal)dtFromBuffer.Rows[i]["Cena"] <= 0m)
                                {
                                    logFrm.PosStateError("Brak ceny");
                                    logErrorFlag = true;
                                }
                            }

                            // Passing rows keep Skip as DBNull, which is exactly what the add pass
                            // tests. Failing rows get Skip = true.
                            if (!logErrorFlag)
                            {
                                logFrm.PosStateOK();
                                posToAdd++;
                            }
                            else
                            {
                                dtFromBuffer.Rows[i].BeginEdit();
                                dtFromBuffer.Rows[i]["Skip"] = true;
                                dtFromBuffer.Rows[i].EndEdit();
                                sumErrors++;
                            }
                        }
                        // If every row failed, the import is refused. If only some failed, the
                        // user decides: 10 rows with 3 errors asks about "(3)" errors and 7 valid
                        // rows, and answering No zeroes posToAdd so the add pass is skipped.
                        if (sumErrors > 0)
                        {
                            if (posToAdd == 0)
                            {
                                gnMsgBox.MsgBox.Show("Wystąpiły błęd w transmisji, import niemożliwy", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            }
                            else
                            {
                                if (gnMsgBox.MsgBox.Show(String.Format("Wystąpiły błędy ({0}), ale poprawnych jest {1}, czy przeprowadzić import?", sumErrors, posToAdd), "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    posToAdd = 0;
                                }
                            }
                        }
                        // Add pass over the rows not marked Skip, with the log cleared and the
                        // progress bar sized to posToAdd. After the loop the buffer record
                        // CurrIDDokMagBuf is deleted, even if some individual adds failed.
                        if (posToAdd > 0)
                        {
                            int logIndex = 0;
                            string posAddReason = string.Empty;
                            logFrm.ClearLog();
                            logFrm.ProgressBarMaxValue(posToAdd);
                            // From here sumErrors counts only failed adds, which decides whether
                            // the log window stays open.
                            sumErrors = 0;
                            int idPoz = -1;

                            for (int i = 0; i < dtFromBuffer.Rows.Count; i++)
                            {
                                // A Skip value of DBNull marks a row that passed every check.
                                if (dtFromBuffer.Rows[i]["Skip"] == DBNull.Value)
                                {
                                    logFrm.AddLogPos(logIndex, string.Format("Dodaję: {0} - {1}", (Int16)dtFromBuffer.Rows[i]["WK"], (string)dtFromBuffer.Rows[i]["Indeks"]));

                                    posAddReason = string.Empty;
                                    // jeśli nie tylko sprzedaż jednak dodaj na stan
                                    if (!_tylkoSprzedaz)
                                    {
                                        // Outside sales-only mode the row first goes onto the
                                        // warehouse document, with quantity passed twice. If
                                        // _kodSprz_OdBrutto is set the price goes as stored;
                                        // otherwise a net price is derived from it and the VAT
                                        // rate. A non-empty return string is the error text.
                                        posAddReason = TorsaTec.P88Obrot_HelpersClass.DodajPozycjeSzczegolowDokumentu(currIDDokMag, null, (Int16)dtFromBuffer.Rows[i]["WK"], (string)dtFromBuffer.Rows[i]["Indeks"], (decimal)dtFromBuffer.Rows[i]["Ilosc"], string.Empty, (decimal)dtFromBuffer.Rows[i]["Ilosc"], (_kodSprz_OdBrutto ? (decimal)dtFromBuffer.Rows[i]["Cena"] : lanroVio.CommonInfo.CalculateNetValue((decimal)dtFromBuffer.Rows[i]["Cena"], (string)dtFromBuffer.Rows[i]["VAT"])), 0, (decimal)dtFromBuffer.Rows[i]["Upust"], (string)dtFromBuffer.Rows[i]["VAT"], string.Empty, null, string.Empty, string.Empty, string.Empty, out idPoz);

                                        // jeśli dodanie poszło nie tak dodaj błąd
                                        if (posAddReason != string.Empty)
                                        {
                                            sumErrors++;
                                            logFrm.PosStateError(posAddReason);
                                        }
                                    }

                                    // The sales position is created only if the warehouse step
                                    // succeeded or was not needed. It uses the context,
                                    // _domyslnyKlient, today's date, the document ID, and the
                                    // row's WK, index, quantity, price, discount and VAT.
                                    if (posAddReason == string.Empty)
                                    {
                                        posAddReason = TorsaTec.P88Obrot_HelpersClass.TworzPozycjeFaktury((short)lanroVio.CommonInfo.CurrentIDContext,
                                                                                                            _domyslnyKlient, DateTime.Now.Date,
                                                                                                            string.Empty, true, (int)((DataRowView)bs.Current)["ID"], 0,
                                                                                                            (Int16)dtFromBuffer.Rows[i]["WK"], (string)dtFromBuffer.Rows[i]["Indeks"],
                                                                                                            string.Empty, string.Empty,
                                                                                                            (decimal)dtFromBuffer.Rows[i]["Ilosc"],
                                                                                                            (decimal)dtFromBuffer.Rows[i]["Cena"], (decimal)dtFromBuffer.Rows[i]["Upust"],
                                                                                                            (string)dtFromBuffer.Rows[i]["VAT"],
                                                                                                            0m, 0m, 0m, string.Empty, -1, "");
                                        // jeśli dodanie poszło nie tak dodaj błąd
                                        if (posAddReason != string.Empty)
                                        {
                                            sumErrors++;
                                            logFrm.PosStateError(posAddReason);
                                        }
                                    }

                                    // OK is logged only when both steps returned an empty string.
                                    if (posAddReason == string.Empty)
                                    {
                                        logFrm.PosStateOK();
                                    }


                                    // logIndex advances only for rows actually processed, so it
                                    // stays within the posToAdd progress range.
                                    logIndex++;
                                }
                            }

                            // usuń pozycję z bufora
                            lanroVio.CommonInfo.ExecuteNonQuerySQL(String.Format("DELETE FROM tblDokMagBuf WHERE ID={0}", dlgDodajIzBufora.CurrIDDokMagBuf));
                        }

                        // With errors the log stays open for reading. This includes first-pass
                        // errors when the user declined, because sumErrors was not reset then.
                        // Otherwise the log is closed.
                        if (sumErrors > 0)
                        {
                            logFrm.PosEndProcess();
                        }
                        else
                        {
                            logFrm.Close();
                        }

                        // niech czy faktycznie się coś dodało czy nie przeladuj wartości
                        LoadDetailData(-1);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a weight into tbIlosc only when the button's Tag converts to true. If the port is
        /// not open, nothing happens. A missing answer to ENQ or an invalid weight state plays the
        /// asterisk sound instead.
        /// </summary>
        private void btnGetWeight_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(btnGetWeight.Tag))
            {
                // Placeholder only; it is replaced by the value from GetWeight before any use.
                lanroVio.DibalAP1.WeightInfo weight = new lanroVio.DibalAP1.WeightInfo();
                // With _precyzja 3 this builds "{0:N3}", so a weight of 1.25 is shown with three
                // decimals.
                string formatPrecyzji = "{0:N" + _precyzja.ToString() + "}";

                // The scale object is created once, from the global ScalePort setting, and kept in
                // dibal for later clicks.
                if (dibal == null)
                {
                    dibal = new lanroVio.DibalAP1(formSettings.GetGlobalAppSettingValue("ScalePort", String.Empty));
                }

                if (dibal.ComPortOpened)
                {
                    // The scale must acknowledge ENQ before GetWeight is called.
                    if (dibal.SendENQ())
                    {
                        weight = dibal.GetWeight();
                        if (weight.state)
                        {
                            tbIlosc.Text = String.Format(formatPrecyzji, weight.weight);
                        }
                        else
                        {
                            SystemSounds.Asterisk.Play();
                        }
                    }
                    else
                    {
                        SystemSounds.Asterisk.Play();
                    }
                }
            }
        }

        /// <summary>
        /// Fills tbIlosc from the calculator dialog and returns focus to the field.
        /// </summary>
        private void cmsCalc_Kalkulator_Click(object sender, EventArgs e)
        {
            using (lanroVio.F_Calculator calculator = new lanroVio.F_Calculator())
            {
                string formatPrecyzji = "N" + _precyzja.ToString();
                if (calculator.ShowDialog() == DialogResult.OK)
                {
                    // The result is rounded to 3 decimals, then formatted with _precyzja. With
                    // _precyzja 0, 2.3456 becomes 2.346 and shows as "2".
                    tbIlosc.Text = Math.Round(calculator.CalcResult(), 3).ToString(formatPrecyzji);
                    tbIlosc.Focus();
                }
            }
        }

        /// <summary>
        /// Computes a quantity from packaging, and only once an index is typed and a WK is selected
        /// (_wkWybrane other than -1).
        /// </summary>
        private void cmsCalc_Opakowania_Click(object sender, EventArgs e)
        {
            if ((tbIndeks.TextLength > 0) && (_wkWybrane != -1))
            {
                using (TorsaTec.F_Indeks_WyliczIlosc dlgWyliczIlosc = new TorsaTec.F_Indeks_WyliczIlosc(_wkWybrane, tbIndeks.Text))
                {
                    string formatPrecyzji = "N" + _precyzja.ToString();

                    dlgWyliczIlosc.StartPosition = FormStartPosition.CenterScreen;
                    if (dlgWyliczIlosc.ShowDialog() == DialogResult.OK)
                    {
                        // Same rounding and formatting as the calculator: 3 decimals, then
                        // _precyzja.
                        tbIlosc.Text = Math.Round(dlgWyliczIlosc.CalcResult, 3).ToString(formatPrecyzji);
                        tbIlosc.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the selection list with false as its argument.
        /// </summary>
        private void btnIndeksZnajdz_Click(object sender, EventArgs e)
        {
            PokazListeWyboru(false);
        }

        private void tbIndeks_Enter(object sender, EventArgs e)
        {
            // Stores the index text held when the field gains focus in poprzedniIndeks.
            poprzedniIndeks = tbIndeks.Text;
        }

        private void tbIndeks_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens the on-screen keyboard for the field. The flag is false here and true for the
            // price and quantity fields.
            PokazKlawiature(tbIndeks, false);
        }

        private void tbCena_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            PokazKlawiature(tbCena, true);
        }

        private void tbIlosc_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            PokazKlawiature(tbIlosc, true);
        }

        #region ceny menu
        /// <summary>
        /// Builds the price menu from tblCennik for the selected WK and index. Typ 0 is the central
        /// price; Typ 1 is the price for the market segment _segmentRynku. A row counts when it is
        /// valid today (WazneOd up to today, WazneDo null or not before today) and its currency is
        /// the default or null.
        /// </summary>
        private void cmsCeny_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DataTable dtCeny = new DataTable();
            decimal cenaDostawy = 0m;

            string sql = @"select 0 AS Typ, CenaZbytuBrutto, CenaZbytuNetto from tblCennik where Typ='Centralny' AND WK={0} and Indeks='{1}' and WazneOd<='{2}' AND ISNULL(WazneDo,'{2}')>='{2}' AND ISNULL(Waluta,'{3}')='{3}'
UNION ALL
select 1 AS Typ, CenaZbytuBrutto, CenaZbytuNetto from tblCennik where Typ='Segment rynkowy' AND SymbolRynku='{4}' AND WK={0} and Indeks='{1}' and WazneOd<='{2}' AND ISNULL(WazneDo,'{2}')>='{2}' AND ISNULL(Waluta,'{3}')='{3}'";

            // Today is passed as yyyyMMdd, and text values go through SqlText.
            lanroVio.CommonInfo.OpenSQLDataTable(string.Format(sql, _wkWybrane, SqlText(tbIndeks.Text), DateTime.Now.Date.ToString("yyyyMMdd"), SqlText(DetalParams.walutaDomyslna), SqlText(_segmentRynku)), out dtCeny);

            if (!_tylkoSprzedaz)
            {
                // The delivery price is needed only for margin or markup, which are not shown in
                // sales-only mode. _MR == 2 is passed as the last flag.
                cenaDostawy = TorsaTec.P88Obrot_HelpersClass.BiezacaCenaDostawy((short)lanroVio.CommonInfo.CurrentIDContext, _wkWybrane, tbIndeks.Text, _MR == 2);
            }

            // Defaults are set first: central 0.00 with the segment item hidden. This way a lone
            // segment row still leaves a defined central entry.
            if (dtCeny.Rows.Count > 0)
            {
                cmsCeny_Segment.Visible = false;
                cmsCeny_Centralna.Tag = 0m;
                cmsCeny_Centralna.Text = "CE: " + 0.ToString("N2");

                // Each row is routed by its Typ, not its position, so one or two rows fill the
                // items whatever order the UNION returns.
                if (Convert.ToInt16(dtCeny.Rows[0]["Typ"]) == 0)
                {
                    // The menu text and Tag carry the gross price, while margin and markup are
                    // computed from the net price.
                    cmsCeny_Centralna.Tag = Convert.ToDecimal(dtCeny.Rows[0]["CenaZbytuBrutto"]);
                    cmsCeny_Centralna.Text = "CE: " + ((decimal)cmsCeny_Centralna.Tag).ToString("N2");
                    if (!_tylkoSprzedaz)
                    {
                        // _LiczycWStu chooses margin (CalculateProfit) over markup
                        // (CalculateSpread), both measured against the delivery price.
                        if (_LiczycWStu)
                        {
                            cmsCeny_Centralna.Text += " Marża: " + lanroVio.CommonInfo.CalculateProfit(cenaDostawy, Convert.ToDecimal(dtCeny.Rows[0]["CenaZbytuNetto"])).ToString("N2");
                        }
                        else
                        {
                            cmsCeny_Centralna.Text += " Narzut: " + lanroVio.CommonInfo.CalculateSpread(cenaDostawy, Convert.ToDecimal(dtCeny.Rows[0]["CenaZbytuNetto"])).ToString("N2");

                        }
                    }
                }
                else
                {
                    cmsCeny_Segment.Visible = true;
                    cmsCeny_Segment.Tag = Convert.ToDecimal(dtCeny.Rows[0]["CenaZbytuBrutto"]);
                    cmsCeny_Segment.Text = "SR: " + ((decimal)cmsCeny_Segment.Tag).ToString("N2");

                    if (!_tylkoSprzedaz)
                    {
                        if (_LiczycWStu)
                        {
                            cmsCeny_Segment.Text += " Marża: " + lanroVio.CommonInfo.CalculateProfit(cenaDostawy, Convert.ToDecimal(dtCeny.Rows[0]["CenaZbytuNetto"])).ToString("N2");
                        }
                        else
                        {
                            cmsCeny_Segment.Text += " Narzut: " + lanroVio.CommonInfo.CalculateSpread(cenaDostawy, Convert.ToDecimal(dtCeny.Rows[0]["CenaZbytuNetto"])).ToString("N2");
                        }
                    }
                }

                // A second row, when present, fills whichever item its Typ names.
                if (dtCeny.Rows.Count > 1)
                {
                    if (Convert.ToInt16(dtCeny.Rows[1]["Typ"]) == 0)
                    {
                        cmsCeny_Centralna.Tag = Convert.ToDecimal(dtCeny.Rows[1]["CenaZbytuBrutto"]);
                        cmsCeny_Centralna.Text = "CE: " + ((decimal)cmsCeny_Centralna.Tag).ToString("N2");
                        if (!_tylkoSprzedaz)
                        {
                            if (_LiczycWStu)
                            {
                                cmsCeny_Centralna.Text += " Marża: " + lanroVio.CommonInfo.CalculateProfit(cenaDostawy, Convert.ToDecimal(dtCeny.Rows[1]["CenaZbytuNetto"])).ToString("N2");
                            }
                            else
                            {
                                cmsCeny_Centralna.Text += " Narzut: " + lanroVio.CommonInfo.CalculateSpread(cenaDostawy, Convert.ToDecimal(dtCeny.Rows[1]["CenaZbytuNetto"])).ToString("N2");

                            }
                        }
                    }
                    else
                    {
                        cmsCeny_Segment.Visible = true;
                        cmsCeny_Segment.Tag = Convert.ToDecimal(dtCeny.Rows[1]["CenaZbytuBrutto"]);
                        cmsCeny_Segment.Text = "SR: " + ((decimal)cmsCeny_Segment.Tag).ToString("N2");

                        if (!_tylkoSprzedaz)
                        {
                            if (_LiczycWStu)
                            {
                                cmsCeny_Segment.Text += " Marża: " + lanroVio.CommonInfo.CalculateProfit(cenaDostawy, Convert.ToDecimal(dtCeny.Rows[1]["CenaZbytuNetto"])).ToString("N2");
                            }
                            else
                            {
                                cmsCeny_Segment.Text += " Narzut: " + lanroVio.CommonInfo.CalculateSpread(cenaDostawy, Convert.ToDecimal(dtCeny.Rows[1]["CenaZbytuNetto"])).ToString("N2");
                            }
                        }
                    }
                }
            }
            else
            {
                // With no price rows the Tag holds a double zero. The click handler converts the
                // Tag with Convert.ToDecimal, which accepts it.
                cmsCeny_Centralna.Tag = 0.0d;
                cmsCeny_Centralna.Text = "CE: " + 0.ToString("N2");
                cmsCeny_Segment.Visible = false;
            }
        }

        /// <summary>
        /// Copies the central gross price into tbCena with two decimals. It then recomputes
        /// tbCenaPoUp from that price and the current tbUpust.
        /// </summary>
        private void cmsCeny_Centralna_Click(object sender, EventArgs e)
        {
            tbCena.Text = Convert.ToDecimal(cmsCeny_Centralna.Tag).ToString("N2");
            tbCenaPoUp.Text = lanroVio.CommonInfo.CalculateValueAfterDiscount(tbCena.TextAsDecimal(), tbUpust.TextAsDecimal()).ToString("N2");
        }

        private void cmsCeny_Segment_Click(object sender, EventArgs e)
        {
            // Same as the central item, but uses the segment price.
            tbCena.Text = Convert.ToDecimal(cmsCeny_Segment.Tag).ToString("N2");
            tbCenaPoUp.Text = lanroVio.CommonInfo.CalculateValueAfterDiscount(tbCena.TextAsDecimal(), tbUpust.TextAsDecimal()).ToString("N2");
        }
        #endregion

        #region

        private void F_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mono validates every field on WM_CLOSE whatever AutoValidate says (see WndProc): a field that fails does not stop the closing.
            e.Cancel = false;
            // LogInOutCashier(true) runs on every close.
            LogInOutCashier(true);
        }

        /// <summary>
        /// Double-clicking the DF cell toggles a receipt's fiscal status, only when a fiscal
        /// printer is in use and the row index is not negative (header clicks give -1). DF "T"
        /// clears DataFisk; any other value sets DataFisk to DataWystawienia. Each confirmed change
        /// reloads the data and writes a trace entry.
        /// </summary>
        private void dgParagony_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            string sql = @"INSERT INTO toolTraceChanges (NazwaMod, NazwaTabeli, Login, DataOperacji, Przyczyna, Komunikat, Host) VALUES ('{0}', 'tblDokSprz', '{1}', GETDATE(), 'zmiana statusu fiskalizacji', '{2}', HOST_NAME())";

            if (e.RowIndex >= 0 && e.ColumnIndex == dgcpDF.Index && GalvaRa.FiscalParams.UseFiscalPrinter)
            {
                DataRowView drv = (DataRowView)dgParagony.Rows[e.RowIndex].DataBoundItem;
                if (drv != null)
                {
                    // Read before the reload, so the same ID drives the update, the LoadData call
                    // and the trace text.
                    Int32 index = (Int32)drv["ID"];

                    if (Convert.ToString(drv["DF"]) == "T")
                    {
                        if (gnMsgBox.MsgBox.Show("Czy chcesz zminenić status dokumentu z fiskalnego na niefiskalny\nUżywaj tylko, gdy paragon się nie ufiskalnił", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            lanroVio.CommonInfo.ExecuteNonQuerySQL(string.Format("UPDATE tblDokSprz SET DataFisk=NULL WHERE ID={0}", index));
                            LoadData(index, false);
                            lanroVio.CommonInfo.ExecuteNonQuerySQL(string.Format(sql, SqlText(lanroVio.CommonInfo.ModuleName), SqlText(lanroVio.CommonInfo.LoginName), SqlText(String.Format("Dokument ID={0} nr: {1} z dnia {2:dd-MM-yyyy}", index, (string)drv["NrDokum"], (DateTime)drv["DataWystawienia"]))));
                        }
                    }
                    else
                    {
                        if (gnMsgBox.MsgBox.Show("Czy chcesz zminenić status dokumentu z niefiskalnego na fiskalny\nUżywaj tylko, gdy paragon się ufiskalnił a program tego nie zaznaczył", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            lanroVio.CommonInfo.ExecuteNonQuerySQL(string.Format("UPDATE tblDokSprz SET DataFisk=DataWystawienia WHERE ID={0}", index));
                            LoadData(index, false);
                            lanroVio.CommonInfo.ExecuteNonQuerySQL(string.Format(sql, SqlText(lanroVio.CommonInfo.ModuleName), SqlText(lanroVio.CommonInfo.LoginName), SqlText(String.Format("Dokument ID={0} nr: {1} z dnia {2:dd-MM-yyyy}", index, (string)drv["NrDokum"], (DateTime)drv["DataWystawienia"]))));
                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Skipped while the index is empty. Otherwise the quantity is first trimmed to _precyzja
        /// decimals with a message: with _precyzja 2, 1.234 becomes 1.23. Then its range is
        /// checked.
        /// </summary>
        private void tbIlosc_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (tbIndeks.Text == string.Empty)
            {
                return;
            }

            if (tbIlosc.TextAsDecimal() != Math.Round(tbIlosc.TextAsDecimal(), _precyzja))
            {
                string format = "N" + _precyzja.ToString();
                gnMsgBox.MsgBox.Show("Skorygowano ilość uwzględniając precyzję", "Uwaga!");
                tbIlosc.Text = Math.Round(tbIlosc.TextAsDecimal(), _precyzja).ToString(format);
            }

            // In sales-only mode or for a service item (_wkUslugi) the only rule is a positive
            // quantity.
            if (_tylkoSprzedaz || _wkUslugi)
            {
                e.Cancel = (tbIlosc.TextAsDecimal() <= 0m);
            }
            else
            {
                // Otherwise the quantity must also not exceed the limit held in tbIlosc.Tag: with
                // Tag 5, entering 6 cancels.
                e.Cancel = ((tbIlosc.TextAsDecimal() > Convert.ToDecimal(tbIlosc.Tag)) || (tbIlosc.TextAsDecimal() <= 0m));
            }

            if (e.Cancel)
            {
                // The message depends only on _tylkoSprzedaz, so a service item outside sales-only
                // mode gets the "too large" wording.
                if (_tylkoSprzedaz)
                {
                    errorProv.SetError(tbIlosc, "Nieprawidłowa ilość");
                }
                else
                {
                    errorProv.SetError(tbIlosc, "Zbyt duża lub błędna ilość");
                }
            }
        }

        private void tbIlosc_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(tbIlosc, string.Empty);
        }

        /// <summary>
        /// Skipped while the detail panel is disabled. The only bound checked is above 99: 99
        /// passes and 99.5 is rejected.
        /// </summary>
        private void tbUpust_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!splitCont.Panel2.Enabled)
            {
                return;
            }

            e.Cancel = tbUpust.TextAsDecimal() > 99m;

            if (e.Cancel)
            {
                errorProv.SetError(tbUpust, "Błędny upust");
            }
        }

        private void tbUpust_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(tbUpust, string.Empty);
        }

        /// <summary>
        /// Skipped while the detail panel is disabled. A false result from SprawdzIndeks cancels
        /// focus change and marks the field.
        /// </summary>
        private void tbIndeks_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!splitCont.Panel2.Enabled)
            {
                return;
            }

            e.Cancel = !SprawdzIndeks();

            if (e.Cancel)
            {
                errorProv.SetError(tbIndeks, "Sprawdź wpisany indeks");
            }
        }

        private void tbIndeks_Validated(object sender, System.EventArgs e)
        {
            errorProv.SetError(tbIndeks, string.Empty);
        }
        #endregion

        /// <summary>
        /// Converts any value to text with Convert.ToString, so null gives an empty string. It then
        /// doubles single quotes so the value fits inside a '...' SQL literal: a'b becomes a''b.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Disposes the designer's components container only when disposing is true, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
