/*
 * Saves the customer row bound to the form, running only when the rights check and both validation
 * passes allow it. For an existing customer whose name, address or tax ID differ from the loaded
 * values, it swaps the tabs for a change panel. It then pumps messages until another handler of
 * the form sets zapiszZmianeDanych. That flag decides whether the old values are restored (2) or
 * written to tblKlienciZmiany as history (1). The row is committed through the adapter, the real
 * ID is resolved, the VAT status is stored, and the form either closes or reloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using lanroVio;

namespace TorsaTec
{
    public partial class F_Klienci_Add : Form
    {
        private void SaveData(bool withClose = true)
        {
            // A true result from the rights check ends the save before any validation or write.
            if (CommonInfo.LoginHasAppsRights("O", true, false))
                return;

            // ValidateChildren runs every child control's validation; a false result skips the
            // save and falls to the error summary at the end.
            if (this.ValidateChildren())
            {
                // A failure here also skips the save, but no message is shown by this method.
                if (this.Validate())
                {
                    try
                    {
                        drv["Uzytkownik"] = CommonInfo.LoginName;
                        drv["Aktualizacja"] = DateTime.Now;
                        // Reset to 0 so the wait loop below blocks. For new rows or unchanged
                        // fields it stays 0, so neither the revert nor the history write runs.
                        zapiszZmianeDanych = 0;

                        DataRow drow = drv.Row;
                        // Only saved customers are compared: a newly added DataRow has no Original
                        // version, and reading it would throw.
                        if (_ID > 0)
                        {
                            // The Proposed version exists while the bound row is being edited.
                            // Null is treated as empty and case is ignored, so changing only "abc"
                            // to "ABC" does not open the change panel.
                            if (!(drow["Nazwa_Firmy", DataRowVersion.Original] as string ?? string.Empty).Equals(drow["Nazwa_Firmy", DataRowVersion.Proposed] as string ?? string.Empty, StringComparison.CurrentCultureIgnoreCase) ||
                                !(drow["Miasto", DataRowVersion.Original] as string ?? string.Empty).Equals(drow["Miasto", DataRowVersion.Proposed] as string ?? string.Empty, StringComparison.CurrentCultureIgnoreCase) ||
                                !(drow["Kod_Pocztowy", DataRowVersion.Original] as string ?? string.Empty).Equals(drow["Kod_Pocztowy", DataRowVersion.Proposed] as string ?? string.Empty, StringComparison.CurrentCultureIgnoreCase) ||
                                !(drow["Ulica", DataRowVersion.Original] as string ?? string.Empty).Equals(drow["Ulica", DataRowVersion.Proposed] as string ?? string.Empty, StringComparison.CurrentCultureIgnoreCase) ||
                                !(drow["NIP", DataRowVersion.Original] as string ?? string.Empty).Equals(drow["NIP", DataRowVersion.Proposed] as string ?? string.Empty, StringComparison.CurrentCultureIgnoreCase) ||
                                !(drow["NIP_BEZ", DataRowVersion.Original] as string ?? string.Empty).Equals(drow["NIP_BEZ", DataRowVersion.Proposed] as string ?? string.Empty, StringComparison.CurrentCultureIgnoreCase))    
                            {
                                // The old values go into the pz boxes because the history insert
                                // reads its parameters from them. NIP_BEZ has no box of its own,
                                // so it travels in the Tag.
                                this.tbpzNazwa_Firmy.Text = drow["Nazwa_Firmy", DataRowVersion.Original] as string ?? string.Empty;
                                this.tbpzUlica.Text = drow["Ulica", DataRowVersion.Original] as string ?? string.Empty;
                                this.tbpzKod_Pocztowy.Text = drow["Kod_Pocztowy", DataRowVersion.Original] as string ?? string.Empty; ;
                                this.tbpzMiasto.Text = drow["Miasto", DataRowVersion.Original] as string ?? string.Empty;
                                this.tbpzNIP.Text = drow["NIP", DataRowVersion.Original] as string ?? string.Empty;
                                this.tbpzNIP.Tag = drow["NIP_BEZ", DataRowVersion.Original] as string ?? string.Empty;

                                // The nd boxes show the new values beside the old ones for the
                                // user to compare.
                                this.tbndNazwa_Firmy.Text = drow["Nazwa_Firmy", DataRowVersion.Proposed] as string ?? string.Empty;
                                this.tbndUlica.Text = drow["Ulica", DataRowVersion.Proposed] as string ?? string.Empty;
                                this.tbndKod_Pocztowy.Text = drow["Kod_Pocztowy", DataRowVersion.Proposed] as string ?? string.Empty; ;
                                this.tbndMiasto.Text = drow["Miasto", DataRowVersion.Proposed] as string ?? string.Empty;
                                this.tbndNIP.Text = drow["NIP", DataRowVersion.Proposed] as string ?? string.Empty;

                                // Only the change tab stays visible and the buttons are disabled,
                                // so the user can do nothing but choose how to handle the change.
                                this.tabCtrl.SuspendLayout();
                                this.tabCtrl.TabPages.Add(this.tabPg_ZmianaDanych);
                                this.tabCtrl.SelectedTab = this.tabPg_ZmianaDanych;

                                this.tabCtrl.TabPages.Remove(this.tabDanePodst);
                                this.tabCtrl.TabPages.Remove(this.tabKontakt);
                                this.tabCtrl.TabPages.Remove(this.tabPlatnosc);
                                this.tabCtrl.TabPages.Remove(this.tabHandlowe);
                                this.tabCtrl.TabPages.Remove(this.tabPg_Historia);
                                this.tabCtrl.ResumeLayout();
                                this.panButtons.Enabled = false;

                                // DoEvents keeps the form responsive while SaveData stays on the
                                // stack. The loop exits once another handler sets the flag to a
                                // nonzero value.
                                while (zapiszZmianeDanych == 0)
                                {
                                    Application.DoEvents();
                                }

                                // The normal tabs are added back in their fixed order, and the
                                // change tab is removed.
                                this.tabCtrl.SuspendLayout();
                                this.tabCtrl.TabPages.Add(this.tabDanePodst);
                                this.tabCtrl.TabPages.Add(this.tabKontakt);
                                this.tabCtrl.TabPages.Add(this.tabPlatnosc);
                                this.tabCtrl.TabPages.Add(this.tabHandlowe);
                                this.tabCtrl.TabPages.Add(this.tabPg_Historia);
                                this.tabCtrl.TabPages.Remove(this.tabPg_ZmianaDanych);
                                this.tabCtrl.ResumeLayout();
                                this.panButtons.Enabled = true;
                            }
                        }
                        // Choosing 2 copies the original values back into the row, so the save
                        // keeps the old data. This choice also skips the VAT status and the
                        // history write.
                        if (zapiszZmianeDanych == 2)
                        {
                            drv["Nazwa_Firmy"] = drow["Nazwa_Firmy", DataRowVersion.Original];
                            drv["Miasto"] = drow["Miasto", DataRowVersion.Original];
                            drv["Kod_Pocztowy"] = drow["Kod_Pocztowy", DataRowVersion.Original];
                            drv["Ulica"] = drow["Ulica", DataRowVersion.Original];
                            drv["NIP"] = drow["NIP", DataRowVersion.Original];
                            drv["NIP_BEZ"] = drow["NIP_BEZ", DataRowVersion.Original];
                        }
                        // EndEdit moves the proposed values into the current version; Update then
                        // sends the insert or update to the database.
                        tblKlienciBS.EndEdit();
                        tblKlienciDA.Update(tblKlienci);
                        // After an insert the row's IDOdbiorcy may still be below 1. The real key
                        // is then read back by the row's UID, and the later steps use that _ID.
                        _ID = Convert.ToInt32(drv["IDOdbiorcy"]);
                        if (_ID < 1)
                        {
                            using (System.Data.SqlClient.SqlCommand cmdID = new System.Data.SqlClient.SqlCommand("SELECT IDOdbiorcy FROM tblKlienci WHERE UID=@UID", CommonInfo.Conn))
                            {
                                cmdID.Parameters.AddWithValue("UID", Convert.ToString(drv["UID"]));
                                _ID = Convert.ToInt32(cmdID.ExecuteScalar());
                            }
                        }
                        // 255 in either VAT field means there is no status to store.
                        if (VATtypStatusu!=255 && VATstan!=255 && zapiszZmianeDanych!=2)
                        {
                            ZapiszStatusVAT(VATtypStatusu, VATstan, VATValidationDate, VATRefID);
                        }

                        // History rows are keyed by customer and DataDo. The IF EXISTS branch
                        // overwrites an existing row for the same end date instead of adding a
                        // second one.
                        if (zapiszZmianeDanych == 1)
                        {

                            string commandText = @"IF (EXISTS(SELECT * FROM tblKlienciZmiany WHERE IDOdbiorcy=@IDOdbiorcy AND DataDo=@DataDo))
                                                   UPDATE tblKlienciZmiany SET Nazwa_Firmy=@Nazwa_Firmy, Ulica=@Ulica, Miasto=@Miasto, Kod_Pocztowy=@Kod_Pocztowy, NIP=@NIP,
                                                            NIP_BEZ=@NIP_BEZ, AKtualizacja=@Aktualizacja, Uzytkownik=@Uzytkownik  WHERE IDODbiorcy=@IDOdbiorcy AND DataDo=@DataDo
                                                   ELSE
                                                   INSERT INTO tblKlienciZmiany (IDODbiorcy, Nazwa_Firmy, Ulica, Miasto, Kod_Pocztowy, NIP, NIP_BEZ, DataDo, Aktualizacja, Uzytkownik)
                                                   VALUES (@IDODbiorcy, @Nazwa_Firmy, @Ulica, @Miasto, @Kod_Pocztowy, @NIP, @NIP_BEZ, @DataDo, @Aktualizacja, @Uzytkownik)";

                            try
                            {
                                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand())
                                {
                                    cmd.Connection = CommonInfo.Conn;
                                    cmd.CommandType = System.Data.CommandType.Text;
                                    cmd.CommandText = commandText;

                                    cmd.Parameters.AddWithValue("IDOdbiorcy", Convert.ToInt32(drv["IDOdbiorcy"]));
                                    cmd.Parameters.AddWithValue("Nazwa_Firmy", tbpzNazwa_Firmy.Text);
                                    cmd.Parameters.AddWithValue("Ulica", tbpzUlica.Text);
                                    cmd.Parameters.AddWithValue("Miasto", tbpzMiasto.Text);
                                    cmd.Parameters.AddWithValue("Kod_Pocztowy", tbpzKod_Pocztowy.Text);
                                    cmd.Parameters.AddWithValue("NIP", tbpzNIP.Text);
                                    cmd.Parameters.AddWithValue("NIP_BEZ", Convert.ToString(tbpzNIP.Tag));
                                    // The old data is valid until the day before the change takes
                                    // effect. For example, an effective date on the 10th stores
                                    // DataDo as the 9th, without the picker's time of day.
                                    cmd.Parameters.AddWithValue("DataDo", ((DateTime)dtpDataZmianyDanych.Value).Date.AddDays(-1));
                                    cmd.Parameters.AddWithValue("Aktualizacja", DateTime.Now);
                                    cmd.Parameters.AddWithValue("Uzytkownik", CommonInfo.LoginName);

                                    cmd.ExecuteNonQuery();
                                }
                            }
                            catch (System.Data.SqlClient.SqlException exSQL)
                            {
                                CommonInfo.SQLErrorHandlerMsg(exSQL);
                            }
                        }

                        // When withClose is true the dialog ends with OK. Otherwise OpenData
                        // reloads the record, so the form shows what was stored.
                        if (withClose)
                        {
                            DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        else
                        {
                            OpenData();
                        }
                    }
                    catch (System.Data.SqlClient.SqlException exSQL)
                    {
                        CommonInfo.SQLErrorHandlerMsg(exSQL);
                    }
                }
            }
            else
            {
                // skipGlobalValidationMsg suppresses the summary.
                if (!skipGlobalValidationMsg)
                {
                    StringBuilder sb = new StringBuilder();
                    // ProcessControls4Errors collects into sb the error texts that errorProv holds
                    // for this form's controls, and these make up the message body.
                    CommonInfo.ProcessControls4Errors(errorProv, this, ref sb);

                    MessageBox.Show("Nie wszystkie pola zostały prawidłowo wypełnione:\n" + sb.ToString(), "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
    }
}
