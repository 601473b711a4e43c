/*
 * Edits the fiscal-year table in a bound grid and writes the changes back through one
 * SqlDataAdapter. LoadData reads the rows, builds the insert, update and delete commands with
 * Polecenie, sets defaults for new rows and hooks dt_ColumnChanged. SaveData pushes pending grid
 * edits into the table, checks the rows with Sprawdz, then calls da.Update and reloads. A ticked
 * default box is committed at once by the grid handler, so dt_ColumnChanged clears the other
 * defaults right away.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using lanroVio;

namespace GN_OKP
{
    /// <summary>
    /// Fiscal years (tblOkresySpraw). Exactly one of them is the default one the program starts
    /// in; marking a year as default clears the mark on the others.
    /// </summary>
    public partial class F_OkresSpraw : Form
    {
        private SqlDataAdapter da;
        private DataTable dt = new DataTable();
        /// <summary>
        /// Set while dt_ColumnChanged clears other rows, so the ColumnChanged events raised by
        /// those writes return at once.
        /// </summary>
        private bool _zmianaDomyslnego;

        public F_OkresSpraw()
        {
            InitializeComponent();
            dgMain.AutoGenerateColumns = false;
        }

        private void LoadData()
        {
            dt = new DataTable();
            // Newest year first, because of DataOd DESC; the connection is the shared
            // CommonInfo.Conn.
            da = new SqlDataAdapter(new SqlCommand("SELECT Symbol, DataOd, DataDo, Domyslny, SposobLiczeniaFa, SposobLiczeniaPar, FakturyEksportowe FROM tblOkresySpraw ORDER BY DataOd DESC", CommonInfo.Conn));

            // Shared SET list for the update; Aktualizacja is stamped by the server with
            // GETDATE().
            string kolumny = "Symbol=@Symbol, DataOd=@DataOd, DataDo=@DataDo, Domyslny=@Domyslny, SposobLiczeniaFa=@SposobLiczeniaFa, SposobLiczeniaPar=@SposobLiczeniaPar, FakturyEksportowe=@FakturyEksportowe, Aktualizacja=GETDATE(), Uzytkownik=@Uzytkownik";
            da.InsertCommand = Polecenie("INSERT INTO tblOkresySpraw (Symbol, DataOd, DataDo, Domyslny, SposobLiczeniaFa, SposobLiczeniaPar, FakturyEksportowe, Aktualizacja, Uzytkownik) VALUES (@Symbol, @DataOd, @DataDo, @Domyslny, @SposobLiczeniaFa, @SposobLiczeniaPar, @FakturyEksportowe, GETDATE(), @Uzytkownik)", true);
            // The WHERE key comes from the row's original Symbol, so the row is still found by its
            // stored key.
            da.UpdateCommand = Polecenie("UPDATE tblOkresySpraw SET " + kolumny + " WHERE Symbol=@OrgSymbol", true);
            // false means no value parameters; only @OrgSymbol is added, because the SQL contains
            // it.
            da.DeleteCommand = Polecenie("DELETE FROM tblOkresySpraw WHERE Symbol=@OrgSymbol", false);
            try
            {
                // If Fill fails, the error is shown and dt stays empty with no columns, which is
                // why the defaults below check Contains first.
                da.Fill(dt);
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
            if (dt.Columns.Contains("Domyslny"))
            {
                dt.Columns["Domyslny"].DefaultValue = false;
                dt.Columns["SposobLiczeniaFa"].DefaultValue = 0;
                dt.Columns["SposobLiczeniaPar"].DefaultValue = 0;
                dt.Columns["FakturyEksportowe"].DefaultValue = 0;
                // A new row starts as the current calendar year Y, from 1 January Y to 31 December
                // Y.
                dt.Columns["DataOd"].DefaultValue = new DateTime(DateTime.Today.Year, 1, 1);
                dt.Columns["DataDo"].DefaultValue = new DateTime(DateTime.Today.Year, 12, 31);
            }
            // dt is a new table on every load, so the handler is attached once per table.
            dt.ColumnChanged += new DataColumnChangeEventHandler(dt_ColumnChanged);
            dgMain.DataSource = dt;
        }

        private SqlCommand Polecenie(string sql, bool wartosci)
        {
            SqlCommand cmd = new SqlCommand(sql, CommonInfo.Conn);
            if (wartosci)
            {
                cmd.Parameters.Add("@Symbol", SqlDbType.NVarChar, 10, "Symbol");
                cmd.Parameters.Add("@DataOd", SqlDbType.DateTime, 8, "DataOd");
                cmd.Parameters.Add("@DataDo", SqlDbType.DateTime, 8, "DataDo");
                cmd.Parameters.Add("@Domyslny", SqlDbType.Bit, 1, "Domyslny");
                cmd.Parameters.Add("@SposobLiczeniaFa", SqlDbType.Int, 4, "SposobLiczeniaFa");
                cmd.Parameters.Add("@SposobLiczeniaPar", SqlDbType.Int, 4, "SposobLiczeniaPar");
                cmd.Parameters.Add("@FakturyEksportowe", SqlDbType.Int, 4, "FakturyEksportowe");
                // Not mapped to a column: the same login goes to every row, and a null login
                // becomes an empty string.
                cmd.Parameters.AddWithValue("@Uzytkownik", CommonInfo.LoginName ?? string.Empty);
            }
            if (sql.Contains("@OrgSymbol"))
            {
                SqlParameter p = cmd.Parameters.Add("@OrgSymbol", SqlDbType.NVarChar, 10, "Symbol");
                // Reads the value as it was loaded, not as edited.
                p.SourceVersion = DataRowVersion.Original;
            }
            return cmd;
        }

        private void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Acts only when Domyslny becomes true; a change to false or DBNull, or a nested
            // event, returns.
            if (_zmianaDomyslnego || e.Column.ColumnName != "Domyslny" || !(e.Row["Domyslny"] is bool) || !(bool)e.Row["Domyslny"])
            {
                return;
            }
            _zmianaDomyslnego = true;
            foreach (DataRow dr in dt.Rows)
            {
                // Deleted rows are skipped, because reading a deleted row's current value throws.
                if (dr != e.Row && dr.RowState != DataRowState.Deleted && dr["Domyslny"] is bool && (bool)dr["Domyslny"])
                {
                    dr["Domyslny"] = false;
                }
            }
            _zmianaDomyslnego = false;
        }

        /// <summary>
        /// Every year needs a symbol and a start not after its end, and one year must be the
        /// default.
        /// </summary>
        private bool Sprawdz()
        {
            int domyslne = 0;
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                // The string cast runs only after the DBNull check has passed.
                if (dr["Symbol"] == DBNull.Value || ((string)dr["Symbol"]).Trim().Length == 0 || dr["DataOd"] == DBNull.Value || dr["DataDo"] == DBNull.Value)
                {
                    MessageBox.Show("Podaj symbol oraz daty początku i końca okresu", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                if ((DateTime)dr["DataOd"] > (DateTime)dr["DataDo"])
                {
                    MessageBox.Show(string.Format("Okres {0}: data początku jest późniejsza niż data końca", dr["Symbol"]), "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                if ((bool)dr["Domyslny"])
                {
                    domyslne++;
                }
            }
            // Zero or several defaults both fail; for example, two ticked years give 2 and the
            // message.
            if (domyslne != 1)
            {
                MessageBox.Show("Wskaż jeden okres domyślny", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        private void SaveData()
        {
            // These three calls push the value still being edited in the grid into dt, so Sprawdz
            // and Update see it.
            Validate();
            dgMain.EndEdit();
            BindingContext[dt].EndCurrentEdit();
            if (!Sprawdz())
            {
                return;
            }
            try
            {
                // If Update throws, dt keeps its pending changes, so the user can correct them and
                // save again.
                da.Update(dt);
                // Reloading gives a fresh table whose rows are all unchanged again.
                LoadData();
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
        }

        private void F_OkresSpraw_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void dgMain_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A check box is written to the row at once, so the other years lose the mark at once.
            if (dgMain.IsCurrentCellDirty && dgMain.CurrentCell is DataGridViewCheckBoxCell)
            {
                // Without this commit, the box would reach the row only when the user leaves the
                // cell.
                dgMain.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The symbol is the key the documents refer to, so only a new year's symbol is typed.
            DataRowView drv = dgMain.Rows[e.RowIndex].DataBoundItem as DataRowView;
            // Added and Detached rows are new, so their symbol stays editable; every other row's
            // symbol cell refuses editing.
            e.Cancel = e.ColumnIndex == dgcSymbol.Index && drv != null && drv.Row.RowState != DataRowState.Added && drv.Row.RowState != DataRowState.Detached;
        }

        private void dgMain_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // The exception is only shown; the grid then keeps the user in the cell instead of
            // throwing.
            MessageBox.Show("Błędna wartość: " + e.Exception.Message, "Uwaga");
        }
    }
}
