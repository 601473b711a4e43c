/*
 * Lets the user pick a field, a condition and a value, then turns them into a filter string. On
 * Load the field list comes from FieldList or is built from the parallel arrays, bound to the
 * field combo, and the default field is selected. UstawWarunki then fills the conditions and shows
 * either the date picker or the text box to match the field type. Filtruj stores the built filter,
 * Usuń filtr stores an empty one, and both close with OK.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// Builds a row filter (DataView.RowFilter syntax) on one field. The fields come either from
    /// FieldList or from the arrays Fields4Filter (captions), FieldsNames (columns; the captions
    /// when not given) and Fields4FilterType ("S" text, "N" number, "D" date). GetFiter() gives
    /// the filter after OK and an empty string (no filter) otherwise.
    /// </summary>
    public partial class F_FilterBuilderForm : Form
    {
        public enum FieldTypes { S, N, D }

        public class FieldsDefinition
        {
            public string DisplayName { get; set; }
            public string FieldName { get; set; }
            public FieldTypes Type { get; set; }
        }

        /// <summary>
        /// BudujFiltr picks the text filter by this array's index, so reordering it changes which
        /// filter each caption builds.
        /// </summary>
        private static readonly string[] warunkiTekstu = { "zawiera", "zaczyna się od", "równe", "różne od" };
        /// <summary>
        /// Number and date fields share these operators; for numbers the chosen operator is written
        /// into the filter unchanged.
        /// </summary>
        private static readonly string[] warunkiLiczby = { "=", "<>", ">", ">=", "<", "<=" };

        private string _filtr = string.Empty;

        public F_FilterBuilderForm()
        {
            InitializeComponent();
        }

        public List<FieldsDefinition> FieldList { get; set; }
        public string[] Fields4Filter { get; set; }
        public string[] FieldsNames { get; set; }
        public string[] Fields4FilterType { get; set; }
        public string DefaultField { get; set; }

        public string GetFiter()
        {
            return DialogResult == DialogResult.OK ? _filtr : string.Empty;
        }

        private FieldsDefinition WybranePole
        {
            get { return cbPole.SelectedItem as FieldsDefinition; }
        }

        private void F_FilterBuilderForm_Load(object sender, EventArgs e)
        {
            List<FieldsDefinition> pola = FieldList;
            if (pola == null)
            {
                pola = new List<FieldsDefinition>();
                for (int i = 0; Fields4Filter != null && i < Fields4Filter.Length; i++)
                {
                    // A missing type entry means text, and so does any value other than "D" or
                    // "N".
                    string typ = (Fields4FilterType != null && i < Fields4FilterType.Length) ? Fields4FilterType[i] : "S";
                    pola.Add(new FieldsDefinition
                    {
                        DisplayName = Fields4Filter[i],
                        FieldName = (FieldsNames != null && i < FieldsNames.Length) ? FieldsNames[i] : Fields4Filter[i],
                        Type = typ == "D" ? FieldTypes.D : (typ == "N" ? FieldTypes.N : FieldTypes.S)
                    });
                }
            }
            cbPole.DisplayMember = "DisplayName";
            cbPole.DataSource = pola;
            // DefaultField is matched against the caption, not the column name; if nothing
            // matches, the combo keeps its own selection.
            int idx = pola.FindIndex(p => p.DisplayName == DefaultField);
            if (idx >= 0)
            {
                cbPole.SelectedIndex = idx;
            }
            // Fills the conditions for whichever field is selected after binding, whether or not
            // SelectedIndexChanged fired.
            UstawWarunki();
        }

        private void UstawWarunki()
        {
            FieldsDefinition pole = WybranePole;
            // Clearing first means switching fields never leaves the previous type's conditions;
            // with no field selected, the list stays empty.
            cbWarunek.Items.Clear();
            if (pole == null)
            {
                return;
            }
            cbWarunek.Items.AddRange(pole.Type == FieldTypes.S ? warunkiTekstu : warunkiLiczby);
            cbWarunek.SelectedIndex = 0;
            dtpWartosc.Visible = pole.Type == FieldTypes.D;
            tbWartosc.Visible = !dtpWartosc.Visible;
        }

        /// <summary>
        /// The filter for the chosen field, condition and value. A date compares whole days; in a
        /// text the quote and LIKE's wildcard characters are escaped.
        /// </summary>
        private string BudujFiltr()
        {
            FieldsDefinition pole = WybranePole;
            if (pole == null)
            {
                return string.Empty;
            }
            // Brackets let column names containing spaces appear in the expression.
            string kolumna = "[" + pole.FieldName + "]";
            string warunek = cbWarunek.Text;

            if (pole.Type == FieldTypes.D)
            {
                // These are the chosen day's midnight and the next midnight in invariant
                // MM/dd/yyyy form, so '=' matches any time within that day.
                string od = string.Format(CultureInfo.InvariantCulture, "#{0:MM/dd/yyyy}#", dtpWartosc.Value.Date);
                string doDnia = string.Format(CultureInfo.InvariantCulture, "#{0:MM/dd/yyyy}#", dtpWartosc.Value.Date.AddDays(1));
                switch (warunek)
                {
                    case "=": return string.Format("{0} >= {1} AND {0} < {2}", kolumna, od, doDnia);
                    case "<>": return string.Format("({0} < {1} OR {0} >= {2})", kolumna, od, doDnia);
                    // '>' means after the whole day, so it starts at the next midnight; the
                    // default branch serves '<=' and ends before that midnight.
                    case ">": return string.Format("{0} >= {1}", kolumna, doDnia);
                    case ">=": return string.Format("{0} >= {1}", kolumna, od);
                    case "<": return string.Format("{0} < {1}", kolumna, od);
                    default: return string.Format("{0} < {1}", kolumna, doDnia);
                }
            }

            string tekst = tbWartosc.Text.Trim();
            // An empty value gives an empty filter, which the click handler stores like a cleared
            // filter.
            if (tekst.Length == 0)
            {
                return string.Empty;
            }
            if (pole.Type == FieldTypes.N)
            {
                decimal liczba;
                if (!decimal.TryParse(tekst, NumberStyles.Number, CultureInfo.CurrentCulture, out liczba))
                {
                    // Returning null rather than an empty string tells btnFiltruj_Click the number
                    // is invalid, so the form stays open.
                    return null;
                }
                // Parsed in the current culture but written in invariant form: "12,5" under a
                // comma-decimal culture becomes 12.5.
                return string.Format("{0} {1} {2}", kolumna, warunek, liczba.ToString(CultureInfo.InvariantCulture));
            }

            string literal = tekst.Replace("'", "''");
            // In LIKE patterns '[', '*' and '%' are bracketed so they match literally. The
            // equality branches use the literal, where only quotes are doubled, so it's becomes
            // it''s.
            string wzorzec = literal.Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            switch (Array.IndexOf(warunkiTekstu, warunek))
            {
                case 0: return string.Format("{0} LIKE '%{1}%'", kolumna, wzorzec);
                case 1: return string.Format("{0} LIKE '{1}%'", kolumna, wzorzec);
                case 2: return string.Format("{0} = '{1}'", kolumna, literal);
                default: return string.Format("{0} <> '{1}'", kolumna, literal);
            }
        }

        private void cbPole_SelectedIndexChanged(object sender, EventArgs e)
        {
            UstawWarunki();
        }

        private void btnFiltruj_Click(object sender, EventArgs e)
        {
            string filtr = BudujFiltr();
            if (filtr == null)
            {
                MessageBox.Show("Podaj poprawną liczbę", "Uwaga");
                tbWartosc.Focus();
                return;
            }
            _filtr = filtr;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnWyczysc_Click(object sender, EventArgs e)
        {
            _filtr = string.Empty;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
