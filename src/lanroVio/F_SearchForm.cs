/*
 * Builds SQL from the SearchQuery template, fills a read-only grid with the result and lets the
 * user pick one row. On Load the combo gets the Fields4Filter captions and DefaultField is
 * preselected, then Szukaj runs a first search. Each Szukaj binds a fresh DataTable, renames the
 * headers and refreshes the description line. Wybierz stores the row and the chosen caption and
 * closes with OK. FieldsNames and Fields4Filter are read as parallel arrays, matched by index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// Search grid over a query template. SearchQuery holds &lt;DisplayFields&gt; (replaced by the
    /// key field and FieldsNames) and &lt;SearchFields&gt; (replaced by the condition on the field
    /// chosen by its caption from Fields4Filter, typed by Fields4FilterType "N" number or "S" text).
    /// After OK, KeyValue and CurrentRow() give the chosen row and DefaultField the chosen field.
    /// </summary>
    public partial class F_SearchForm : Form
    {
        private DataTable dt = new DataTable();
        /// <summary>
        /// Set by Wybierz; CurrentRow falls back to it whenever the grid has no current row bound
        /// to a DataRowView.
        /// </summary>
        private DataRow _wybranyWiersz;

        public F_SearchForm()
        {
            InitializeComponent();
            dgWyniki.AutoGenerateColumns = true;
        }

        public string KeyField { get; set; }
        public bool KeyFieldVisble { get; set; }
        public string[] Fields4Filter { get; set; }
        public string[] Fields4FilterType { get; set; }
        public string[] FieldsNames { get; set; }
        /// <summary>
        /// Captions or column names whose values describe the current row under the grid.
        /// </summary>
        public string[] KeyFieldColDescr { get; set; }
        public string DefaultField { get; set; }
        public string SearchQuery { get; set; }
        public string ConnectionString { get; set; }

        /// <summary>
        /// The key of the current row, or null when there is none.
        /// </summary>
        public object KeyValue
        {
            get
            {
                DataRow dr = CurrentRow();
                // DBNull is mapped to null, so callers test for a single empty value.
                if (dr == null || dr[KeyField] == DBNull.Value)
                {
                    return null;
                }
                return dr[KeyField];
            }
        }

        /// <summary>
        /// The current row of the grid; after the choice, the chosen row.
        /// </summary>
        public DataRow CurrentRow()
        {
            if (dgWyniki.CurrentRow == null || !(dgWyniki.CurrentRow.DataBoundItem is DataRowView))
            {
                return _wybranyWiersz;
            }
            return ((DataRowView)dgWyniki.CurrentRow.DataBoundItem).Row;
        }

        /// <summary>
        /// Column list for &lt;DisplayFields&gt;: the key first, then each FieldsNames entry not
        /// already present, ignoring case; KeyField "Id" with FieldsNames {"id", "Nazwa"} gives
        /// "Id, Nazwa".
        /// </summary>
        private List<string> PolaWyswietlane()
        {
            List<string> pola = new List<string>();
            if (!string.IsNullOrEmpty(KeyField))
            {
                pola.Add(KeyField);
            }
            foreach (string pole in FieldsNames ?? new string[0])
            {
                if (!pola.Exists(p => p.Equals(pole, StringComparison.OrdinalIgnoreCase)))
                {
                    pola.Add(pole);
                }
            }
            return pola;
        }

        /// <summary>
        /// Runs the query with the typed text as a parameter: a part of the text for "S" fields,
        /// the whole number for "N" fields; empty text lists everything.
        /// </summary>
        private void Szukaj()
        {
            int idx = cbPole.SelectedIndex;
            string tekst = tbSzukaj.Text.Trim();
            string warunek = "1=1";
            object wartosc = null;

            // With no chosen field or empty text the condition stays 1=1 and no parameter is
            // added.
            if (idx >= 0 && tekst.Length > 0)
            {
                // The combo index is applied to FieldsNames, so its entries must follow the order
                // of the Fields4Filter captions.
                string pole = FieldsNames[idx];
                // A missing type entry counts as text.
                string typ = (Fields4FilterType != null && idx < Fields4FilterType.Length) ? Fields4FilterType[idx] : "S";
                if (typ == "N")
                {
                    decimal liczba;
                    // Parsed in the current culture, so "1,5" means 1.5 where the comma is the
                    // decimal separator.
                    if (decimal.TryParse(tekst, NumberStyles.Number, CultureInfo.CurrentCulture, out liczba))
                    {
                        warunek = pole + " = @Szukaj";
                        wartosc = liczba;
                    }
                    else
                    {
                        // Text that is not a number matches no row instead of listing everything.
                        warunek = "1=0";
                    }
                }
                else
                {
                    warunek = pole + " LIKE @Szukaj";
                    // Wildcards on both sides: "kow" becomes "%kow%" and matches anywhere in the
                    // value.
                    wartosc = "%" + tekst + "%";
                }
            }

            // Only the typed value is passed as a parameter; the field name and condition go into
            // the SQL text.
            string sql = SearchQuery.Replace("<DisplayFields>", string.Join(", ", PolaWyswietlane())).Replace("<SearchFields>", warunek);
            DataTable wynik = new DataTable();
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    if (wartosc != null)
                    {
                        cmd.Parameters.AddWithValue("@Szukaj", wartosc);
                    }
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(wynik);
                    }
                }
            }
            catch (SqlException ex)
            {
                // After the message the grid is bound to the empty table below.
                MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Each search replaces the table, so the generated columns need their captions and
            // visibility set again.
            dt = wynik;
            dgWyniki.DataSource = dt;
            UstawKolumny();
            PokazOpis();
        }

        private void UstawKolumny()
        {
            foreach (DataGridViewColumn kol in dgWyniki.Columns)
            {
                // The column is matched to FieldsNames by name ignoring case, and the caption at
                // the same index is taken from Fields4Filter.
                int idx = Array.FindIndex(FieldsNames ?? new string[0], p => p.Equals(kol.DataPropertyName, StringComparison.OrdinalIgnoreCase));
                if (idx >= 0 && Fields4Filter != null && idx < Fields4Filter.Length)
                {
                    kol.HeaderText = Fields4Filter[idx];
                }
                // The key column stays in the data for KeyValue but is hidden unless
                // KeyFieldVisble is set.
                if (!KeyFieldVisble && kol.DataPropertyName.Equals(KeyField, StringComparison.OrdinalIgnoreCase))
                {
                    kol.Visible = false;
                }
            }
        }

        private void PokazOpis()
        {
            DataRow dr = CurrentRow();
            List<string> opis = new List<string>();
            if (dr != null)
            {
                foreach (string nazwa in KeyFieldColDescr ?? new string[0])
                {
                    // A caption from Fields4Filter stands for its column.
                    int idx = Array.IndexOf(Fields4Filter ?? new string[0], nazwa);
                    string kolumna = (idx >= 0 && FieldsNames != null && idx < FieldsNames.Length) ? FieldsNames[idx] : nazwa;
                    // Names not found among the captions are used as column names; columns missing
                    // from the result are skipped.
                    if (dr.Table.Columns.Contains(kolumna))
                    {
                        opis.Add(Convert.ToString(dr[kolumna]));
                    }
                }
            }
            // Values are joined with " | ", and the label is emptied when there is no current row.
            lblOpis.Text = string.Join(" | ", opis);
        }

        private void Wybierz()
        {
            if (CurrentRow() == null)
            {
                return;
            }
            // Load looks this caption up in Fields4Filter, so handing it back to a new form
            // preselects the same field.
            DefaultField = cbPole.Text;
            // Saved before Close so KeyValue and CurrentRow still give the choice through the
            // fallback.
            _wybranyWiersz = CurrentRow();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void F_SearchForm_Load(object sender, EventArgs e)
        {
            // Without FieldsNames the captions are used as the column names too.
            if (FieldsNames == null)
            {
                FieldsNames = Fields4Filter;
            }
            cbPole.Items.AddRange(Fields4Filter ?? new string[0]);
            int idx = Array.IndexOf(Fields4Filter ?? new string[0], DefaultField);
            // An unknown DefaultField falls back to the first field, or to no selection when there
            // are no fields.
            cbPole.SelectedIndex = idx >= 0 ? idx : (cbPole.Items.Count > 0 ? 0 : -1);
            Szukaj();
            tbSzukaj.Focus();
        }

        private void btnSzukaj_Click(object sender, EventArgs e)
        {
            Szukaj();
        }

        private void tbSzukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Szukaj();
                e.Handled = true;
                // Keeps the Enter from also reaching the text box after the search.
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Down && dgWyniki.Rows.Count > 0)
            {
                // Down moves into the results only when there are rows to move to.
                dgWyniki.Focus();
                e.Handled = true;
            }
        }

        private void dgWyniki_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Wybierz();
                e.Handled = true;
            }
        }

        private void dgWyniki_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the header row has index -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                Wybierz();
            }
        }

        private void dgWyniki_CurrentCellChanged(object sender, EventArgs e)
        {
            // The description line follows the current row as the user moves through the grid.
            PokazOpis();
        }

        private void btnWybierz_Click(object sender, EventArgs e)
        {
            Wybierz();
        }
    }
}
