/*
 * Lets the user pick a configured SQL Server connection and log in. The constructor fills the list
 * from the SqlClient entries of connectionStrings. btnOK_Click opens the chosen connection, finds
 * an active user by login and compares the stored hash with SkrotHasla of the typed password. The
 * public properties are set only on success, together with DialogResult OK, so callers should read
 * them only after an OK result.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// Login: the connections come from the program's settings (connectionStrings), the login and
    /// password are checked against toolSysUzytkownicy (Haslo = hex SHA-256 of the password).
    /// </summary>
    public partial class F_Login : Form
    {
        public string LoginName { get; private set; }
        public string UserName { get; private set; }
        public string LoginType { get; private set; }
        public string ConnString { get; private set; }
        public string ConnectionName { get; private set; }

        public F_Login()
        {
            InitializeComponent();
            foreach (ConnectionStringSettings cs in ConfigurationManager.ConnectionStrings)
            {
                // Skips the entry named LocalSqlServer and any connection of another provider,
                // since the login check uses SqlClient.
                if (cs.Name != "LocalSqlServer" && cs.ProviderName == "System.Data.SqlClient")
                    cbPolaczenie.Items.Add(cs.Name);
            }
            if (cbPolaczenie.Items.Count > 0)
                cbPolaczenie.SelectedIndex = 0;
        }

        /// <summary>
        /// The UTF-8 bytes of the password give a 32-byte SHA-256 digest. BitConverter writes it as
        /// "AB-CD-…", and removing dashes and lowering the case leaves 64 lowercase hex characters,
        /// the form Haslo must hold because the comparison is case-sensitive.
        /// </summary>
        public static string SkrotHasla(string haslo)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(haslo))).Replace("-", string.Empty).ToLowerInvariant();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cbPolaczenie.SelectedItem == null)
            {
                gnMsgBox.MsgBox.Show("Brak zdefiniowanych połączeń w ustawieniach programu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string connString = ConfigurationManager.ConnectionStrings[(string)cbPolaczenie.SelectedItem].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                using (SqlCommand cmd = new SqlCommand("SELECT Login, Nazwa, Typ, Haslo FROM toolSysUzytkownicy WHERE UPPER(Login)=@Login AND Aktywny=1", conn))
                {
                    // Both sides are uppercased, so "abc" and "ABC" find the same user; only the
                    // first matching active row is read.
                    cmd.Parameters.AddWithValue("@Login", tbLogin.Text.Trim().ToUpper());
                    conn.Open();
                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        // A null Haslo becomes empty text, which never equals a 64-character
                        // digest, so such a user cannot log in.
                        if (!rd.Read() || (rd["Haslo"] as string ?? string.Empty) != SkrotHasla(tbHaslo.Text))
                        {
                            gnMsgBox.MsgBox.Show("Nieprawidłowy login lub hasło", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            tbHaslo.Clear();
                            tbHaslo.Focus();
                            return;
                        }
                        LoginName = (string)rd["Login"];
                        // The "as" casts fall back when a column is NULL: the name falls back to
                        // the login, and the type falls back to empty text.
                        UserName = rd["Nazwa"] as string ?? LoginName;
                        LoginType = rd["Typ"] as string ?? string.Empty;
                    }
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught; it shows the first error and keeps the dialog open
                // without setting any property.
                gnMsgBox.MsgBox.Show("Nie można połączyć się z bazą danych: " + ex.Errors[0].Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ConnString = connString;
            ConnectionName = (string)cbPolaczenie.SelectedItem;
            DialogResult = DialogResult.OK;
        }
    }
}
