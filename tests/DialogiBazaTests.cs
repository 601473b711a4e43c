/*
 * Exercises three database-backed dialogs by writing rows straight to the tables, then opening
 * each form with Show so the test can set controls and click buttons itself, and finally reading
 * the results the form exposes. Every test first starts the shared session, whose connection the
 * Sql helper uses. Each test gives its items and descriptions a random suffix, so rows from
 * earlier runs or other tests never match its lookups. Controls are found by their designer names
 * through Find<T>, so renaming one breaks these tests.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using gnCommonControls;
using lanroVio;
using Xunit;

namespace RENRONEX.Tests
{
    /// <summary>
    /// The dialogs that the sales window opens over data of the database: each test writes its own rows
    /// (names made unique) and drives the dialog through its controls.
    /// </summary>
    [Collection(TestSession.Collection)]
    public class DialogiBazaTests
    {
        /// <summary>
        /// A null value is sent as DBNull.Value, because a parameter whose value is null counts as
        /// not supplied and the command fails.
        /// </summary>
        private static object Sql(string sql, params object[] values)
        {
            using (SqlCommand cmd = new SqlCommand(sql, CommonInfo.Conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Appends the first 8 hex digits of a new GUID in upper case, so OPK becomes OPK plus
        /// eight characters.
        /// </summary>
        private static string Unikalny(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        }

        /// <summary>
        /// wOpakowaniu may be null, which leaves the package size empty; the last two values go
        /// into the layer and pallet columns.
        /// </summary>
        private static void DodajIndeks(string indeks, decimal? wOpakowaniu, int naWarstwie, int warstwNaPalecie)
        {
            Sql("INSERT INTO tblKartOp (WK, Indeks, Nazwa, JM, VAT, IloscWOpakZb, OpZb_IloscNaWarstwie, OpZb_IloscWarstwNaPal) VALUES (1, @p0, @p1, 'szt', '23', @p2, @p3, @p4)",
                indeks, "Towar " + indeks, wOpakowaniu, naWarstwie, warstwNaPalecie);
        }

        [Fact]
        public void PackagesGiveTheQuantityOfUnits()
        {
            TestSession.Start();
            string indeks = Unikalny("OPK");
            // Package size 12; the layer and pallet counts play no part in this test's choice.
            DodajIndeks(indeks, 12m, 8, 5);

            using (var form = new TorsaTec.F_Indeks_WyliczIlosc(1, indeks))
            {
                form.Show();
                // Choosing packages before typing makes 2 count as packages: 2 x 12 = 24 units.
                form.Find<RadioButton>("rbOpakowanie").Checked = true;
                form.Find<gnTextBoxCtrl>("tbIloscWprowadzona").Text = "2";
                Assert.Equal(24m, form.CalcResult);

                // Save accepts the computed quantity and closes the form with OK.
                form.Find<Button>("btnSave").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void BufferPickerReturnsTheChosenDocumentsLines()
        {
            TestSession.Start();
            // Both buffer documents go to the current warehouse, the same number the form is
            // opened with.
            short nrMag = (short)CommonInfo.CurrentIDContext;
            string opisA = Unikalny("Bufor A "), opisB = Unikalny("Bufor B ");
            string[] indeksy = { Unikalny("BUF"), Unikalny("BUF"), Unikalny("BUF") };
            foreach (string indeks in indeksy)
                DodajIndeks(indeks, null, 0, 0);
            // SCOPE_IDENTITY returns this insert's key; A is dated a day before B.
            int idA = Convert.ToInt32(Sql("INSERT INTO tblDokMagBuf (Nr_Mag, DataPrzyg, Opis) VALUES (@p0, @p1, @p2); SELECT CAST(SCOPE_IDENTITY() AS INT)", nrMag, DateTime.Now.AddDays(-1), opisA));
            int idB = Convert.ToInt32(Sql("INSERT INTO tblDokMagBuf (Nr_Mag, DataPrzyg, Opis) VALUES (@p0, @p1, @p2); SELECT CAST(SCOPE_IDENTITY() AS INT)", nrMag, DateTime.Now, opisB));
            Sql("INSERT INTO tblDokMagSzczBuf (ID_DokMagBuf, LP, WK, Indeks, Ilosc, Cena) VALUES (@p0, 1, 1, @p1, 2, 2.50)", idA, indeksy[0]);
            Sql("INSERT INTO tblDokMagSzczBuf (ID_DokMagBuf, LP, WK, Indeks, Ilosc, Cena) VALUES (@p0, 2, 1, @p1, 1, 10)", idA, indeksy[1]);
            // Document B's only line (7 x 1) must not appear among the returned lines.
            Sql("INSERT INTO tblDokMagSzczBuf (ID_DokMagBuf, LP, WK, Indeks, Ilosc, Cena) VALUES (@p0, 1, 1, @p1, 7, 1)", idB, indeksy[2]);

            using (var form = new RENRONEX_Obrot.F_DokMagSzcz_Add_ZBuf(nrMag))
            {
                form.Show();
                var grid = form.Find<DataGridView>("dgMain");
                // The row is found by its unique description, because the grid also lists buffer
                // documents from other tests and runs.
                DataGridViewRow wiersz = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)((DataRowView)r.DataBoundItem)["Opis"] == opisA);
                // Set to a visible cell, because a DataGridView does not accept a hidden cell as
                // current.
                grid.CurrentCell = wiersz.Cells.Cast<DataGridViewCell>().First(c => c.Visible);

                ((ToolStripButton)form.Find<ToolStrip>("bindingNavi").Items["btnChoose"]).PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(idA, form.CurrIDDokMagBuf);
                // The lines of document A in their order, with the value rounded to grosze: 2 x 2.50, 1 x 10.
                Assert.Equal(new[] { indeksy[0], indeksy[1] }, form.DetailTable.Rows.Cast<DataRow>().Select(r => (string)r["Indeks"]));
                Assert.Equal(new[] { 5.00m, 10.00m }, form.DetailTable.Rows.Cast<DataRow>().Select(r => (decimal)r["Wartosc"]));
            }
        }

        [Fact]
        public void CorrectionReturnsOnlyTheChangedLines()
        {
            TestSession.Start();
            string nrDok = Unikalny("PA/");
            string[] indeksy = { Unikalny("KOR"), Unikalny("KOR") };
            foreach (string indeks in indeksy)
                DodajIndeks(indeks, null, 0, 0);
            // RokObr and Nr_Mag come from the current contexts. The receipt is left unsettled and
            // has two lines at 23%: 2 x 10 and 5 x 3.
            int idDok = Convert.ToInt32(Sql(@"INSERT INTO tblDokSprz (RokObr, Nr_Mag, Typ, NrDokum, DataWystawienia, DataDostawy, IDPlatnika, IDOdbiorcy, TerminZaplaty, SposobZaplaty)
                VALUES (@p0, @p1, 'PPA', @p2, @p3, @p3, 1, 1, @p3, 'Gotówka'); SELECT CAST(SCOPE_IDENTITY() AS INT)",
                CommonInfo.CurrentStringContext, (short)CommonInfo.CurrentIDContext, nrDok, DateTime.Today));
            Sql("INSERT INTO tblDokSprzSzcz (ID_DokSprz, LP, WK, Indeks, Ilosc, Cena, Upust, VAT) VALUES (@p0, 1, 1, @p1, 2, 10, 0, '23')", idDok, indeksy[0]);
            Sql("INSERT INTO tblDokSprzSzcz (ID_DokSprz, LP, WK, Indeks, Ilosc, Cena, Upust, VAT) VALUES (@p0, 2, 1, @p1, 5, 3, 0, '23')", idDok, indeksy[1]);

            using (var form = new ZalneVo.F_Korekta(idDok))
            {
                // The payment mode is set before Show loads the form.
                form.SposobZaplaty = "Gotówka";
                form.Show();
                var grid = form.Find<DataGridView>("dgMain");
                // Exactly the receipt's two lines.
                Assert.Equal(2, grid.Rows.Count);
                // The second line keeps its quantity (typed back in); the first is returned in full (new quantity 0).
                grid.Rows[1].Cells["dgcNowaIlosc"].Value = 5m;
                // A correction reason is filled in before saving.
                form.Find<gnComboBoxCtrl>("cbPrzyczynaKorekty").Text = "Zwrot towaru";

                form.Find<Button>("btnSaveHdrData").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                DataTable zmienione = form.ListaPozycjiDoKorekty;
                Assert.Equal(new[] { indeksy[0] }, zmienione.Rows.Cast<DataRow>().Select(r => (string)r["Indeks"]));
                Assert.Equal(0m, (decimal)zmienione.Rows[0]["NowaIlosc"]);
            }
        }
    }
}
