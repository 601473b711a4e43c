/*
 * Event handlers for the main sales-document window: the remote-help menu items, the filters, the
 * toolbar buttons and the price fields. Most handlers pass straight on to other methods of the
 * form, such as LoadData, AddNewDoc, PrintIt or RemovePos. The longer handlers work on the
 * document selected in the binding source bs. They build a correction invoice from it, with its
 * lines and, when stock is kept, a correcting stock document. They also change its client, apply
 * one discount to all its lines, or import lines from a barcode collector after checking each one.
 * The fields _tylkoSprzedaz, _kodKor and _kodSprz_OdBrutto decide whether stock documents are
 * touched and how their prices are passed, and F_LogWindow shows per-line progress.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using GalvaRa;
using gnCommonControls;
using gnMsgBox;
using GN_OKP;
using lanroVio;
using TorsaTec;

namespace ZalneVo
{
    public partial class F_Main : Form
    {
        #region Event Handlers
        /// <summary>
        /// Starts quickassist.exe through the shell, so the program is found by name rather than by
        /// a full path; nothing here waits for it or checks whether it started.
        /// </summary>
        private void mnuUstawienia_PomocZdalnaWindows_Click(object sender, EventArgs e)
        {
            var pomoc = new ProcessStartInfo()
            {
                FileName = "quickassist.exe",
                UseShellExecute = true,
                CreateNoWindow = false
            };
            new Process() { StartInfo = pomoc }.Start();
        }
        /// <summary>
        /// Runs the remote-help program from the Pomoc subfolder under the application's startup
        /// folder.
        /// </summary>
        private void mnuUstawuienia_PomocZdalna_Click(object sender, EventArgs e)
        {
            string pomocRENRONEX = Path.Combine(Application.StartupPath, "Pomoc", "PomocRENRONEX.exe");
            if (File.Exists(pomocRENRONEX))
            {
                Process.Start(pomocRENRONEX);
            }
            else
            {
                // When the file is missing, the message shows the full path that was checked, so
                // the user can see where the program is expected.
                MsgBox.Show($"Brak pliku pomocy zdalnej w lokalizacji {pomocRENRONEX}");
            }
        }
        private void cbRokObr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a user-made selection reloads; changes made while the combo is filled or set in
            // code leave it unfocused and skip the reload.
            // The filters and their panels don't cause validation (Designer): Mono keeps the focus in an
            // empty index field whose check fails, whatever AutoValidate says.
            if (cbRokObr.Focused)
            {
                // The year context is set before the reload, so LoadData and the number generators
                // that read CurrentStringContext use the newly chosen value; the cast needs
                // SelectedValue to be a string.
                CommonInfo.CurrentStringContext = (string)cbRokObr.SelectedValue;
                LoadData(-1, false);
            }
        }
        /// <summary>
        /// Follows the same focus rule as the year combo: only a change the user makes reloads the
        /// list, with -1 passed where other calls pass a document ID.
        /// </summary>
        private void cbMiesiac_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMiesiac.Focused)
            {
                LoadData(-1, false);
            }
        }
        /// <summary>
        /// The one-user filter reloads under the same focus rule.
        /// </summary>
        private void chbOnlyOneUser_CheckedChanged(object sender, EventArgs e)
        {
            if (chbOnlyOneUser.Focused)
            {
                LoadData(-1, false);
            }
        }
        private void btnNew_Click(object sender, EventArgs e)
        {
            AddNewDoc(false);
        }
        /// <summary>
        /// The same routine as btnNew, with the flag set to true for the FV button.
        /// </summary>
        private void btnNewFV_Click(object sender, EventArgs e)
        {
            AddNewDoc(true);
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintIt();
        }
        private void btnFilter_Click(object sender, EventArgs e)
        {
            FilterIt();
        }
        private void btnRozliczenie_Click(object sender, EventArgs e)
        {
            PrintItRozliczenie();
        }
        /// <summary>
        /// Builds a correction for the selected document in stages: find the correction type,
        /// number it, let the user pick lines in F_Korekta, write the header and lines, and then
        /// optionally a correcting stock document. Each stage that fails ends the handler before
        /// the next one runs.
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            if (bs.Current != null)
            {
                DataTable dtTypy = new DataTable();
                // Finds the correction types whose KorektaDo text contains the selected document's
                // Typ anywhere in it; TypNum falls back to Typ through ISNULL, and only the first
                // row found is used.
                CommonInfo.OpenSQLDataTable(string.Format("select Typ, ISNULL(TypNum, Typ) AS TypNum from [dbo].[Fn_TypyDokSprz]() WHERE KorektaDo LIKE '%{0}%'", SqlText((string)((DataRowView)bs.Current)["Typ"])), out dtTypy);
                if (dtTypy.Rows.Count == 0)
                {
                    // When no correction type matches, the handler ends without a message.
                    return;
                }

                string strTypKor = (string)dtTypy.Rows[0]["Typ"];
                // A matching row with an empty Typ means this document type gets no corrections;
                // the user is told so.
                if (strTypKor == string.Empty)
                {
                    MsgBox.Show("Do tego typu wybranego dokumentu nie wystawiamy korekt", "Uwaga", MessageBoxButtons.OK);
                    return;
                }
                // The number is made before the dialog opens. It uses the invoice mask with <FK>
                // replaced by "K", the year context, the numeric context ID, the type's TypNum and
                // today's date.
                string nowaKorekta = P88Obrot_HelpersClass.GenerateNewInvoiceNumber(_maska.Replace("<FK>", "K"), CommonInfo.CurrentStringContext, (short)CommonInfo.CurrentIDContext, (string)dtTypy.Rows[0]["TypNum"], DateTime.Now.Date);
                DataTable dtOryg = new DataTable();
                // Reads the original's payer, recipient, number, payment method and dates; these
                // are copied into the correction header.
                CommonInfo.OpenSQLDataTable(string.Format("select IDPlatnika, IDOdbiorcy, NrDokum, SposobZaplaty, DataWystawienia, DataDostawy from tblDokSprz WHERE ID={0}", (int)((DataRowView)bs.Current)["ID"]), out dtOryg);
                if (dtOryg.Rows.Count == 0)
                {
                    return;
                }

                // F_Korekta gets the original's ID, and its payment method starts from the
                // original's; the user can change it before pressing OK.
                using (F_Korekta korekta = new F_Korekta((int)((DataRowView)bs.Current)["ID"]))
                {
                    korekta.SposobZaplaty = (string)dtOryg.Rows[0]["SposobZaplaty"];
                    if (korekta.ShowDialog() == DialogResult.OK)
                    {
                        // The header is dated today for both dates and points back to the
                        // original's ID, number and issue and delivery dates. A result of -1 is
                        // checked next and stops all line creation.
                        int nowaIDFaktury = P88Obrot_HelpersClass.TworzNaglowekFaktury(CommonInfo.CurrentStringContext, (short)CommonInfo.CurrentIDContext, strTypKor, nowaKorekta, DateTime.Now.Date, DateTime.Now.Date, (int)dtOryg.Rows[0]["IDPlatnika"], (int)dtOryg.Rows[0]["IDOdbiorcy"], korekta.SposobZaplaty, DetalParams.IDBanku, korekta.TerminZaplaty, false, string.Empty, false, string.Empty, (int)((DataRowView)bs.Current)["ID"], (string)dtOryg.Rows[0]["NrDokum"], (DateTime)dtOryg.Rows[0]["DataWystawienia"], (DateTime)dtOryg.Rows[0]["DataDostawy"], korekta.PrzyczynaKorekty, -1);
                        if (nowaIDFaktury != -1)
                        {
                            // Each row from the dialog holds both the new values (NowaIlosc,
                            // NowaCena, NowyUpust, NowyVAT) and the original ones (Ilosc, Cena,
                            // Upust, VAT), and both sets are passed for each line.
                            DataTable dtPozycje = korekta.ListaPozycjiDoKorekty;

                            F_LogWindow logW = new F_LogWindow();
                            logW.SetTitle("Dodawanie pozycji do korekty");
                            logW.ProgressBarMaxValue(dtPozycje.Rows.Count);
                            logW.Show();
                            string generalErr = string.Empty;
                            // Lines are added one at a time, and an error is only logged against
                            // its line, so the loop carries on. generalErr keeps the result of the
                            // last line only.
                            for (int i = 0; i < dtPozycje.Rows.Count; i++)
                            {
                                logW.AddLogPos(i, $"Dodaję indeks {(string)dtPozycje.Rows[i]["Indeks"]}");
                                // A DBNull IndeksKlienta or Opis becomes an empty string, because
                                // the helper takes plain strings.
                                generalErr = P88Obrot_HelpersClass.TworzPozycjeFaktury(Convert.ToInt16(CommonInfo.CurrentIDContext), (int)dtOryg.Rows[0]["IDPlatnika"], DateTime.Now.Date, DetalParams.walutaDomyslna, true, nowaIDFaktury, 0, (short)dtPozycje.Rows[i]["WK"], (string)dtPozycje.Rows[i]["Indeks"], dtPozycje.Rows[i]["IndeksKlienta"] as string ?? string.Empty,
                                    dtPozycje.Rows[i]["Opis"] == DBNull.Value ? string.Empty : (string)dtPozycje.Rows[i]["Opis"], (decimal)dtPozycje.Rows[i]["NowaIlosc"], (decimal)dtPozycje.Rows[i]["NowaCena"], (decimal)dtPozycje.Rows[i]["NowyUpust"], (string)dtPozycje.Rows[i]["NowyVAT"], (decimal)dtPozycje.Rows[i]["Ilosc"], (decimal)dtPozycje.Rows[i]["Cena"], (decimal)dtPozycje.Rows[i]["Upust"], (string)dtPozycje.Rows[i]["VAT"], -1, string.Empty);
                                if (generalErr== string.Empty)
                                {
                                    logW.PosStateOK();
                                }
                                else
                                {
                                    logW.PosStateError(generalErr);
                                }

                               logW.ProgressBarStep();
                            }
                            // A stock correction is attempted only when this module keeps stock
                            // and a correction stock code is set (_kodKor above zero).
                            if (!_tylkoSprzedaz && _kodKor > 0 && nowaIDFaktury != -1)
                            {
                                int newIDDok = 0;
                                // Reads the correction's lines with their delivery IDs. Each line
                                // without a delivery shows the message once and sets generalErr,
                                // which blocks the automatic stock document.
                                DataTable dtPozycjeMag = P88Obrot_HelpersClass.PozycjeDoKorekty(nowaIDFaktury);
                                for (int i=0;i<dtPozycjeMag.Rows.Count;i++)
                                {
                                    if (dtPozycjeMag.Rows[i]["ID_Dostawy"] == DBNull.Value)
                                    {
                                        generalErr = "Co najmniej dla jednej pozycji nie znaleziono dostawy, dokument WZ korygujący należy zrobić ręcznie w RENRONEX-Obrót";
                                        MsgBox.Show(generalErr);
                                    }
                                }
                                // generalErr still holds the last invoice line's result here. For
                                // example, if the third of three lines failed, the stock document
                                // is skipped even when every delivery was found; if only the first
                                // line failed, it goes ahead.
                                if (generalErr == string.Empty && dtPozycjeMag.Rows.Count > 0)
                                {
                                    // The stock number is built from the stock-document mask, the
                                    // correction code _kodKor and the symbol _symbolKorSprz, all
                                    // dated today.
                                    string nrNowejKorekty = P88Obrot_HelpersClass.GenerateNewDokMagNumber(_maskaDokMag, CommonInfo.CurrentStringContext, (short)CommonInfo.CurrentIDContext, _kodKor, _symbolKorSprz, DateTime.Now.Date);
                                    // The recipient ID is passed for both party parameters, and
                                    // the description names the correction number so the two
                                    // documents can be matched; -1 means the header was not
                                    // created, and then no lines are added.
                                    newIDDok = P88Obrot_HelpersClass.TworzNaglowekDokMag((short)CommonInfo.CurrentIDContext, _kodKor, CommonInfo.CurrentStringContext, nrNowejKorekty, DateTime.Now.Date, (int)dtOryg.Rows[0]["IDOdbiorcy"], (int)dtOryg.Rows[0]["IDOdbiorcy"], nowaIDFaktury, string.Empty, null, string.Empty, null, string.Empty, -1, -1, -1, -1, string.Empty, -1, "Dokument wygenerowany do korekty nr " + nowaKorekta);
                                    int newIDDokSzcz = -1;
                                    if (newIDDok != -1)
                                    {
                                        // The same log window is reused: it is cleared and its
                                        // progress bar is reset to the number of stock lines.
                                        logW.ClearLog();
                                        logW.ProgressBarMaxValue(dtPozycjeMag.Rows.Count);
                                        for (int i = 0; i < dtPozycjeMag.Rows.Count; i++)
                                        {
                                            logW.AddLogPos(i, $"Dodaję indeks {(string)dtPozycjeMag.Rows[i]["Indeks"]}");
                                            // When prices run from gross the price is passed
                                            // unchanged, otherwise converted with the line VAT.
                                            generalErr = P88Obrot_HelpersClass.DodajPozycjeSzczegolowDokumentu(newIDDok, Convert.ToInt32(dtPozycjeMag.Rows[i]["ID_Dostawy"]), (short)dtPozycjeMag.Rows[i]["WK"], (string)dtPozycjeMag.Rows[i]["Indeks"], (decimal)dtPozycjeMag.Rows[i]["Ilosc"], string.Empty, (decimal)dtPozycjeMag.Rows[i]["Ilosc"], _kodSprz_OdBrutto ? (decimal)dtPozycjeMag.Rows[i]["CenaDok"] : CommonInfo.CalculateNetValue((decimal)dtPozycjeMag.Rows[i]["CenaDok"], (string)dtPozycjeMag.Rows[i]["VAT"]), (decimal)dtPozycjeMag.Rows[i]["CenaEwid"], (decimal)dtPozycjeMag.Rows[i]["Upust"], (string)dtPozycjeMag.Rows[i]["VAT"], string.Empty, null, string.Empty, string.Empty, string.Empty, out newIDDokSzcz);
                                            if (generalErr != string.Empty)
                                            {
                                                logW.PosStateError(generalErr);
                                            }
                                            else
                                            {
                                                logW.PosStateOK();
                                            }

                                            logW.ProgressBarStep();
                                        }
                                    }
                                }
                            }

                            // Runs once after both stages, whichever of them took place.
                            logW.PosEndProcess();

                            // The reload passes the new correction's ID, in place of -1.
                            LoadData(nowaIDFaktury, false);
                        }
                    }
                }
            }
        }
        private void btnRemove_Click(object sender, EventArgs e)
        {
            UsunParagon();
        }
        private void tbIlosc_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Refuses an empty selection and any document whose DF column is "T", meaning fiscal per
        /// the message; only non-fiscal documents can change client.
        /// </summary>
        private void btnZmienKlienta_Click(object sender, EventArgs e)
        {
            if (bs.Current == null || (string)((DataRowView)bs.Current)["DF"] == "T")
            {
                MsgBox.Show("Aby zmienić klienta dokument musi być aktywny niefiskalny", "Uwaga");
                return;
            }

            // The second argument is true only when both the registration-number and invoice
            // fiscal settings are on.
            using (F_ZmienKlienta f_ZmienKlienta = new F_ZmienKlienta((int)((DataRowView)bs.Current)["IDPlatnika"], FiscalParams.FiscalPrintRegNo && FiscalParams.FiscalPrintInvoice))
            {
                if (f_ZmienKlienta.ShowDialog(this) == DialogResult.OK)
                {
                    // The registration number and the ID of the document it belongs to are kept in
                    // form fields, so they can be read after this handler ends.
                    nrRej = f_ZmienKlienta.GetNrRej;
                    _nrRejIdDok = (int)((DataRowView)bs.Current)["ID"];
                    // Payer, recipient and delivery place all take the chosen client's ID. Opis is
                    // always overwritten: it gets the registration text only when both fiscal
                    // settings are on and a number was given, and NULL otherwise.
                    CommonInfo.ExecuteNonQuerySQL(string.Format("UPDATE tblDokSprz SET IDPlatnika = {0}, IDOdbiorcy={0}, IDMiejscaDost={0}, Opis={1}  WHERE ID={2}", f_ZmienKlienta.GetIDKlienta, (FiscalParams.FiscalPrintInvoice && FiscalParams.FiscalPrintRegNo && nrRej != string.Empty ? $"'Nr rejestracyjny: {SqlText(nrRej)}'" : "NULL"), (int)((DataRowView)bs.Current)["ID"]));
                    // Reloads with the same document's ID and the flag set to true.
                    LoadData((int)((DataRowView)bs.Current)["ID"], true);
                }
            }
        }
        private void btnUstawienia_MouseEnter(object sender, EventArgs e)
        {
            // The settings menu opens on hover, without a click.
            btnUstawienia.ShowDropDownMenu();
        }
        private void cmsUstawienia_Ustawienia_Click(object sender, EventArgs e)
        {
            Ustawienia();
        }
        /// <summary>
        /// The year is refreshed and the list reloaded whether the dialog was confirmed or
        /// cancelled.
        /// </summary>
        private void cmsUstawienia_LataObr_Click(object sender, EventArgs e)
        {
            using (F_OkresSpraw f_OkresSpraw = new F_OkresSpraw())
            {
                f_OkresSpraw.ShowDialog(this);
                UstawRokObrotowy();
                LoadData(-1, false);
            }
        }
        private void mnuUstawienia_ObsLic_Click(object sender, EventArgs e)
        {
            using (F_ReadLicence f_ReadLicence = new F_ReadLicence(CommonInfo.ConnectionString, true))
            {
                f_ReadLicence.ShowDialog(this);
            }
        }
        private void mnuUstawienia_AlokLic_Click(object sender, EventArgs e)
        {
            // Only the User login type is refused here; any other login type may open license
            // allocation.
            if (CommonInfo.LoginType == TypesOfLogin.User)
            {
                MsgBox.Show("Tylko administratorzy mogą zarządzać alokacją licencji");
                return;
            }
            using (F_LicManagement f_LicManagement = new F_LicManagement(true))
            {
                f_LicManagement.ShowDialog(this);
            }
        }
        private void mnuUstawienia_ZarzadzanieDostepem_Click(object sender, EventArgs e)
        {
            // The same administrator-only rule as license allocation.
            if (CommonInfo.LoginType == TypesOfLogin.User)
            {
                MsgBox.Show("Tylko administratorzy mogą zarządzać uprawnieniami");
                return;
            }

            using (F_Uzytkownicy f_Uzytkownicy = new F_Uzytkownicy(true))
            {
                f_Uzytkownicy.ShowDialog(this);
            }
        }
        /// <summary>
        /// Price, discount and price after discount recalculate each other. Each handler acts only
        /// while its own field has focus, so text written by another handler does not start a loop
        /// back.
        /// </summary>
        private void tbCena_TextChanged(object sender, EventArgs e)
        {
            if (tbCena.Focused)
            {
                // For example, a price of 200 with a 25 discount gives the value
                // CalculateValueAfterDiscount returns, formatted with two decimals.
                tbCenaPoUp.Text = CommonInfo.CalculateValueAfterDiscount(tbCena.TextAsDecimal(), tbUpust.TextAsDecimal()).ToString("N2");
            }
        }


        /// <summary>
        /// Works backwards from the price after discount to a discount, rounded to one decimal and
        /// shown with two. For example, a price of 100 and 66.67 after discount gives
        /// 100*(1-0.6667)=33.33, shown as 33.30; a value above the price gives a negative discount.
        /// </summary>
        private void tbCenaPoUp_TextChanged(object sender, EventArgs e)
        {
            if (tbCenaPoUp.Focused)
            {
                decimal cena = tbCena.TextAsDecimal();
                // A zero price would divide by zero, so the discount becomes 0 and the price takes
                // the typed value after discount.
                if (cena == 0)
                {
                    tbUpust.Text = string.Format("{0:N2}", 0);
                    tbCena.Text = tbCenaPoUp.Text;
                    return;
                }

                tbUpust.Text = Math.Round((100 * (1 - (tbCenaPoUp.TextAsDecimal() / cena))), 1).ToString("N2");
            }
        }
        private void tbUpust_TextChanged(object sender, EventArgs e)
        {
            // A change to the discount recalculates only the price after discount; the price
            // itself stays as it is.
            if (tbUpust.Focused)
            {
                tbCenaPoUp.Text = CommonInfo.CalculateValueAfterDiscount(tbCena.TextAsDecimal(), tbUpust.TextAsDecimal()).ToString("N2");
            }
        }
        private void btnAddPos_Click(object sender, EventArgs e)
        {
            AddNewPos();
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearPosPar();
        }
        private void btnRemovePos_Click(object sender, EventArgs e)
        {
            RemovePos();
        }
        /// <summary>
        /// Sets one discount on every line of the selected document. An approved document (Zatw) is
        /// left untouched without a message, and a document with no lines only beeps.
        /// </summary>
        private void btnUpustTotal_Click(object sender, EventArgs e)
        {
            if (bsDetail.Count > 0)
            {
                if ((bool)((DataRowView)bs.Current)["Zatw"])
                {
                    return;
                }
                // For a document already printed or mailed, the user must confirm, and a row is
                // written to toolTraceChanges with the document's ID, number and issue date.
                if ((bool)((DataRowView)bs.Current)["WysMail"] || (bool)((DataRowView)bs.Current)["Druk"])
                {
                    if (MsgBox.Show("Dokument był już drukowany lub wysłany mailem, czy na pewno dodać upust?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }

                    CommonInfo.ExecuteNonQuerySQL($"INSERT INTO toolTraceChanges (NazwaMod, NazwaTabeli, Login, DataOperacji, Przyczyna, Komunikat, Host) VALUES ('{SqlText(CommonInfo.ModuleName)}', 'tblDokSprz', '{SqlText(CommonInfo.LoginName)}', GETDATE(), 'usunięcie faktury po wydruku', '{SqlText($"Dokument ID={(int)((DataRowView)bs.Current)["ID"]} nr: {(string)((DataRowView)bs.Current)["NrDokum"]} z dnia {(DateTime)((DataRowView)bs.Current)["DataWystawienia"]:dd-MM-yyyy}")}', HOST_NAME())");
                }

                // Holds the sales document's own ID column and is used as the ID_DokSprz key
                // below.
                int idDokMag = (int)((DataRowView)bs.Current)["ID"];
                // dtDetail goes in by reference, so the dialog works on the form's detail table.
                using (F_WyliczUpust f_WyliczUpust = new F_WyliczUpust(ref dtDetail))
                {
                    if (f_WyliczUpust.ShowDialog() == DialogResult.OK)
                    {
                        // The discount is formatted with the invariant culture, so the SQL always
                        // gets a dot as its decimal separator; for example 12.5 becomes "12.50"
                        // even on a Polish system.
                        CommonInfo.ExecuteNonQuerySQL(string.Format("UPDATE tblDokSprzSzcz SET Upust = {0} WHERE ID_DokSprz = {1}", f_WyliczUpust.CurrDiscount.ToString("0.00", CultureInfo.InvariantCulture), idDokMag));
                        // The linked stock lines take the same discount, so that removing a line later finds them.
                        if (!_tylkoSprzedaz && ((DataRowView)bs.Current)["ID_DokMag"] != DBNull.Value)
                            using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("UPDATE tblDokMagSzcz SET Upust = @Upust WHERE ID_DokMag = @ID_DokMag", CommonInfo.Conn))
                            {
                                cmd.Parameters.AddWithValue("@Upust", f_WyliczUpust.CurrDiscount);
                                cmd.Parameters.AddWithValue("@ID_DokMag", (int)((DataRowView)bs.Current)["ID_DokMag"]);
                                cmd.ExecuteNonQuery();
                            }
                        // The detail grid is reloaded so the new discount shows without reloading
                        // the document list.
                        LoadDetailData(-1);
                    }
                }
            }
            else
            {
                System.Media.SystemSounds.Asterisk.Play();
            }
        }
        /// <summary>
        /// Imports lines from a barcode collector in two passes: first every row is checked and
        /// rejected rows are marked, then accepted rows are written as stock and sales lines.
        /// </summary>
        private void btnImportKolektor_Click(object sender, EventArgs e)
        {
            // -1 stands for no linked stock document; that blocks the import only when this module
            // keeps stock.
            int idDokMag = ((DataRowView)bs.Current)["ID_DokMag"] == DBNull.Value ? -1 : (int)((DataRowView)bs.Current)["ID_DokMag"];
            if (!_tylkoSprzedaz && idDokMag == -1)
            {
                MsgBox.Show("Bieżący dokument nie jest połączony z dokumentem magazynowym");
                return;
            }

            DataTable dt = new DataTable();
            // Nothing happens while the detail panel is disabled.
            if (splitCont.Panel2.Enabled)
            {
                // The same printed-or-mailed confirmation and trace row as the total discount.
                if ((bool)((DataRowView)bs.Current)["WysMail"] || (bool)((DataRowView)bs.Current)["Druk"])
                {
                    if (MsgBox.Show("Dokument był już drukowany lub wysłany mailem, czy na pewno importować z kolektora?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }

                    CommonInfo.ExecuteNonQuerySQL($"INSERT INTO toolTraceChanges (NazwaMod, NazwaTabeli, Login, DataOperacji, Przyczyna, Komunikat, Host) VALUES ('{SqlText(CommonInfo.ModuleName)}', 'tblDokSprz', '{SqlText(CommonInfo.LoginName)}', GETDATE(), 'usunięcie faktury po wydruku', '{SqlText($"Dokument ID={(int)((DataRowView)bs.Current)["ID"]} nr: {(string)((DataRowView)bs.Current)["NrDokum"]} z dnia {(DateTime)((DataRowView)bs.Current)["DataWystawienia"]:dd-MM-yyyy}")}', HOST_NAME())");
                }
                using (F_KolektorCipherLab f_KolektorCipherLab = new F_KolektorCipherLab(F_KolektorCipherLab.TransDirection.Import))
                {
                    if (f_KolektorCipherLab.ShowDialog() == DialogResult.OK)
                    {
                        F_LogWindow logW = new F_LogWindow();
                        logW.SetTitle("Import z kolektora");
                        logW.ProgressBarMaxValue(f_KolektorCipherLab.CollectorData.Rows.Count);
                        logW.Show();
                        bool anyErr;
                        int okCount = 0;
                        int errCount = 0;
                        // Adds working columns: Skip stays DBNull for accepted rows and is set to
                        // true for rejected ones, while WK, Indeks and VAT are filled from the
                        // catalogue.
                        DataColumn dc = new DataColumn("Skip", typeof(bool));
                        f_KolektorCipherLab.CollectorData.Columns.Add(dc);
                        dc = new DataColumn("WK", typeof(Int16));
                        f_KolektorCipherLab.CollectorData.Columns.Add(dc);
                        dc = new DataColumn("Indeks", typeof(string));
                        f_KolektorCipherLab.CollectorData.Columns.Add(dc);
                        dc = new DataColumn("VAT", typeof(string));
                        f_KolektorCipherLab.CollectorData.Columns.Add(dc);

                        for (int i = 0; i < f_KolektorCipherLab.CollectorData.Rows.Count; i++)
                        {
                            anyErr = false;
                            logW.AddLogPos(i, $"Sprawdzam kod: {(string)f_KolektorCipherLab.CollectorData.Rows[i]["Kod"]}");
                            // The collector's price is only checked to be positive here; the price
                            // actually written is read from the database in the second pass.
                            if ((decimal)f_KolektorCipherLab.CollectorData.Rows[i]["Cena"] <= decimal.Zero)
                            {
                                logW.PosStateError("Brak ceny");
                                anyErr = true;
                            }

                            // Quantity is checked only when the price passed, so each row logs at
                            // most one of these two errors.
                            if ((decimal)f_KolektorCipherLab.CollectorData.Rows[i]["Ilosc"] <= decimal.Zero && !anyErr)
                            {
                                logW.PosStateError($"Błedna ilość: {((decimal)f_KolektorCipherLab.CollectorData.Rows[i]["Ilosc"]):N3}");
                                anyErr = true;
                            }
                            if (!anyErr)
                            {
                                dt = new DataTable();
                                // The collector code is matched against either the barcode or the
                                // index, and withdrawn cards are left out; only the first match is
                                // used.
                                CommonInfo.OpenSQLDataTable($"SELECT KO.WK, KO.Indeks, KO.VAT, TypKartoteki FROM tblKartOp KO INNER JOIN tslKartMag KM ON KM.WK=KO.Wk WHERE (KodKreskowy = '{SqlText((string)f_KolektorCipherLab.CollectorData.Rows[i]["Kod"])}' OR Indeks='{SqlText((string)f_KolektorCipherLab.CollectorData.Rows[i]["Kod"])}') AND KO.Wycofany=0 ", out dt);
                                if (dt.Rows.Count == 0)
                                {
                                    anyErr = true;
                                    logW.PosStateError("Nie znaleziono w bazie");
                                }
                                else
                                {
                                    f_KolektorCipherLab.CollectorData.Rows[i].BeginEdit();
                                    f_KolektorCipherLab.CollectorData.Rows[i]["WK"] = (Int16)dt.Rows[0]["WK"];
                                    f_KolektorCipherLab.CollectorData.Rows[i]["Indeks"] =(string) dt.Rows[0]["Indeks"];
                                    f_KolektorCipherLab.CollectorData.Rows[i]["VAT"] = (string)dt.Rows[0]["VAT"];
                                    f_KolektorCipherLab.CollectorData.Rows[i].EndEdit();
                                }
                                // The stock check is skipped when stock is not kept and for cards
                                // of the UslugaBezIlosci type. For example, a current stock of 5
                                // against a collector quantity of 8 rejects the row.
                                if (!anyErr && !_tylkoSprzedaz && Convert.ToInt16(dt.Rows[0]["TypKartoteki"]) != (short)TypKartoteki.UslugaBezIlosci && P88Obrot_HelpersClass.BiezacyStanIndeksu((short)CommonInfo.CurrentIDContext, (short)f_KolektorCipherLab.CollectorData.Rows[i]["WK"], (string)f_KolektorCipherLab.CollectorData.Rows[i]["Indeks"]) < (decimal)f_KolektorCipherLab.CollectorData.Rows[i]["Ilosc"])
                                {
                                    anyErr = true;
                                    logW.PosStateError("Za mały stan dla " + (string)dt.Rows[0]["Indeks"] + " ocz.: " + ((decimal)f_KolektorCipherLab.CollectorData.Rows[i]["Ilosc"]).ToString("N3"));
                                }
                            }

                            if (!anyErr)
                            {
                                logW.PosStateOK();
                                okCount++;
                            }
                            else
                            {
                                f_KolektorCipherLab.CollectorData.Rows[i].BeginEdit();
                                f_KolektorCipherLab.CollectorData.Rows[i]["Skip"] = true;
                                f_KolektorCipherLab.CollectorData.Rows[i].EndEdit();
                                errCount++;
                            }
                        }
                        // If every row failed, the import stops with a message; if only some
                        // failed, the user decides, and answering No sets okCount to zero so the
                        // second pass is skipped.
                        if (errCount > 0)
                        {
                            if (okCount == 0)
                            {
                                MsgBox.Show("Wystąpiły błęd w transmisji, import niemożliwy", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            }
                            else if (MsgBox.Show($"Wystąpiły błędy ({errCount}), ale poprawnych jest {okCount}, czy przeprowadzić import?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                okCount = 0;
                            }

                        }
                        if (okCount > 0)
                        {
                            // logIterator numbers only accepted rows, so log positions match the
                            // progress maximum of okCount; errCount is reset to count only write
                            // failures.
                            int logIterator = 0;
                            string retErr = string.Empty;
                            logW.ClearLog();
                            logW.ProgressBarMaxValue(okCount);
                            errCount = 0;
                            decimal defaultPriceMag;
                            decimal defaultDiscount;
                            int outIDSzczReturn = -1;

                            for (int i = 0; i < f_KolektorCipherLab.CollectorData.Rows.Count; i++)
                            {
                                if (f_KolektorCipherLab.CollectorData.Rows[i]["Skip"] == DBNull.Value)
                                {
                                    logW.AddLogPos(logIterator, $"Dodaję: {(Int16)f_KolektorCipherLab.CollectorData.Rows[i]["WK"]} - {(string)f_KolektorCipherLab.CollectorData.Rows[i]["Indeks"]}");
                                    retErr = string.Empty;
                                    // Price and discount come from the current selling price and
                                    // discount for the document's payer, and the price is read as
                                    // of the document's issue date; a zero price rejects the row.
                                    defaultPriceMag = P88Obrot_HelpersClass.BiezacaCenaZbytu(Convert.ToInt16(CommonInfo.CurrentIDContext), (short)f_KolektorCipherLab.CollectorData.Rows[i]["WK"], (string)f_KolektorCipherLab.CollectorData.Rows[i]["Indeks"], (int)((DataRowView)bs.Current)["IDPlatnika"], (DateTime)((DataRowView)bs.Current)["DataWystawienia"], string.Empty, (string)f_KolektorCipherLab.CollectorData.Rows[i]["VAT"]);
                                    defaultDiscount = P88Obrot_HelpersClass.BiezacyUpust((short)f_KolektorCipherLab.CollectorData.Rows[i]["WK"], (string)f_KolektorCipherLab.CollectorData.Rows[i]["Indeks"], (int)((DataRowView)bs.Current)["IDPlatnika"]);
                                    if (defaultPriceMag == decimal.Zero)
                                    {
                                        errCount++;
                                        logW.PosStateError("Brak ceny");
                                    }
                                    else
                                    {
                                        // When stock is kept, the stock line is written first with
                                        // no delivery given. Its price is passed as is when prices
                                        // run from gross, and otherwise converted to net with the
                                        // line's VAT.
                                        if (!_tylkoSprzedaz)
                                        {
                                            retErr = P88Obrot_HelpersClass.DodajPozycjeSzczegolowDokumentu(idDokMag, null, (short)f_KolektorCipherLab.CollectorData.Rows[i]["WK"], (string)f_KolektorCipherLab.CollectorData.Rows[i]["Indeks"], (decimal)f_KolektorCipherLab.CollectorData.Rows[i]["Ilosc"], string.Empty, (decimal)f_KolektorCipherLab.CollectorData.Rows[i]["Ilosc"], _kodSprz_OdBrutto ? defaultPriceMag : CommonInfo.CalculateNetValue(defaultPriceMag, (string)f_KolektorCipherLab.CollectorData.Rows[i]["VAT"]), decimal.Zero, defaultDiscount, (string)f_KolektorCipherLab.CollectorData.Rows[i]["VAT"], string.Empty, null, string.Empty, string.Empty, string.Empty, out outIDSzczReturn);
                                            if (retErr != string.Empty)
                                            {
                                                errCount++;
                                                logW.PosStateError(retErr);
                                            }
                                        }
                                        // The sales line is added only if the stock line succeeded
                                        // or was not needed, so a stock failure leaves no sales
                                        // line for that row.
                                        if (retErr == string.Empty)
                                        {
                                            // This call passes _domyslnyKlient rather than the
                                            // document's payer, and zeros for the original
                                            // quantity, price and discount.
                                            retErr = P88Obrot_HelpersClass.TworzPozycjeFaktury((short)CommonInfo.CurrentIDContext, _domyslnyKlient, DateTime.Now.Date, string.Empty, true, (int)((DataRowView)bs.Current)["ID"], 0, (short)f_KolektorCipherLab.CollectorData.Rows[i]["WK"], (string)f_KolektorCipherLab.CollectorData.Rows[i]["Indeks"], string.Empty, string.Empty, (decimal)f_KolektorCipherLab.CollectorData.Rows[i]["Ilosc"], defaultPriceMag, defaultDiscount, (string)f_KolektorCipherLab.CollectorData.Rows[i]["VAT"], decimal.Zero, decimal.Zero, decimal.Zero, string.Empty, -1, string.Empty);
                                            if (retErr != string.Empty)
                                            {
                                                errCount++;
                                                logW.PosStateError(retErr);
                                            }
                                        }
                                    }
                                    if (retErr == string.Empty)
                                    {
                                        logW.PosStateOK();
                                    }

                                    logIterator++;
                                }
                            }
                        }

                        // When errors remain, the log is left to PosEndProcess; otherwise it is
                        // closed. If the second pass never ran, errCount still holds the
                        // validation count.
                        if (errCount > 0)
                        {
                           logW.PosEndProcess();
                        }
                        else
                        {
                            logW.Close();
                        }
                        // The detail grid reloads after any confirmed collector dialog, even when
                        // nothing was imported.
                        LoadDetailData(-1);
                    }
                }
            }
        }
        #endregion
    }
}
