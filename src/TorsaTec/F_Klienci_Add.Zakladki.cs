/*
 * Loads and edits the detail tabs of a client form: bank accounts, credit limits, the change
 * history, attached documents and notes. It also fills the lookup combo boxes and shows VAT status
 * icons. Each grid follows the same cycle. A Load method builds a new BindingSource and DataTable
 * and an adapter that has only a DeleteCommand, fills the table, rebinds the grid and navigator,
 * and reselects a row by key. A Delete method removes the current row locally, and the matching
 * Save method sends it with adapter.Update and reloads. Add and edit open a modal child form and
 * then reload with the ID it returns, so the saved row is selected. Button and group-box Enabled
 * states act as the gate for every write.
 */
using lanroVio;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using PdfiumViewer;
using System.Drawing.Imaging;

namespace TorsaTec
{
    public partial class F_Klienci_Add : Form
    {
        /// <summary>
        /// Replaces bsBanki and dtBanki on each call, so references to the old binding source go
        /// stale. If the query fails, bsBanki keeps no DataSource and the grid is bound to an empty
        /// list. An ID of -1 leaves the position on the first row.
        /// </summary>
        private void LoadData_Banki(int ID)
        {
            bsBanki = new BindingSource();
            dtBanki = new DataTable();
            try
            {
                // *** table ***
                SqlCommand cmd = new SqlCommand("select ID, Domyslny, Stan, Nazwa, Konto, SWIFT, DataSpr, RefID FROM tslBanki WHERE UID_MainTab = @UID_MainTab", CommonInfo.Conn);
                // The row's UID is cast straight to string, so a DBNull here raises an
                // InvalidCastException, which the SqlException handler below does not catch.
                cmd.Parameters.AddWithValue("@UID_MainTab", ((string)(drv["UID"])));
                daBanki = new SqlDataAdapter(cmd);
                // AddWithKey makes the filled table take the key and column constraints from the
                // database schema.
                daBanki.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                SqlCommand deleteCommand = new SqlCommand("DELETE FROM tslBanki WHERE ID=@ID", CommonInfo.Conn);

                string tempParam = "ID";
                // The parameter reads the ID column of each row being deleted, so Update sends one
                // DELETE per removed row. Only a DeleteCommand is set, so rows added or changed in
                // the grid have no command to go through.
                deleteCommand.Parameters.Add(new SqlParameter("@" + tempParam.Replace(" ", "_"), SqlDbType.Int)).SourceVersion = DataRowVersion.Current;
                deleteCommand.Parameters["@" + tempParam.Replace(" ", "_")].SourceColumn = tempParam;

                daBanki.DeleteCommand = deleteCommand;
                daBanki.Fill(dtBanki);
                bsBanki.DataSource = dtBanki;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Binding happens outside the try, so the grid and navigator are rebound even after a
            // failed load.
            dgBanki.DataSource = bsBanki;
            bindingNaviBanki.BindingSource = bsBanki;
            if (ID > 0)
            {
                // Find returns -1 when the ID is not in the table, and the position is then left
                // unchanged.
                int position = bsBanki.Find("ID", ID);
                if (position >= 0)
                {
                    bsBanki.Position = position;
                }
            }
        }

        /// <summary>
        /// With addNew the child form gets ID -1. Editing needs a current row and passes its ID.
        /// After OK, the list is reloaded and the row the dialog reports in CurrID is selected.
        /// </summary>
        private void AddEdit_Banki(bool addNew)
        {
            if (!btnAdd.Enabled)
                return;

            int ID = -1;

            DataRowView drvBank = (DataRowView)bsBanki.Current;

            if (!addNew)
            {
                if (drvBank == null)
                    return;
                ID = ((int)(drvBank["ID"]));
            }

            // The form's drv field supplies the client's UID. drvBank only supplies the bank row's
            // ID.
            using (F_Klienci_Banki_Add frmKlienci_Banki_Add = new F_Klienci_Banki_Add((string)(drv)["UID"], ID))
            {
                if (frmKlienci_Banki_Add.ShowDialog() == DialogResult.OK)
                {
                    LoadData_Banki(frmKlienci_Banki_Add.CurrID);
                }
            }
        }

        private void DeleteIt_Banki()
        {
            if (!btnDelete.Enabled)
                return;

            if (bsBanki.Current == null)
                return;

            if (MessageBox.Show("Czy na pewno chcesz usunąć tą pozycję?", "Uwaga!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // RemoveCurrent marks the filled row as Deleted in dtBanki, and SaveData_Banki
                // then turns that state into a DELETE.
                this.bsBanki.RemoveCurrent();
                SaveData_Banki();
            }
        }

        private void SaveData_Banki()
        {
            // The save is gated on btnAdd, so a deletion reaches the database only when adding is
            // also enabled.
            if (!btnAdd.Enabled)  return;

            try
            {
                // EndEdit commits any edit still pending in the grid before Update reads the row
                // states.
                this.bsBanki.EndEdit();
                daBanki.Update(dtBanki);
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
            // The reload runs even after an SQL error, so the grid then shows what the database
            // holds. Passing -1 drops the selection.
            LoadData_Banki(-1);
        }

        /// <summary>
        /// Credit limits are looked up for the payer, or for the client itself when IDPlatnika is
        /// DBNull, newest DataOd first. Passing Guid.Empty leaves the position on the first row.
        /// </summary>
        private void LoadData_LK(Guid UID)
        {
            bsKlienciLimityKredytowe = new BindingSource();
            tblKlienciLimityKredytowe = new DataTable();
            try
            {
                // When btnAktualneLK is unchecked, only limits valid today are kept. A limit whose
                // DataOd is before today and whose DataDo is NULL passes, because ISNULL turns
                // NULL into today's date and today >= today. The unseparated yyyyMMdd format is
                // read the same way under any SQL Server language setting.
                string strWhere = (!btnAktualneLK.Checked) ? string.Format(@"AND DataOd <= '{0}' AND ISNULL(DataDo, '{0}') >= '{0}'", DateTime.Now.Date.ToString("yyyyMMdd")) : string.Empty;
                // *** table ***
                SqlCommand cmd = new SqlCommand(string.Format(@"select LK.UID, LK.IDOdbiorcy, LimitKredytowy, Waluta, DataOd, DataDo from tblKlienciLimityKredytowe LK WHERE LK.IDODbiorcy = {0} {1} ORDER BY DataOd Desc", 
                                                                (drv["IDPlatnika"] == DBNull.Value ? (int)drv["IDOdbiorcy"] : (int)drv["IDPlatnika"]), strWhere)
                                                            , CommonInfo.Conn);
                daKlienciLimityKredytowe = new SqlDataAdapter(cmd);
                daKlienciLimityKredytowe.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                SqlCommand deleteCommand = new SqlCommand("DELETE FROM tblKlienciLimityKredytowe WHERE UID=@UID", CommonInfo.Conn);

                string tempParam = "UID";
                // UID is a uniqueidentifier, so this parameter is typed to match the column it
                // reads from each deleted row.
                deleteCommand.Parameters.Add(new SqlParameter("@" + tempParam.Replace(" ", "_"), SqlDbType.UniqueIdentifier)).SourceVersion = DataRowVersion.Current;
                deleteCommand.Parameters["@" + tempParam.Replace(" ", "_")].SourceColumn = tempParam;

                daKlienciLimityKredytowe.DeleteCommand = deleteCommand;
                daKlienciLimityKredytowe.Fill(tblKlienciLimityKredytowe);
                bsKlienciLimityKredytowe.DataSource = tblKlienciLimityKredytowe;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            dgvLimityKredytowe.DataSource = bsKlienciLimityKredytowe;
            bindingNaviLimityKredytowe.BindingSource = bsKlienciLimityKredytowe;
            if (UID != Guid.Empty)
            {
                var position = this.bsKlienciLimityKredytowe.Find("UID", UID);
                if (position >= 0)
                {
                    this.bsKlienciLimityKredytowe.Position = position;
                }
            }
        }
        private void AddEdit_LK(bool addNew)
        {
        }

        private void DeleteIt_LK()
        {
        }

        private void SaveData_LK()
        {
            if (!btnAddLK.Enabled) return;

            try
            {
                this.bsKlienciLimityKredytowe.EndEdit();
                // Same pattern as the bank save: commit the pending edit, push the deletions, then
                // reload whatever the outcome.
                daKlienciLimityKredytowe.Update(tblKlienciLimityKredytowe);
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
            LoadData_LK(Guid.Empty);
        }

        private void DeleteIt_Historia()
        {
            if (!btnDeleteHistoria.Enabled) return;

            if (bsKlienciZmiany.Current == null) return;

            bool skipFifoTest = false;

            // This local drv hides the form's drv field inside this method and refers to the
            // history row.
            DataRowView drv = (DataRowView)bsKlienciZmiany.Current;

            // Counts entries for the same client whose DataDo is greater than the selected entry's
            // date, written as yyyyMMdd.
            if (Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(string.Format("select COUNT(*) from tblKlienciZmiany WHERE IDOdbiorcy={0} AND DataDo>'{1}'", (int)drv["IDOdbiorcy"], ((DateTime)drv["DataDo"]).ToString("yyyyMMdd")))) > 0)
            {
                if (CommonInfo.LoginType == TypesOfLogin.User)
                {
                    MessageBox.Show("Istnieją zmiany po tej zmianie, usuń najpierw najświeższe zmiany lub poproś administratora, który może usunąć dowolne zmiany", "Uwaga");
                    return;
                }
                if (MessageBox.Show("Istnieją zmiany po tej zmianie, czy na pewno chcesz usunąć ten wpis", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // admin chce usunac pozycje bez usuniecia kolejnych
                    skipFifoTest = true;
                }
            }

            if (skipFifoTest || MessageBox.Show("Czy na pewno chcesz usunąć tą pozycję?", "Uwaga!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The value sits on the adapter's DeleteCommand and is read when Update runs, so
                // it has to be set before RemoveCurrent and the save. It stays until the next
                // LoadData_KlienciHistoria builds a new command with 0.
                daKlienciZmiany.DeleteCommand.Parameters["@SkipFifo"].Value = skipFifoTest;
                bsKlienciZmiany.RemoveCurrent();
                SaveData_Historia();
                // When the entry is the newest one, deleting it can rewrite name and address
                // columns in tblKlienci, and OpenData is called after the save.
                OpenData();
            }
        }

        private void SaveData_Historia()
        {
            // The history save is gated on the delete button, because deletion is the only change
            // this adapter can write.
            if (!btnDeleteHistoria.Enabled) return;

            try
            {
                this.bsKlienciZmiany.EndEdit();
                daKlienciZmiany.Update(dtKlienciZmiany);
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
            LoadData_KlienciHistoria(-1);
        }

        private void LoadData_KlienciHistoria(int ID)
        {
            bsKlienciZmiany = new BindingSource();
            dtKlienciZmiany = new DataTable();
            try
            {
                // *** table ***
                SqlCommand cmd = new SqlCommand(string.Format("select ID, IDODbiorcy, DataDo, Nazwa_Firmy, Ulica, Miasto, Kod_Pocztowy, NIP, Uzytkownik from tblKlienciZmiany WHERE IDOdbiorcy={0} ORDER BY DataDo DESC", _ID), CommonInfo.Conn);
                daKlienciZmiany = new SqlDataAdapter(cmd);
                daKlienciZmiany.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                // With @SkipFifo = 1, a trace row is written first (module, login, time, host, and
                // the entry's DataDo in style 105, dd-mm-yyyy) and then the entry is deleted.
                // Otherwise the entry is deleted only when no later entry exists for that client.
                // In that case its Nazwa_Firmy, Ulica, Miasto and Kod_Pocztowy are first copied
                // back into tblKlienci, stamped with the login and time. NIP is not copied. For
                // example, with entries A (older) and B (newest), deleting B restores B's address
                // and removes B, while deleting A does nothing on the server.
                SqlCommand deleteCommand = new SqlCommand(
                    @"IF @SkipFifo = 1 
BEGIN 
    INSERT INTO toolTraceChanges (NazwaMod, NazwaTabeli, Login, DataOperacji, Przyczyna, Komunikat, Host) 
    SELECT @ModuleName, 'tblKlienciZmiany', @LoginName, GETDATE(), 'usunięcie pozycji z historii z dnia '+CONVERT(VARCHAR, DataDo,105), 'IDODbiorcy='+CAST(IDOdbiorcy as VARCHAR), HOST_NAME() FROM tblKlienciZmiany WHERE ID=@ID
    DELETE FROM tblKlienciZmiany WHERE ID=@ID
END
ELSE
BEGIN
    DECLARE @IDOdbiorcy INT
    DECLARE @DataDo DATETIME
    SELECT @IDOdbiorcy=IDODbiorcy, @DataDo=DataDo from tblKlienciZmiany WHERE ID=@ID
    IF (select COUNT(*) from tblKlienciZmiany WHERE IDOdbiorcy=@IDOdbiorcy AND DataDo>@DataDo)=0
    BEGIN
	    UPDATE tblKlienci SET
			    tblKlienci.Nazwa_Firmy = ZM.Nazwa_Firmy,
			    tblKlienci.Ulica = ZM.Ulica,
			    tblKlienci.Miasto = ZM.Miasto,
			    tblKlienci.Kod_Pocztowy = ZM.Kod_Pocztowy,
                tblKlienci.Aktualizacja=GETDATE(),
                tblKlienci.Uzytkownik=@LoginName
	    FROM
		    tblKlienci KL
	    INNER JOIN tblKlienciZmiany ZM	ON KL.IDOdbiorcy = ZM.IDOdbiorcy AND ZM.ID=@ID
	    DELETE FROM tblKlienciZmiany WHERE ID=@ID
    END
END", CommonInfo.Conn);

                string tempParam = "ID";
                deleteCommand.Parameters.Add(new SqlParameter("@" + tempParam.Replace(" ", "_"), SqlDbType.Int)).SourceVersion = DataRowVersion.Current;
                deleteCommand.Parameters["@" + tempParam.Replace(" ", "_")].SourceColumn = tempParam;

                tempParam = "SkipFifo";
                // @SkipFifo is not tied to a column, so it keeps this value of 0 for every deleted
                // row until it is set explicitly.
                deleteCommand.Parameters.Add(new SqlParameter("@" + tempParam.Replace(" ", "_"), SqlDbType.Bit)).Value = 0;

                // The ?? fallbacks keep both values non-null, because a parameter whose Value is
                // null is treated as not supplied.
                deleteCommand.Parameters.AddWithValue("@ModuleName", CommonInfo.ModuleName ?? string.Empty);
                deleteCommand.Parameters.AddWithValue("@LoginName", CommonInfo.LoginName ?? string.Empty);

                daKlienciZmiany.DeleteCommand = deleteCommand;
                daKlienciZmiany.Fill(dtKlienciZmiany);
                bsKlienciZmiany.DataSource = dtKlienciZmiany;
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
            dgKlienciZmiany.DataSource = bsKlienciZmiany;
            bindingNaviHistoria.BindingSource = bsKlienciZmiany;
            if (ID > 0)
            {
                int position = bsKlienciZmiany.Find("ID", ID);
                if (position >= 0)
                {
                    bsKlienciZmiany.Position = position;
                }
            }
        }
        /// <summary>
        /// The withFilter flag carries the current row filter over to the new binding source. The
        /// grid is hidden while the source is rebuilt. A CROSS APPLY adds IleObrazow, the count of
        /// images in tblKlienciDok_Images per document, which ShowDoc later checks.
        /// </summary>
        public void LoadData_KlienciDok(int ID, bool withFilter)
        {
            string strFilter = string.Empty;
            // The old filter has to be read here, before the next lines replace bsKlienciDok.
            if (withFilter) strFilter = (bsKlienciDok != null ? bsKlienciDok.Filter : string.Empty);
            dgDocs.Visible = false;
            bsKlienciDok = new BindingSource();
            tblKlienciDok = new DataTable();
            try
            {
                // *** table ***
                SqlCommand cmd = new SqlCommand(string.Format("select KD.*, A.IleObrazow from tblKlienciDok KD \r\nCROSS APPLY\r\n(\r\nSELECT COUNT(*) AS IleObrazow FROM tblKlienciDok_Images KDI WHERE KDI.ID_KlienciDOk = KD.ID\r\n) A WHERE KD.IDOdbiorcy={0} ORDER BY Nazwa", _ID), CommonInfo.Conn);
                dabsKlienciDok = new SqlDataAdapter(cmd);
                dabsKlienciDok.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                SqlCommand deleteCommand = new SqlCommand(string.Format("DELETE FROM tblKlienciDok WHERE ID=@ID"), CommonInfo.Conn);
                //Parameters
                string tempParam = "ID";
                deleteCommand.Parameters.Add(new SqlParameter("@" + tempParam.Replace(" ", "_"), SqlDbType.Int)).SourceVersion = DataRowVersion.Current;
                deleteCommand.Parameters["@" + tempParam.Replace(" ", "_")].SourceColumn = tempParam;

                dabsKlienciDok.DeleteCommand = deleteCommand;
                dabsKlienciDok.Fill(tblKlienciDok);
                bsKlienciDok.DataSource = tblKlienciDok;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Enabled = true;
            // The saved filter is applied to the new source before the grid binds to it, so the
            // grid shows only the filtered rows.
            if (!string.IsNullOrEmpty(strFilter)) bsKlienciDok.Filter = strFilter;
            dgDocs.DataSource = bsKlienciDok;
            bindingNaviDocs.BindingSource = bsKlienciDok;

            dgDocs.Visible = true;

            // Find runs on the filtered view, so a document hidden by the filter is not selected.
            if (ID > 0)
            {
                int position = bsKlienciDok.Find("ID", ID);
                if (position >= 0)
                {
                    bsKlienciDok.Position = position;
                }
            }
            // The filter button's checked state shows whether a filter survived the reload.
            btnFilterDocs.Checked = !string.IsNullOrEmpty(strFilter);
            if (dgDocs.Rows.Count > 0) dgDocs.Focus();
        }

        public void AddEdit_Docs(bool addNew)
        {
            // Both the button and the documents group box must be enabled.
            if (!btnAddDocs.Enabled) return;
            if (!gbKlienciDocs.Enabled) return;

            int ID = -1;

            DataRowView drv = (DataRowView)bsKlienciDok.Current;

            if (!addNew)
            {
                if (drv == null) return;
                ID = ((int)(drv["ID"]));
            }
            // The child form gets the document ID (-1 for a new one) and the client's _ID.
            using (F_Klienci_Dok_Add frmKlienci_Dok_Add = new F_Klienci_Dok_Add(ID, _ID))
            {
                if (frmKlienci_Dok_Add.ShowDialog() == DialogResult.OK)
                {
                    // The reload passes false and so drops the filter, which lets Find select the
                    // saved document even if it would not match the filter.
                    LoadData_KlienciDok(frmKlienci_Dok_Add.CurrID, false);
                }
            }
        }
        private void ShowDoc(DataRowView drvDoc)
        {
            // The preview opens only when the document has at least one image. Documents with a
            // count of 0 do nothing.
            if (Convert.ToInt32(drvDoc["IleObrazow"]) > 0)
            {
                using (F_PodgladDok frmPodgladDok = new F_PodgladDok(string.Empty, Convert.ToInt32(drvDoc["ID"]), "KlienciDok"))
                {
                    frmPodgladDok.ShowDialog();
                }
            }
        }
        private void DeleteIt_Docs()
        {
            if (!btnDeleteDocs.Enabled) return;
            if (!gbKlienciDocs.Enabled) return;

            if (bsKlienciDok.Current == null) return;

            // Confirmation comes first. Only on Yes is the row removed and the deletion saved.
            if (System.Windows.Forms.MessageBox.Show("Czy na pewno chcesz usunąć tą pozycję?", "Uwaga!!!", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                bsKlienciDok.RemoveCurrent();
                SaveData_KlienciDocs();
            }
        }
        private void SaveData_KlienciDocs()
        {
            if (!btnAddDocs.Enabled) return;
            if (!gbKlienciDocs.Enabled) return;

            try
            {
                this.bsKlienciDok.EndEdit();
                dabsKlienciDok.Update(tblKlienciDok);
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
            // Unlike the add/edit path, this reload keeps the active filter.
            LoadData_KlienciDok(-1, true);
        }

        /// <summary>
        /// The filter builder is offered a single string field, Nazwa. Its result replaces the
        /// document filter outright, so an empty result clears the filtering. The dialog is opened
        /// 20 pixels right of and below this form.
        /// </summary>
        private void FilterIt_Docs()
        {
            F_FilterBuilderForm frmFiterForm = new F_FilterBuilderForm();
            frmFiterForm.FieldList = new List<F_FilterBuilderForm.FieldsDefinition>()
            {
               new F_FilterBuilderForm.FieldsDefinition(){DisplayName = "Nazwa", FieldName = "Nazwa", Type = F_FilterBuilderForm.FieldTypes.S},
            };
            frmFiterForm.DefaultField = "Nazwa";
            frmFiterForm.Location = new Point(this.Location.X + 20, this.Location.Y + 20);
            frmFiterForm.ShowDialog();
            bsKlienciDok.Filter = frmFiterForm.GetFiter();
            // The dialog is disposed only after GetFiter has been read from it.
            frmFiterForm.Dispose();
            btnFilterDocs.Checked = !string.IsNullOrEmpty(bsKlienciDok.Filter);
        }

        private void btnAddDocs_Click(object sender, EventArgs e)
        {
            AddEdit_Docs(true);
        }

        private void btnEditDocs_Click(object sender, EventArgs e)
        {
            AddEdit_Docs(false);
        }

        private void btnDeleteDocs_Click(object sender, EventArgs e)
        {
            DeleteIt_Docs();
        }

        private void btnFilterDocs_Click(object sender, EventArgs e)
        {
            FilterIt_Docs();
        }

        private void dgDocs_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only double-clicks on the image-count column of a data row open the preview.
            // RowIndex -1 is the header row.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgckd_IleObrazow.Index)
            {
                if ((DataRowView)dgDocs.Rows[e.RowIndex].DataBoundItem != null)
                {
                    DataRowView drvDoc = (DataRowView)dgDocs.Rows[e.RowIndex].DataBoundItem;
                    ShowDoc(drvDoc);
                }
            }
        }

        /// <summary>
        /// The notes table holds at most one relevant row per client, and its first column is the
        /// note text. A DBNull value fails the as string cast to null and becomes an empty text
        /// box, as does a missing row.
        /// </summary>
        private void LoadData_KlienciNotes()
        {
            tbNotatki.Text = string.Empty;
            fktKlienci_uwagi = new DataTable();
            CommonInfo.OpenSQLDataTable(string.Format("SELECT Uwagi FROM fktKlienci_uwagi WHERE IDOdbiorcy={0}", _ID), out fktKlienci_uwagi);
            if (fktKlienci_uwagi.Rows.Count > 0) tbNotatki.Text = fktKlienci_uwagi.Rows[0][0] as string ?? string.Empty;
        }

        private void SaveIt_KlienciNotes()
        {
            if (gbNotes.Enabled)
            {
                // An empty text box means the note is deleted instead of saved as an empty string.
                if (tbNotatki.TextLength == 0)
                {
                    DeleteIt_KlienciNotes();
                }
                else
                {
                    // This upsert updates the client's row when one exists and inserts it
                    // otherwise, both with the current login and time.
                    using (SqlCommand sc = new SqlCommand(
                        @"if EXISTS(select * from fktKlienci_uwagi where IDOdbiorcy=@IDODbiorcy)
	UPDATE fktKlienci_uwagi SET Uwagi=@Uwagi, Uzytkownik=@Uzytkownik, Aktualizacja = GETDATE() WHERE IDOdbiorcy=@IDOdbiorcy
ELSE
	INSERT INTO fktKlienci_uwagi (IDOdbiorcy, Uwagi, Aktualizacja, Uzytkownik)
	VALUES (@IDOdbiorcy, @Uwagi, GETDATE(), @Uzytkownik)", CommonInfo.Conn))
                    {
                        sc.Parameters.AddWithValue("@IDOdbiorcy", _ID);
                        sc.Parameters.AddWithValue("@Uwagi", tbNotatki.Text);
                        sc.Parameters.AddWithValue("@Uzytkownik", CommonInfo.LoginName);

                        try
                        {
                            sc.ExecuteNonQuery();
                        }
                        catch (SqlException ex)
                        {
                            CommonInfo.SQLErrorHandlerMsg(ex);
                        }
                    }
                    // The reload runs even after a failed save, so the text box then shows what
                    // the database holds.
                    LoadData_KlienciNotes();
                }
            }
        }

        private void DeleteIt_KlienciNotes()
        {
            if (gbNotes.Enabled && fktKlienci_uwagi != null)
            {
                // The DELETE runs only if the last load found a row. The reload always runs and so
                // clears the text box.
                if (fktKlienci_uwagi.Rows.Count > 0)
                {
                    CommonInfo.ExecuteNonQuerySQL(string.Format("DELETE FROM fktKlienci_uwagi where IDOdbiorcy={0}", _ID));
                }
                LoadData_KlienciNotes();
            }
        }

        private void btnNotatki_Zapisz_Click(object sender, EventArgs e)
        {
            SaveIt_KlienciNotes();
        }

        private void btnNotatki_Usun_Click(object sender, EventArgs e)
        {
            DeleteIt_KlienciNotes();
        }

        private void OpenStatusKlienta()
        {
            // OpenSQLDataTable reports success as a bool. Only then is the combo rebound, so a
            // failed query leaves the previous list in place.
            if (CommonInfo.OpenSQLDataTable("select Symbol, Opis from tslStatusKlienta ORDER BY Opis", out tslStatusKlienta))
            {
                cbStatusKlienta.DataSource = tslStatusKlienta;
                cbStatusKlienta.DisplayMember = "Opis";
                cbStatusKlienta.ValueMember = "Symbol";
            }
        }
        private void OpenTypyKlientow()
        {
            if (CommonInfo.OpenSQLDataTable("select Typ_Klienta, Nazwa from tslTypyKlientow ORDER BY Nazwa", out tslTypyKlientow))
            {
                cbTypKlienta.DataSource = tslTypyKlientow;
                cbTypKlienta.DisplayMember = "Nazwa";
                cbTypKlienta.ValueMember = "Typ_Klienta";
            }
        }
        /// <summary>
        /// Reads only the most recent check of the given type (highest DataSpr). With no check on
        /// record, image 3 and a "not verified" label are shown, and otherwise the stored state and
        /// date are handed to UstawStatusVAT.
        /// </summary>
        private void SprawdzStatusVAT(byte typ /* 0 - VAT; 1 - VAT UE*/)
        {
            DataTable dttemp = new DataTable();
            CommonInfo.OpenSQLDataTable(string.Format("select TOP 1 * from tblKlienciStatusVAT WHERE IDOdbiorcy={0} AND Typ={1} ORDER BY DataSpr DESC", _ID, typ), out dttemp);
            if (dttemp.Rows.Count == 0)
            {
                if (typ == 0)
                {
                    imgVATStatus.Image = imgList.Images[3];
                    lblStatusVAT.Text = string.Format("VAT niezweryfikowany");
                }
                else
                {
                    imgVATUEStatus.Image = imgList.Images[3];
                    lblStatusVATUE.Text = string.Format("VAT UE niezweryfikowany");
                }
            }
            else
            {
                byte stan = Convert.ToByte(dttemp.Rows[0]["Stan"]);
                DateTime data = Convert.ToDateTime(dttemp.Rows[0]["DataSpr"]);
                UstawStatusVAT(typ, data, stan);
            }
        }
        /// <summary>
        /// Maps a state to an image and a dated label. VAT handles states 0, 1 and 2, while VAT UE
        /// handles only 0 and 1. Any other value leaves the controls as they were. For example, typ
        /// 0 with stan 2 shows Images[2] and "VAT aktywny zwolniony na" followed by the date in
        /// dd-MM-yyyy form.
        /// </summary>
        private void UstawStatusVAT(byte typ /* 0 - VAT; 1 - VAT UE*/, DateTime dataStanu, byte stan)
        {
            if (typ == 0)
            {
                switch (stan)
                {
                    case 0:
                        imgVATStatus.Image = imgList.Images[0];
                        lblStatusVAT.Text = string.Format("VAT nieaktywny na {0:dd-MM-yyyy}", dataStanu);
                        break;
                    case 1:
                        imgVATStatus.Image = imgList.Images[1];
                        lblStatusVAT.Text = string.Format("VAT aktywny na {0:dd-MM-yyyy}", dataStanu);
                        break;
                    case 2:
                        imgVATStatus.Image = imgList.Images[2];
                        lblStatusVAT.Text = string.Format("VAT aktywny zwolniony na {0:dd-MM-yyyy}", dataStanu);
                        break;
                    default: break;
                }
            }
            else
            {
                switch (stan)
                {
                    case 0:
                        imgVATUEStatus.Image = imgList.Images[0];
                        lblStatusVATUE.Text = string.Format("VAT UE nieaktywny na {0:dd-MM-yyyy}", dataStanu);
                        break;
                    case 1:
                        imgVATUEStatus.Image = imgList.Images[1];
                        lblStatusVATUE.Text = string.Format("VAT UE aktywny na {0:dd-MM-yyyy}", dataStanu);
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Each check is inserted as a new row instead of updating one, which is why
        /// SprawdzStatusVAT picks the newest by DataSpr. An empty refID is stored as NULL, while a
        /// null refID fails the equality test and becomes the literal ''. Single quotes are doubled
        /// in both the reference and the login.
        /// </summary>
        private void ZapiszStatusVAT(byte typStatusu, byte stan, DateTime date, string refID)
        {
            CommonInfo.ExecuteNonQuerySQL(string.Format(
                @"insert into tblKlienciStatusVAT (IDODbiorcy, Typ, DataSpr, Stan, RefID, Aktualizacja, Uzytkownik)
                                            VALUES
                                            ({0}, {1}, '{2:yyyyMMdd}', {3}, {4}, GETDATE(), '{5}')", _ID, typStatusu, date, stan, refID == string.Empty ? "NULL" : "'" + (refID ?? string.Empty).Replace("'", "''") + "'", (CommonInfo.LoginName ?? string.Empty).Replace("'", "''")));
        }
        /// <summary>
        /// The parameter _ID hides the form's field here and names the bank row in tslBanki. refID
        /// is handled the same way as in ZapiszStatusVAT. The reload afterwards reselects that bank
        /// row.
        /// </summary>
        private void ZapiszStatusKonta(int _ID, byte stan, DateTime date, string refID)
        {
            CommonInfo.ExecuteNonQuerySQL(string.Format("update tslBanki SET Stan={0}, DataSpr='{1:yyyyMMdd}', RefID={2}, Uzytkownik='{3}', Aktualizacja=GETDATE() WHERE ID={4}", stan, date, refID == string.Empty ? "NULL" : "'" + (refID ?? string.Empty).Replace("'", "''") + "'", (CommonInfo.LoginName ?? string.Empty).Replace("'", "''"), _ID));
            LoadData_Banki(_ID);
        }
        /// <summary>
        /// Builds the three-entry client kind table in memory and binds every lookup combo. Adding
        /// columns to dtRodzaj throws a DuplicateNameException if that table already has them, so
        /// this runs once per form.
        /// </summary>
        private void OpenDictionaries()
        {
            dtRodzaj.Columns.Add("Symbol", typeof(string));
            dtRodzaj.Columns.Add("Nazwa", typeof(string));
            dtRodzaj.Rows.Add("F", "klient - nabywca");
            dtRodzaj.Rows.Add("P", "klient potencjalny");
            dtRodzaj.Rows.Add("M", "miejsce dostawy");
            cbRodzaj.DisplayMember = "Nazwa";
            cbRodzaj.ValueMember = "Symbol";

            // Display and value members are set before the DataSource, so the combo uses them as
            // soon as it binds.
            cbRodzaj.DataSource = dtRodzaj;

            OpenStatusKlienta();
            OpenTypyKlientow();

            if (CommonInfo.OpenSQLDataTable("select IDKraju, Nazwa from tslKraje ORDER By Nazwa", out tslKraje))
            {
                cbIDKraju.DataSource = tslKraje;
                cbIDKraju.DisplayMember = "Nazwa";
                cbIDKraju.ValueMember = "IDKraju";
            }
            // Countries are loaded into a second table because combos bound to the same DataTable
            // share one position in the form's BindingContext, and changing one would then change
            // the other.
            if (CommonInfo.OpenSQLDataTable("select IDKraju, Nazwa from tslKraje ORDER By Nazwa", out tslKrajeJezyk))
            {
                cbJezykDok.DataSource = tslKrajeJezyk;
                cbJezykDok.DisplayMember = "Nazwa";
                cbJezykDok.ValueMember = "IDKraju";
            }
            if (CommonInfo.OpenSQLDataTable("select ID, Nazwa from dbo.Fn_TypyDokToz()", out dtTypyDokToz))
            {
                cbDokToz_Rodzaj.DataSource = dtTypyDokToz;
                cbDokToz_Rodzaj.DisplayMember = "Nazwa";
                cbDokToz_Rodzaj.ValueMember = "ID";
            }
            if (CommonInfo.OpenSQLDataTable("select Nazwa from tslSposobyZaplat ORDER By Nazwa", out tslSposobyZaplat))
            {
                cbSposobZaplaty.DataSource = tslSposobyZaplat;
                cbSposobZaplaty.DisplayMember = "Nazwa";
                cbSposobZaplaty.ValueMember = "Nazwa";
            }
            if (CommonInfo.OpenSQLDataTable("select IDWaluty from tslWaluta ORDER By IDWaluty", out tslWaluta))
            {
                cbWaluta.DataSource = tslWaluta;
                cbWaluta.DisplayMember = "IDWaluty";
                cbWaluta.ValueMember = "IDWaluty";
            }
            if (CommonInfo.OpenSQLDataTable("select SymbolRynku, Nazwa from tslSegmenty ORDER By Nazwa", out tslSegmenty))
            {
                cbSymbolRynku.DataSource = tslSegmenty;
                cbSymbolRynku.DisplayMember = "Nazwa";
                cbSymbolRynku.ValueMember = "SymbolRynku";
            }
            if (CommonInfo.OpenSQLDataTable("select  Nazwa from tslRegiony ORDER By Nazwa", out tslRegiony))
            {
                cbRegion.DataSource = tslRegiony;
                cbRegion.DisplayMember = "Nazwa";
                cbRegion.ValueMember = "Nazwa";
            }
            if (CommonInfo.OpenSQLDataTable("select Nr, Nazwa from tslTrasy ORDER By Nazwa", out tslTrasy))
            {
                cbTrasa.DisplayMember = "Nazwa";
                cbTrasa.ValueMember = "Nr";
                cbTrasa.DisplayMemberColList = new string []{ "Nazwa", "Nr" };
                cbTrasa.DataSource = tslTrasy;
            }
        }

        /// <summary>
        /// Opens the status editor for a symbol and, on OK, reloads the statuses so that a newly
        /// added symbol exists in the list before it is selected.
        /// </summary>
        private void OtworzOknoStatusy(string symb)
        {
            using (F_StatusKlienta_Add frmKartoteka_Add = new F_StatusKlienta_Add(symb))
            {
                if (frmKartoteka_Add.ShowDialog() == DialogResult.OK)
                {
                    OpenStatusKlienta();
                    cbStatusKlienta.SelectedValue = frmKartoteka_Add.CurrSymbol;
                }
            }
        }
        /// <summary>
        /// Same flow for client types: after OK the type list is reloaded first, so CurrTypKlienta
        /// can be selected.
        /// </summary>
        private void OtworzOknoTypyKlienta(string symb)
        {
            using (F_TypyKlientow_Add frmKartoteka_Add = new F_TypyKlientow_Add(symb))
            {
                if (frmKartoteka_Add.ShowDialog() == DialogResult.OK)
                {
                    OpenTypyKlientow();
                    cbTypKlienta.SelectedValue = frmKartoteka_Add.CurrTypKlienta;
                }
            }
        }
    }
}
