/*
 * Tests the item picker used by the sales window. It checks finding one item by index, barcode and
 * name, exporting the filtered list to CSV, cancelling with Esc after a first pick, and loading in
 * the background while other queries share CommonInfo.Conn. Items are inserted straight into the
 * goods-card and price tables through Exec with SQL parameters, each with a random index. Item and
 * AllToolStrips find toolbar buttons in nested ToolStrips, and FileDialog registers an answer on
 * DialogAnswers before the export opens its dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using lanroVio;
using TorsaTec;
using Xunit;

namespace RENRONEX.Tests
{
    /// <summary>
    /// The item jobs of the sales window: the item picker (also "Sprawdź ceny") and its CSV export.
    /// </summary>
    [Collection(TestSession.Collection)]
    public class TowaryTests
    {
        public TowaryTests()
        {
            TestSession.Start();
        }

        /// <summary>An item of the goods card (WK 1) with a barcode and today's central gross price.</summary>
        internal static string NewItem(string nazwa, string kod, decimal cena)
        {
            // Gives "T" plus twelve upper-case hex digits, thirteen characters in all.
            string indeks = "T" + Guid.NewGuid().ToString("N").Substring(0, 12).ToUpper();
            Exec(@"INSERT INTO tblKartOp (WK, Indeks, KodKreskowy, Nazwa, JM, VAT) VALUES (1, @ind, @kod, @naz, 'szt', '23')",
                new SqlParameter("@ind", indeks), new SqlParameter("@kod", kod), new SqlParameter("@naz", nazwa));
            // The price takes effect yesterday, so it is already in force today.
            Exec(@"INSERT INTO tblCennik (Typ, WK, Indeks, WazneOd, CenaZbytuBrutto) VALUES ('Centralny', 1, @ind, @od, @cena)",
                new SqlParameter("@ind", indeks), new SqlParameter("@od", DateTime.Today.AddDays(-1)), new SqlParameter("@cena", cena));
            return indeks;
        }

        internal static object Exec(string sql, params SqlParameter[] parameters)
        {
            using (var cmd = new SqlCommand(sql, CommonInfo.Conn))
            {
                cmd.Parameters.AddRange(parameters);
                // ExecuteScalar returns the first column of the first row, or null when the
                // statement returns no rows, as the INSERTs here do.
                return cmd.ExecuteScalar();
            }
        }

        internal static ToolStripItem Item(Form form, string name)
        {
            // Searches every ToolStrip nested at any depth; First throws when no item has the
            // name.
            return AllToolStrips(form).SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Name == name);
        }

        private static IEnumerable<ToolStrip> AllToolStrips(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is ToolStrip)
                    yield return (ToolStrip)c;
                // Recursion descends into every child control, ToolStrips included, so strips
                // inside panels are found as well.
                foreach (ToolStrip t in AllToolStrips(c))
                    yield return t;
            }
        }

        /// <summary>Mono's file dialog: types the name and presses its button (Save or Open).</summary>
        internal static DialogAnswers FileDialog(DialogAnswers answers, string button, string path, List<string> proposed = null)
        {
            // Matches any open form that has a button with the given caption and at least one
            // combo box.
            return answers.On(f => f.Controls.OfType<Button>().Any(b => b.Text == button) && f.Controls.OfType<ComboBox>().Any(),
                f =>
                {
                    // The exact type and DropDown style pick the editable file-name box rather
                    // than derived or list-only combo boxes.
                    ComboBox name = f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (proposed != null)
                        proposed.Add(name.Text);
                    name.Text = path;
                    DialogAnswers.Click(f, button);
                });
        }

        /// <summary>The picker as the sales window makes it (sales-only, no timer) and loads it.</summary>
        private static F_WyborIndeksu NewPicker()
        {
            var picker = new F_WyborIndeksu(true, true) { ShowPurchisePrice = false };
            picker.WypelnijDaneStanow();
            return picker;
        }

        /// <summary>PokazListeWyboru: the typed text as filter, the picker shown, a row picked with "Wybierz".</summary>
        private static F_WyborIndeksu.IndeksInfo Pick(F_WyborIndeksu picker, string typed)
        {
            picker.SetFilter(typed);
            picker.Show();
            Application.DoEvents();
            Item(picker, "btnWybierz").PerformClick();
            // Wybierz hides the picker rather than disposing it, so the same instance can be shown
            // again.
            Assert.False(picker.Visible);
            return picker.GetIndeksInfo;
        }

        [Fact]
        public void PickerFindsItemByIndexBarcodeAndNameAndExportsItsListToCsv()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            // With an eighteen-digit tick count, dropping the first seven digits leaves eleven.
            // The code then has thirteen digits and differs on each run.
            string kod = "59" + DateTime.Now.Ticks.ToString().Substring(7);
            string indeks = NewItem("Kawa ziarnista " + tag, kod, 39.99m);
            string csv = Path.Combine(Path.GetTempPath(), "indeksy-" + tag + ".csv");
            // This name contains %, the SQL LIKE wildcard, and the item has no barcode.
            string procent = NewItem("Kawa 100% arabica " + tag, null, 45m);

            using (var answers = new DialogAnswers())
            using (F_WyborIndeksu picker = NewPicker())
            {
                foreach (string typed in new[] { indeks, kod, "Kawa ziarnista " + tag })
                {
                    F_WyborIndeksu.IndeksInfo info = Pick(picker, typed);
                    Assert.True(info.dataOK, typed);
                    Assert.Equal(indeks, info.indeks);
                    Assert.Equal("Kawa ziarnista " + tag, info.nazwa);
                    Assert.Equal("szt", info.jm);
                    Assert.Equal("23", info.vat);
                }

                // The answer is registered before the click, because the save dialog opens inside
                // the click.
                FileDialog(answers, "Save", csv);
                Item(picker, "btnExportToCSV").PerformClick();
                Assert.All(answers.Unanswered, m => Assert.Contains("Zapisano plik", m));
                // A typed wildcard matches itself.
                Assert.Equal(procent, Pick(picker, "Kawa 100% arabica " + tag).indeks);
            }

            string[] lines = File.ReadAllLines(csv, Encoding.UTF8);
            File.Delete(csv);
            // The export follows the last filter, the full name, so the file holds a header and
            // exactly one item line.
            Assert.Equal(2, lines.Length);
            Assert.Contains("Indeks", lines[0]);
            Assert.Contains(indeks, lines[1]);
            Assert.Contains("Kawa ziarnista " + tag, lines[1]);
        }

        [Fact]
        public void PickerClosedWithEscOnItsSecondOpeningReturnsNoPick()
        {
            string indeks = NewItem("Herbata " + Guid.NewGuid().ToString("N").Substring(0, 8), null, 9.50m);
            using (new DialogAnswers())
            using (F_WyborIndeksu picker = NewPicker())
            {
                // The first opening ends with a pick, so dataOK is true before the Esc case.
                Assert.True(Pick(picker, indeks).dataOK);

                picker.SetFilter(indeks);
                picker.Show();
                Application.DoEvents();
                // OnKeyDown is protected, so reflection calls it to deliver Esc as if it were
                // typed.
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(picker, new object[] { new KeyEventArgs(Keys.Escape) });
                Assert.False(picker.Visible);
                // Closing with Esc clears the earlier pick instead of keeping it.
                Assert.False(picker.GetIndeksInfo.dataOK);
            }
        }

        [Fact]
        public void PickerLoadingWithTheTimerLeavesTheWindowsConnectionFree()
        {
            NewItem("Cukier " + Guid.NewGuid().ToString("N").Substring(0, 8), null, 3.20m);
            var errors = new List<string>();
            int queries = 0;
            // The sales window's own queries on CommonInfo.Conn, run while the picker's wait loop pumps messages.
            var window = new Timer { Interval = 1 };
            // This Windows Forms timer ticks only while the UI thread pumps messages, so each
            // query lands in the middle of the picker's loading. A failure is recorded rather than
            // thrown.
            window.Tick += (s, e) =>
            {
                try
                {
                    CommonInfo.ReturnSingleValueFromSQL("SELECT COUNT(*) FROM tblKartOp");
                    queries++;
                }
                catch (Exception ex)
                {
                    errors.Add(ex.Message);
                }
            };
            using (var answers = new DialogAnswers())
            using (var picker = new F_WyborIndeksu(true, false))
            {
                window.Start();
                // Twenty loads in a row give the timer many chances to query while a load is in
                // progress.
                for (int i = 0; i < 20; i++)
                    picker.WypelnijDaneStanow();
                window.Stop();
                var grid = picker.Controls.Find("dgMain", true).OfType<DataGridView>().Single();
                // The worker marks the data filled before RunWorkerCompleted binds it.
                for (DateTime end = DateTime.Now.AddSeconds(5); grid.DataSource == null && DateTime.Now < end; )
                    Application.DoEvents();
                // No query failed and no message box went unanswered while the loads ran.
                Assert.Empty(errors);
                Assert.Empty(answers.Unanswered);
                Assert.True(((BindingSource)grid.DataSource).Count > 0);
            }
        }
    }
}
