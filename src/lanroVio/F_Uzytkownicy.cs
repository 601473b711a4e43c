/*
 * Lets an administrator edit user accounts in one grid and, when access management is on, the
 * selected user's per-warehouse access in a second grid. The users grid is bound through a
 * BindingSource to a table that a SqlDataAdapter fills and later writes back. On load the module
 * id is looked up first, then LoadData fills the users and LoadDostep the access rows of the
 * current user. Whenever the current user changes, that user's pending access edits are written
 * before the next user's rows are loaded. Saving checks logins and new passwords, writes access
 * rows, then user rows, and reloads everything.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// Users (toolSysUzytkownicy) and, with access management on, the warehouses of this module
    /// each user may work in (toolSysAppsAccess: SubModID = Nr_Mag, Dostep, Prawa).
    /// </summary>
    public partial class F_Uzytkownicy : Form
    {
        /// <summary>
        /// Rebuilt on every LoadData; its three commands write dt back to the database when the
        /// user saves.
        /// </summary>
        private SqlDataAdapter da;
        /// <summary>
        /// Replaced on every load, so bs and the grid are pointed at the new table each time.
        /// </summary>
        private DataTable dt = new DataTable();
        private BindingSource bs = new BindingSource();
        /// <summary>
        /// One row per warehouse for the user named by _idLogDostep; IDDostepu is DBNull where that
        /// user has no access row yet.
        /// </summary>
        private DataTable dtDostep = new DataTable();
        private readonly bool _zarzadzanieDostepem;
        /// <summary>
        /// Null when the module has no licence entry; LoadDostep then never queries and the access
        /// grid stays empty.
        /// </summary>
        private object _idMod;
        /// <summary>
        /// Used by bs_CurrentChanged to detect a change of user, and by ZapiszDostep as the owner
        /// of the rows it writes.
        /// </summary>
        private object _idLogDostep;

        public F_Uzytkownicy(bool zarzadzanieDostepem)
        {
            InitializeComponent();
            _zarzadzanieDostepem = zarzadzanieDostepem;
            dgUzytkownicy.AutoGenerateColumns = false;
            bs.CurrentChanged += new EventHandler(bs_CurrentChanged);
            dgDostep.AutoGenerateColumns = false;

            // The combo column shows the description but stores the one-letter code, which matches
            // the Char(1) @Typ parameter.
            DataTable typy = new DataTable();
            typy.Columns.Add("Typ", typeof(string));
            typy.Columns.Add("Opis", typeof(string));
            typy.Rows.Add("A", "Administrator");
            typy.Rows.Add("S", "Serwis");
            typy.Rows.Add("U", "Użytkownik");
            dgcTyp.ValueMember = "Typ";
            dgcTyp.DisplayMember = "Opis";
            dgcTyp.DataSource = typy;
        }

        private void LoadData()
        {
            dt = new DataTable();
            // Haslo has no grid column; it is loaded anyway so that UPDATE writes back the stored
            // value when no new password was set.
            da = new SqlDataAdapter(new SqlCommand("SELECT ID, Login, Nazwa, Typ, Aktywny, Haslo FROM toolSysUzytkownicy ORDER BY Login", CommonInfo.Conn));
            da.InsertCommand = Polecenie("INSERT INTO toolSysUzytkownicy (Login, Nazwa, Typ, Aktywny, Haslo) VALUES (@Login, @Nazwa, @Typ, @Aktywny, @Haslo)");
            da.UpdateCommand = Polecenie("UPDATE toolSysUzytkownicy SET Login=@Login, Nazwa=@Nazwa, Typ=@Typ, Aktywny=@Aktywny, Haslo=@Haslo WHERE ID=@ID");
            // Both statements run as one batch, so a user's access rows are removed before the
            // user row itself. @ID takes the original version because a deleted row has no current
            // values.
            da.DeleteCommand = new SqlCommand("DELETE FROM toolSysAppsAccess WHERE IDLog=@ID; DELETE FROM toolSysUzytkownicy WHERE ID=@ID", CommonInfo.Conn);
            da.DeleteCommand.Parameters.Add("@ID", SqlDbType.Int, 4, "ID").SourceVersion = DataRowVersion.Original;
            try
            {
                // After a failed fill dt has no columns, so the Contains check below skips the
                // defaults and the grid stays empty.
                da.Fill(dt);
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
            if (dt.Columns.Contains("Typ"))
            {
                // Rows added by btnDodaj start as type U and active.
                dt.Columns["Typ"].DefaultValue = "U";
                dt.Columns["Aktywny"].DefaultValue = true;
            }
            bs.DataSource = dt;
            dgUzytkownicy.DataSource = bs;
            // Called explicitly because rebinding may leave the same user current, in which case
            // bs_CurrentChanged would not reload the access rows.
            LoadDostep();
        }

        private SqlCommand Polecenie(string sql)
        {
            SqlCommand cmd = new SqlCommand(sql, CommonInfo.Conn);
            cmd.Parameters.Add("@Login", SqlDbType.VarChar, 30, "Login");
            cmd.Parameters.Add("@Nazwa", SqlDbType.VarChar, 100, "Nazwa");
            cmd.Parameters.Add("@Typ", SqlDbType.Char, 1, "Typ");
            cmd.Parameters.Add("@Aktywny", SqlDbType.Bit, 1, "Aktywny");
            cmd.Parameters.Add("@Haslo", SqlDbType.VarChar, 64, "Haslo");
            cmd.Parameters.Add("@ID", SqlDbType.Int, 4, "ID");
            return cmd;
        }

        private DataRowView BiezacyUzytkownik
        {
            get { return bs.Current as DataRowView; }
        }

        /// <summary>
        /// The warehouses with the current user's access to them; a user not yet saved has none.
        /// </summary>
        private void LoadDostep()
        {
            // Access is loaded only for a saved user; a new row has a DBNull ID until it is saved
            // and reloaded, so its grid shows an empty table.
            dtDostep = new DataTable();
            DataRowView uz = BiezacyUzytkownik;
            _idLogDostep = uz == null ? null : uz["ID"];
            if (_zarzadzanieDostepem && _idMod != null && _idLogDostep != null && _idLogDostep != DBNull.Value)
            {
                // The LEFT JOIN lists every warehouse, with Dostep 0 and a NULL IDDostepu where no
                // row exists. ZapiszDostep relies on that NULL to choose INSERT over UPDATE.
                using (SqlCommand cmd = new SqlCommand(@"SELECT MG.Nr_Mag, MG.Nazwa, ISNULL(AA.Dostep, 0) AS Dostep, AA.Prawa, AA.ID AS IDDostepu
FROM tslMagazyn MG LEFT JOIN toolSysAppsAccess AA ON AA.SubModID = MG.Nr_Mag AND AA.IDLog = @IDLog AND AA.IDMod = @IDMod
ORDER BY MG.Nr_Mag", CommonInfo.Conn))
                {
                    cmd.Parameters.AddWithValue("@IDLog", _idLogDostep);
                    cmd.Parameters.AddWithValue("@IDMod", _idMod);
                    try
                    {
                        new SqlDataAdapter(cmd).Fill(dtDostep);
                    }
                    catch (SqlException ex)
                    {
                        CommonInfo.SQLErrorHandlerMsg(ex);
                    }
                }
            }
            dgDostep.DataSource = dtDostep;
            lblDostep.Text = uz == null ? "Dostęp do magazynów" : string.Format("Dostęp do magazynów: {0}", uz["Login"]);
        }

        /// <summary>
        /// Writes with _idLogDostep, so it must run before LoadDostep switches to another user.
        /// EndCurrentEdit commits the row still being edited so that it counts as Modified. Rows
        /// are never added or deleted in this grid, so only Modified rows are written.
        /// SqlExceptions go to the caller.
        /// </summary>
        private void ZapiszDostep()
        {
            dgDostep.EndEdit();
            BindingContext[dtDostep].EndCurrentEdit();
            if (dtDostep.GetChanges() == null)
            {
                return;
            }
            foreach (DataRow dr in dtDostep.Rows)
            {
                if (dr.RowState != DataRowState.Modified)
                {
                    continue;
                }
                // For example, ticking warehouse 3 when IDDostepu is NULL inserts a row with
                // SubModID 3; an existing row is updated by its ID.
                string sql = dr["IDDostepu"] == DBNull.Value
                    ? "INSERT INTO toolSysAppsAccess (IDLog, IDMod, SubModID, Dostep, Prawa) VALUES (@IDLog, @IDMod, @SubModID, @Dostep, @Prawa)"
                    : "UPDATE toolSysAppsAccess SET Dostep=@Dostep, Prawa=@Prawa WHERE ID=@ID";
                using (SqlCommand cmd = new SqlCommand(sql, CommonInfo.Conn))
                {
                    cmd.Parameters.AddWithValue("@IDLog", _idLogDostep);
                    cmd.Parameters.AddWithValue("@IDMod", _idMod);
                    cmd.Parameters.AddWithValue("@SubModID", Convert.ToInt16(dr["Nr_Mag"]));
                    cmd.Parameters.AddWithValue("@Dostep", Convert.ToBoolean(dr["Dostep"]));
                    cmd.Parameters.AddWithValue("@Prawa", dr["Prawa"]);
                    // Every parameter is added for both statements; each statement reads only the
                    // ones it names.
                    cmd.Parameters.AddWithValue("@ID", dr["IDDostepu"]);
                    cmd.ExecuteNonQuery();
                }
            }
            dtDostep.AcceptChanges();
        }

        private void SaveData()
        {
            // Validate and EndEdit commit the cell still being edited, so its value is in the row
            // before the checks.
            Validate();
            dgUzytkownicy.EndEdit();
            dgDostep.EndEdit();
            foreach (DataRow dr in dt.Rows)
            {
                // Deleted rows are tested first because reading their current values would throw.
                // The first row with an empty or whitespace login stops the whole save.
                if (dr.RowState != DataRowState.Deleted && (dr["Login"] == DBNull.Value || ((string)dr["Login"]).Trim().Length == 0))
                {
                    MessageBox.Show("Podaj login użytkownika", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Only new rows need a password; existing rows keep the Haslo that was loaded.
                if (dr.RowState == DataRowState.Added && dr["Haslo"] == DBNull.Value)
                {
                    MessageBox.Show(string.Format("Ustaw hasło użytkownika {0}", dr["Login"]), "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            try
            {
                // Access goes first while _idLogDostep still names the shown user. LoadData then
                // rebuilds both tables. If the user update fails, the access rows already written
                // stay in the database.
                ZapiszDostep();
                da.Update(dt);
                LoadData();
            }
            catch (SqlException ex)
            {
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
        }

        /// <summary>
        /// The password is kept as the login checks it (F_Login.SkrotHasla).
        /// </summary>
        private void btnUstawHaslo_Click(object sender, EventArgs e)
        {
            // Nothing happens with an empty box or no current user. The value reaches the database
            // only on the next save; the label says it is pending.
            DataRowView uz = BiezacyUzytkownik;
            if (uz == null || tbHaslo.Text.Length == 0)
            {
                return;
            }
            uz["Haslo"] = F_Login.SkrotHasla(tbHaslo.Text);
            uz.EndEdit();
            tbHaslo.Clear();
            lblHasloUstawione.Text = string.Format("Hasło dla {0} zostanie zapisane", uz["Login"]);
        }

        private void F_Uzytkownicy_Load(object sender, EventArgs e)
        {
            if (_zarzadzanieDostepem)
            {
                // Runs before LoadData because LoadDostep needs _idMod. CommonInfo.Conn must
                // already be open, since it is not opened here. ExecuteScalar returns null when no
                // row matches.
                using (SqlCommand cmd = new SqlCommand("SELECT IDMod FROM toolSysLicencja WHERE NazwaMod=@NazwaMod", CommonInfo.Conn))
                {
                    cmd.Parameters.AddWithValue("@NazwaMod", CommonInfo.ModuleName ?? string.Empty);
                    _idMod = cmd.ExecuteScalar();
                }
                if (_idMod == null)
                {
                    lblDostep.Text = "Brak licencji modułu - nie można przydzielić dostępu";
                }
            }
            splitContainer.Panel2Collapsed = !_zarzadzanieDostepem;
            LoadData();
        }

        private void bs_CurrentChanged(object sender, EventArgs e)
        {
            // The access of the user left behind is written before the next user's is shown.
            DataRowView uz = BiezacyUzytkownik;
            // Equals compares the boxed IDs by value. If writing fails, the error is shown and the
            // next user's rows are loaded anyway.
            if (!Equals(uz == null ? null : uz["ID"], _idLogDostep))
            {
                try
                {
                    ZapiszDostep();
                }
                catch (SqlException ex)
                {
                    CommonInfo.SQLErrorHandlerMsg(ex);
                }
                LoadDostep();
            }
        }

        /// <summary>
        /// A new user is a row of the table, edited in the grid as the others. Mono's grid lists
        /// its own new row twice, and a row of AddNew again when it is committed.
        /// </summary>
        private void btnDodaj_Click(object sender, EventArgs e)
        {
            // MoveLast makes the appended row current, so the user can type into it straight away.
            dt.Rows.Add(dt.NewRow());
            bs.MoveLast();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void dg_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Grid data errors, such as a Typ code missing from the combo list, are ignored
            // instead of raising the default error dialog.
            e.ThrowException = false;
        }
    }
}
