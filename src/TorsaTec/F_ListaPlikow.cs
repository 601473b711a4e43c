using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TorsaTec
{
    /// <summary>
    /// Wybór jednego pliku z listy plików słownika udostępnionych do pobrania; GetFileName zwraca
    /// nazwę wybranego pliku.
    /// </summary>
    public partial class F_ListaPlikow : Form
    {
        private List<P88XMLSlowniki.P88XMLDefinicjaPliku> _pliki;

        public F_ListaPlikow(List<P88XMLSlowniki.P88XMLDefinicjaPliku> pliki)
        {
            InitializeComponent();
            _pliki = pliki;
        }

        public string GetFileName
        {
            get
            {
                P88XMLSlowniki.P88XMLDefinicjaPliku plik = dgPliki.CurrentRow == null ? null : dgPliki.CurrentRow.DataBoundItem as P88XMLSlowniki.P88XMLDefinicjaPliku;
                return plik == null ? string.Empty : plik.Nazwa;
            }
        }

        private void F_ListaPlikow_Load(object sender, EventArgs e)
        {
            dgPliki.DataSource = _pliki;
        }

        private void Wybierz()
        {
            if (dgPliki.CurrentRow == null) return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnChoose_Click(object sender, EventArgs e)
        {
            Wybierz();
        }

        private void dgPliki_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) Wybierz();
        }
    }
}
