/*
 * Keeps per-form and program-wide settings as named values in an XML file under the user's
 * application-data folder, and shared system variables in the database table toolSysVars. Every
 * read loads the file again, and every write loads, changes and saves the whole file, so nothing
 * is cached between calls. Values are grouped in sections named after a form, or after the global
 * section. SaveSettings and ApplySettings use this to store and restore window bounds, window
 * state and grid column widths. The database methods open their own connection per call, report
 * SQL errors through CommonInfo and then return the default or what was read so far.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace lanroVio
{
    /// <summary>
    /// Ustawienia lokalne: formularza (sekcja o nazwie formularza) i globalne programu, w pliku XML
    /// użytkownika (ApplicationData/RENRONEX/&lt;produkt&gt;.settings.xml). Do tego zmienne systemowe
    /// bazy danych (tabela toolSysVars).
    /// </summary>
    public class FormSettingStore
    {
        /// <summary>
        /// A form named the same would share its section with the global settings.
        /// </summary>
        private const string GlobalSection = "_Global";
        /// <summary>
        /// Section used by the overloads that take no Form.
        /// </summary>
        private readonly string _formName;

        public FormSettingStore(string formName)
        {
            _formName = formName;
        }

        /// <summary>Plik ustawień użytkownika.</summary>
        public static string SettingsFile
        {
            // Built on each call from the ApplicationData folder and Application.ProductName.
            get
            {
                string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RENRONEX");
                return Path.Combine(dir, Application.ProductName + ".settings.xml");
            }
        }

        #region Plik ustawień

        private static XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            // A missing or malformed file yields an empty document with a root element; a
            // malformed file is overwritten by the next write. I/O errors are not caught.
            if (File.Exists(SettingsFile))
            {
                try
                {
                    doc.Load(SettingsFile);
                }
                catch (XmlException)
                {
                    doc = new XmlDocument();
                }
            }
            if (doc.DocumentElement == null)
                doc.AppendChild(doc.CreateElement("Ustawienia"));
            return doc;
        }

        /// <summary>
        /// Looks up a value at Ustawienia/Sekcja[nazwa]/Wartosc[nazwa]. If several sections share a
        /// name, the last one is used; for values, the first match wins. With create false the
        /// document is left unchanged and null is returned; with create true, a missing section or
        /// value is appended.
        /// </summary>
        private static XmlElement FindValue(XmlDocument doc, string section, string name, bool create)
        {
            XmlElement sect = null;
            foreach (XmlElement e in doc.DocumentElement.ChildNodes)
                if (e.GetAttribute("nazwa") == section)
                    sect = e;
            if (sect == null)
            {
                if (!create)
                    return null;
                sect = doc.CreateElement("Sekcja");
                sect.SetAttribute("nazwa", section);
                doc.DocumentElement.AppendChild(sect);
            }
            foreach (XmlElement v in sect.ChildNodes)
                if (v.GetAttribute("nazwa") == name)
                    return v;
            if (!create)
                return null;
            XmlElement val = doc.CreateElement("Wartosc");
            val.SetAttribute("nazwa", name);
            sect.AppendChild(val);
            return val;
        }

        private static string ReadValue(string section, string name, string defaultValue)
        {
            XmlElement v = FindValue(Load(), section, name, false);
            // A stored value counts even when it is empty, so a value written as null reads back
            // as "" and not as the default.
            return v == null ? defaultValue : v.InnerText;
        }

        private static void WriteValues(string section, IDictionary<string, string> values)
        {
            // Several values are written in one load and save, which is why SaveSettings collects
            // them in a dictionary first.
            XmlDocument doc = Load();
            foreach (KeyValuePair<string, string> kv in values)
                FindValue(doc, section, kv.Key, true).InnerText = kv.Value ?? string.Empty;
            // Creates the folder on the first save; the call does nothing if the folder already
            // exists.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            doc.Save(SettingsFile);
        }

        private static void WriteValue(string section, string name, string value)
        {
            WriteValues(section, new Dictionary<string, string> { { name, value } });
        }

        #endregion

        #region Ustawienia formularza i globalne

        public string GetSettingValue(string name, string defaultValue)
        {
            return ReadValue(_formName, name, defaultValue);
        }

        public string GetSettingValue(Form form, string name, string defaultValue)
        {
            return ReadValue(form.Name, name, defaultValue);
        }

        public void SetSettingValue(string name, string value)
        {
            WriteValue(_formName, name, value);
        }

        public void SetSettingValue(Form form, string name, string value)
        {
            WriteValue(form.Name, name, value);
        }

        public string GetGlobalAppSettingValue(string name, string defaultValue)
        {
            return ReadValue(GlobalSection, name, defaultValue);
        }

        public void SetGlobalAppSettingValue(string name, string value)
        {
            WriteValue(GlobalSection, name, value);
        }

        /// <summary>Zapisuje położenie i rozmiar formularza oraz szerokości kolumn jego siatek.</summary>
        public void SaveSettings(Form form)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            values["WindowState"] = form.WindowState.ToString();
            // RestoreBounds is used when the form is maximized or minimized, so the normal-size
            // rectangle is kept, e.g. "10;20;800;600". The invariant culture keeps the text
            // readable whatever the locale.
            Rectangle r = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            values["Bounds"] = string.Format(CultureInfo.InvariantCulture, "{0};{1};{2};{3}", r.X, r.Y, r.Width, r.Height);
            // Keys look like "dgUzytkownicy.dgcLogin.Width", so a column is matched by its grid
            // and column names.
            foreach (DataGridView grid in Grids(form))
                foreach (DataGridViewColumn col in grid.Columns)
                    values[grid.Name + "." + col.Name + ".Width"] = col.Width.ToString(CultureInfo.InvariantCulture);
            WriteValues(form.Name, values);
        }

        /// <summary>Przywraca to, co zapisał SaveSettings.</summary>
        public void ApplySettings(Form form)
        {
            // A missing entry splits into one empty string, fails the length check, and leaves the
            // form as designed.
            string[] b = ReadValue(form.Name, "Bounds", string.Empty).Split(';');
            int x, y, w, h;
            if (b.Length == 4 && int.TryParse(b[0], out x) && int.TryParse(b[1], out y) && int.TryParse(b[2], out w) && int.TryParse(b[3], out h))
            {
                // Size is applied only to resizable forms; location only when the form is
                // positioned manually or is an MDI child, so forms such as CenterParent dialogs
                // keep their own placement.
                if (form.FormBorderStyle == FormBorderStyle.Sizable || form.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                    form.Size = new Size(w, h);
                if (form.StartPosition == FormStartPosition.Manual || form.IsMdiChild)
                    form.Location = new Point(x, y);
            }
            // Only Maximized is restored; a saved Minimized or Normal state leaves the form's
            // state unchanged.
            if (ReadValue(form.Name, "WindowState", string.Empty) == FormWindowState.Maximized.ToString())
                form.WindowState = FormWindowState.Maximized;

            foreach (DataGridView grid in Grids(form))
                foreach (DataGridViewColumn col in grid.Columns)
                {
                    int width;
                    // Unparsable, zero or negative widths are skipped. Each column costs one file
                    // load, because ReadValue reloads the file.
                    if (int.TryParse(ReadValue(form.Name, grid.Name + "." + col.Name + ".Width", string.Empty), out width) && width > 0)
                        col.Width = width;
                }
        }

        /// <summary>
        /// Depth-first search: a grid is yielded before any controls nested inside it, and grids
        /// inside panels or split containers are found too.
        /// </summary>
        private static IEnumerable<DataGridView> Grids(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is DataGridView)
                    yield return (DataGridView)c;
                foreach (DataGridView g in Grids(c))
                    yield return g;
            }
        }

        #endregion

        #region Zmienne systemowe bazy (toolSysVars)

        /// <summary>
        /// Wartość zmiennej systemowej albo defaultValue, gdy jej nie ma (lub jest NULL).
        /// idContext: kontekst zmiennej (VAR_IDContext); -1 = wspólna dla całego modułu.
        /// </summary>
        public string GetSysVarsText(string module, string group, string name, string connectionString, string defaultValue, int idContext = -1)
        {
            // A missing row, NULL or a non-string value all give defaultValue, because "as string"
            // yields null and ?? replaces it.
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("SELECT VAR_ValueT FROM toolSysVars WHERE VAR_Module = @Module AND VAR_Group = @Group AND VAR_Name = @Name AND VAR_IDContext = @IDContext", conn))
            {
                cmd.Parameters.AddWithValue("@IDContext", idContext);
                cmd.Parameters.AddWithValue("@Module", module);
                cmd.Parameters.AddWithValue("@Group", group);
                cmd.Parameters.AddWithValue("@Name", name);
                try
                {
                    conn.Open();
                    return cmd.ExecuteScalar() as string ?? defaultValue;
                }
                catch (SqlException ex)
                {
                    CommonInfo.SQLErrorHandlerMsg(ex);
                    return defaultValue;
                }
            }
        }

        /// <summary>Zapisuje (aktualizuje albo dodaje) wspólną zmienną systemową (VAR_IDContext = -1).</summary>
        public void SetSysVarsText(string module, string group, string name, string description, string connectionString, string value)
        {
            // Tries an UPDATE of the shared row (context -1) first; if no row matched, the same
            // command and parameters are reused for an INSERT. Null description or value is stored
            // as NULL.
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("UPDATE toolSysVars SET VAR_ValueT = @Value, VAR_Desc = @Description WHERE VAR_Module = @Module AND VAR_Group = @Group AND VAR_Name = @Name AND VAR_IDContext = -1", conn))
            {
                cmd.Parameters.AddWithValue("@Module", module);
                cmd.Parameters.AddWithValue("@Group", group);
                cmd.Parameters.AddWithValue("@Name", name);
                cmd.Parameters.AddWithValue("@Description", (object)description ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@Value", (object)value ?? DBNull.Value);
                try
                {
                    conn.Open();
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        cmd.CommandText = "INSERT INTO toolSysVars (VAR_Module, VAR_Group, VAR_Name, VAR_IDContext, VAR_Desc, VAR_ValueT) VALUES (@Module, @Group, @Name, -1, @Description, @Value)";
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (SqlException ex)
                {
                    CommonInfo.SQLErrorHandlerMsg(ex);
                }
            }
        }

        /// <summary>Wartości wspólnych zmiennych grupy (w kolejności nazw), np. lista przyczyn korekt.</summary>
        public List<string> GetSysVarsTextList(string module, string group, string connectionString)
        {
            // Rows are returned ordered by VAR_Name, and NULL values are skipped. After an error,
            // the list holds whatever was read before it, possibly nothing.
            List<string> list = new List<string>();
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("SELECT VAR_ValueT FROM toolSysVars WHERE VAR_Module = @Module AND VAR_Group = @Group AND VAR_IDContext = -1 ORDER BY VAR_Name", conn))
            {
                cmd.Parameters.AddWithValue("@Module", module);
                cmd.Parameters.AddWithValue("@Group", group);
                try
                {
                    conn.Open();
                    using (SqlDataReader rd = cmd.ExecuteReader())
                        while (rd.Read())
                            if (!rd.IsDBNull(0))
                                list.Add(rd.GetString(0));
                }
                catch (SqlException ex)
                {
                    CommonInfo.SQLErrorHandlerMsg(ex);
                }
            }
            return list;
        }

        #endregion
    }
}
