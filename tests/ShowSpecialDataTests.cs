/*
 * Checks that the special-data form shows the text given to its constructor only when the typed
 * key matches a number word worked out from the digits the form shows, and otherwise shows a
 * refusal message.
 */
using System.Windows.Forms;
using lanroVio;
using Xunit;

namespace RENRONEX.Tests
{
    public class ShowSpecialDataTests
    {
        private static readonly string[] Numbers = { "zero", "jeden", "dwa", "trzy", "cztery", "pięć", "sześć", "siedem", "osiem", "dziewięć" };

        /// <summary>
        /// Adds each character's offset from '0' and takes the word for the last digit of the sum:
        /// a shown "472" gives 4+7+2 = 13, so "trzy".
        /// </summary>
        private static string KeyFor(string shown)
        {
            int sum = 0;
            foreach (char c in shown)
                sum += c - '0';
            return Numbers[sum % 10];
        }

        [Fact]
        public void ShowsTheDataForTheRightKeyAndRefusesAWrongOne()
        {
            using (var form = new F_ShowSpecialData("KASA 1: 123,45"))
            {
                form.Show();
                var shown = form.Find<TextBox>("tbSekretnaLiczba").Text;
                var key = form.Find<TextBox>("tbKlucz");
                var data = form.Find<TextBox>("tbSpecialData");
                var button = form.Find<Button>("btnOdkoduj");

                // Picks a word that is sure to differ from the right key.
                key.Text = KeyFor(shown) == "zero" ? "jeden" : "zero";
                button.PerformClick();
                Assert.Equal("Chyba nie znasz prawidłowego klucza", data.Text);

                key.Text = KeyFor(shown);
                button.PerformClick();
                Assert.Equal("KASA 1: 123,45", data.Text);
            }
        }
    }
}
