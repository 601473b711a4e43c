/*
 * Checks the common library's document numbering, price arithmetic, tax and bank number
 * validation, keyboard accelerator lookup and text box number parsing against fixed expected
 * values, calling the static members and a control directly with no database. Only the text box
 * test changes shared state, the thread culture, and it restores that state in a finally block.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using gnCommonControls;
using lanroVio;
using Xunit;

namespace RENRONEX.Tests
{
    /// <summary>The common library's rules as the forms and P88Obrot_HelpersClass call them.</summary>
    public class CommonInfoTests
    {
        [Fact]
        public void NextDocumentNumberFollowsTheMaskAndTheLastNumberOfItsSeries()
        {
            // P88Obrot_HelpersClass.GenerateNewInvoiceNumber: <SD>, <M4> already replaced by the caller.
            string mask = "PPA/<N4>/0003/<R2>";
            DateTime date = new DateTime(2024, 5, 17);
            // With true, the counter placeholder becomes four underscores, one SQL LIKE
            // single-character wildcard per digit. The year placeholder becomes the two digits of
            // the date, 24 for 2024. The false form is the one GenerateNewNumber fills in.
            string like = CommonInfo.BuildSQLMask(mask, date, true);
            string lower = CommonInfo.BuildSQLMask(mask, date, false);

            Assert.Equal("PPA/____/0003/24", like);
            // With no previous number the series starts at 0001; a previous 0009 gives 0010, and
            // the four-digit width is kept.
            Assert.Equal("PPA/0001/0003/24", CommonInfo.GenerateNewNumber(string.Empty, lower));
            Assert.Equal("PPA/0010/0003/24", CommonInfo.GenerateNewNumber("PPA/0009/0003/24", lower));
        }

        [Fact]
        public void NetDiscountMarginAndMarkup()
        {
            // Net from gross: 123.00 / 1.23 = 100.00, and 10.00 / 1.08 = 9.259..., rounded to
            // 9.26. The exempt rate leaves the value unchanged.
            Assert.Equal(100.00M, CommonInfo.CalculateNetValue(123.00M, "23"));
            Assert.Equal(9.26M, CommonInfo.CalculateNetValue(10.00M, "8"));
            Assert.Equal(10.00M, CommonInfo.CalculateNetValue(10.00M, "zw"));
            // 10.00 less 6.7% is 9.33. Buying at 80 and selling at 100 gains 20, which is 20% of
            // the price and 25% of the cost.
            Assert.Equal(9.33M, CommonInfo.CalculateValueAfterDiscount(10.00M, 6.7M));
            Assert.Equal(20.00M, CommonInfo.CalculateProfit(80M, 100M));
            Assert.Equal(25.00M, CommonInfo.CalculateSpread(80M, 100M));
        }

        [Fact]
        public void TaxAndAccountNumberChecks()
        {
            // The expected answers agree with the NIP check digit. Digits 1 2 3 4 5 6 3 2 1,
            // weighted 6 5 7 2 3 4 5 6 7, sum to 118, and 118 mod 11 = 8, so only a last digit of
            // 8 passes. Dashes, spaces and the PL prefix are accepted.
            Assert.True(CommonInfo.IsValidNIP("123-456-32-18"));
            Assert.True(CommonInfo.IsValidNIP("PL 1234563218"));
            Assert.False(CommonInfo.IsValidNIP("123-456-32-19"));
            // REGON: digits 1 to 8, weighted 8 9 2 3 4 5 6 7, sum to 192, and 192 mod 11 = 5, so
            // the ninth digit must be 5.
            Assert.True(CommonInfo.IsValidREGON("123456785"));
            Assert.False(CommonInfo.IsValidREGON("123456786"));
            // An account number passes with or without the country letters and fails when a single
            // digit changes, as the mod-97 IBAN check requires.
            Assert.True(CommonInfo.IsValidIBAN("PL61 1090 1014 0000 0712 1981 2874"));
            Assert.True(CommonInfo.IsValidIBAN("61 1090 1014 0000 0712 1981 2874"));
            Assert.False(CommonInfo.IsValidIBAN("61 1090 1014 0000 0712 1981 2875"));
        }

        [Fact]
        public void AcceleratorFoundByKeyWrapperIsReadWithTheRawKeys()
        {
            // Every KeyDown handler: ContainsKey(new AcceleratorKey(e.KeyData)), then accelHash[e.KeyData].
            Assert.True(Parametry.accelHash.ContainsKey(new AcceleratorKey(Keys.F6)));
            // The table has to treat the wrapper and the raw Keys value as the same key, because
            // the handlers test with one and read with the other. Adding a modifier makes a
            // different key.
            Assert.Equal(Accelerators.Refresh, (Accelerators)Parametry.accelHash[Keys.F6]);
            Assert.False(Parametry.accelHash.ContainsKey(new AcceleratorKey(Keys.F6 | Keys.Shift)));
        }

        [Fact]
        public void TextBoxReadsBackTheN2TextTheFormsWrite()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                using (gnTextBoxCtrl tb = new gnTextBoxCtrl())
                {
                    // In pl-PL, N2 writes group separators and a decimal comma, so the parse has
                    // to read the culture's own format back. A plain space as the separator and
                    // three decimals also read correctly.
                    tb.Text = 1234567.5M.ToString("N2");
                    Assert.Equal(1234567.5M, tb.TextAsDecimal());
                    tb.Text = "1 200,000";
                    Assert.Equal(1200M, tb.TextAsDecimal());
                    tb.Text = string.Empty;
                    // Empty text reads as zero in both conversions instead of failing.
                    Assert.Equal(0M, tb.TextAsDecimal());
                    Assert.Equal(0, tb.TextAsInt());
                }
            }
            finally
            {
                // Restored so that later tests do not inherit pl-PL.
                Thread.CurrentThread.CurrentCulture = old;
            }
        }
    }
}
