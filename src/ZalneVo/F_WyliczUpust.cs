/*
 * Calculates a discount for the passed item rows and lets the user set it as a percentage, an
 * amount or a total after discount. The constructor reads every source row into the private table
 * dt and fills all three boxes from two sums: _sumaTotal (undiscounted) and the current real
 * value. Editing a focused box recomputes the other two against _sumaTotal only. RefreshIt instead
 * applies the percentage to each row and rounds per row, so its total can differ from the quick
 * estimate. After OK the caller reads CurrDiscount; the constructor only reads the passed table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using lanroVio;
using ComInfo = lanroVio.CommonInfo;

namespace ZalneVo
{
    public partial class F_WyliczUpust : Form
    {
        /// <summary>
        /// Sum over rows of round(Cena × Ilosc, 2) minus round(CenaBylo × IloscBylo, 2); the
        /// baseline for every percentage and amount on the form.
        /// </summary>
        private decimal _sumaTotal;
        /// <summary>
        /// Working copy of the rows; RefreshIt rewrites Upust, CenaReal and WartoscZVAT here and
        /// keeps the Bylo columns fixed.
        /// </summary>
        private DataTable dt;
       
        public F_WyliczUpust(ref DataTable dtDokSprzSzcz)
        {
            InitializeComponent();

            dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("Cena", typeof(decimal));
            dt.Columns.Add("CenaBylo", typeof(decimal));
            dt.Columns.Add("CenaReal", typeof(decimal));
            dt.Columns.Add("CenaRealBylo", typeof(decimal));            
            dt.Columns.Add("Ilosc", typeof(decimal));
            dt.Columns.Add("IloscBylo", typeof(decimal));
            dt.Columns.Add("Upust", typeof(decimal));
            dt.Columns.Add("UpustBylo", typeof(decimal));  
            dt.Columns.Add("WartoscZVAT", typeof(decimal));
            dt.Columns.Add("WartoscZVATBylo", typeof(decimal));

            // Built from the source WartoscZVAT, unlike _sumaTotal, so the gap between the two
            // shows the discount already present, e.g. Cena 10, Ilosc 3, WartoscZVAT 27: total
            // 30.00, amount 3.00, percentage 100 × (1 − 27/30) = 10.00.
            decimal sumaRealValue = 0;
            _sumaTotal = 0;
            for (int i = 0; i < dtDokSprzSzcz.Rows.Count; i++)
            {
                //Suma wszystkich pozycji
                sumaRealValue += (decimal)dtDokSprzSzcz.Rows[i]["WartoscZVAT"] - ((dtDokSprzSzcz.Rows[i]["WartoscZVATBylo"] == DBNull.Value) ? 0
                                                                                               : (decimal)dtDokSprzSzcz.Rows[i]["WartoscZVATBylo"]);

                //Wersja szczegolowa (rozbicie na ceny)
                DataRow dtR = dt.NewRow();
                dtR["ID"] = (int)dtDokSprzSzcz.Rows[i]["ID"];
                dtR["Upust"] = 0M;                
                dtR["UpustBylo"] = 0M;
                dtR["Ilosc"] = (decimal)dtDokSprzSzcz.Rows[i]["Ilosc"];
                // A missing IloscBylo or CenaBylo counts as 0, so a new row adds nothing to the
                // Bylo values.
                dtR["IloscBylo"] = (dtDokSprzSzcz.Rows[i]["IloscBylo"] == DBNull.Value) ? 0 : (decimal)dtDokSprzSzcz.Rows[i]["IloscBylo"];
                dtR["Cena"] = (decimal)dtDokSprzSzcz.Rows[i]["Cena"];
                dtR["CenaBylo"] = (dtDokSprzSzcz.Rows[i]["CenaBylo"] == DBNull.Value) ? 0 : (decimal)dtDokSprzSzcz.Rows[i]["CenaBylo"];
                dtR["CenaReal"] = (decimal)dtR["Cena"];
                dtR["CenaRealBylo"] = (decimal)dtR["CenaBylo"];
                dtR["WartoscZVAT"] = Math.Round((decimal)dtR["Cena"] * (decimal)dtDokSprzSzcz.Rows[i]["Ilosc"], 2);
                dtR["WartoscZVATBylo"] = Math.Round((decimal)dtR["CenaBylo"] * ((dtDokSprzSzcz.Rows[i]["IloscBylo"] == DBNull.Value) ? 0 : (decimal)dtDokSprzSzcz.Rows[i]["IloscBylo"]), 2);
                // Uses the row value rebuilt from Cena, not the source WartoscZVAT, so any
                // existing discount is excluded from the baseline.
                _sumaTotal += (decimal)dtR["WartoscZVAT"] - (decimal)dtR["WartoscZVATBylo"];
                dt.Rows.Add(dtR);
            }
            tbRazemParagonPoUp.Text = sumaRealValue.ToString("N2");
            lblSumaWartosc.Text = _sumaTotal.ToString("N2");
            tbKwotaUpustu.Text = (_sumaTotal - sumaRealValue).ToString("N2");

            // With a zero total the percentage would divide by zero, so the box is left empty.
            if (_sumaTotal != 0)
                tbWysokoscUpustu.Text = Math.Round(100 * (1 - sumaRealValue / _sumaTotal), 2).ToString("N2");
            else
                tbWysokoscUpustu.Text = String.Empty;
        }

        /// <summary>
        /// Wartosc upustu 
        /// </summary>
        public decimal CurrDiscount
        {
            // Parses whatever is in the percentage box at the time of the call, whether it was
            // typed or rewritten by RefreshIt.
            get { return tbWysokoscUpustu.TextAsDecimal(); }
        }

        /// <summary>
        /// Przeliczenie mozliwych upustow, pojedynczo
        /// </summary>
        private void RefreshIt()
        {

            decimal currDisc = tbWysokoscUpustu.TextAsDecimal();
            decimal resultValue = 0;

            for (int j = 0; j < dt.Rows.Count; j++)
            {
                dt.Rows[j]["Upust"] = currDisc;
                // Each row gets the same percentage, and its value is rounded to 2 places per row,
                // so the sum can drift a few hundredths from the whole-total estimate.
                dt.Rows[j]["CenaReal"] = ComInfo.CalculateValueAfterDiscount((decimal)dt.Rows[j]["Cena"], currDisc);
                dt.Rows[j]["WartoscZVAT"] = Math.Round((decimal)dt.Rows[j]["CenaReal"] * (decimal)dt.Rows[j]["Ilosc"], 2);
                resultValue += (decimal)dt.Rows[j]["WartoscZVAT"] - (decimal)dt.Rows[j]["WartoscZVATBylo"];
            }

            tbRazemParagonPoUp.Text = resultValue.ToString("N2");
            tbKwotaUpustu.Text = (_sumaTotal - resultValue).ToString("N2");

            // The percentage is rewritten from the rounded result, so after a refresh it shows the
            // effective discount, not the typed one.
            if (_sumaTotal != 0)
                tbWysokoscUpustu.Text = Math.Round(100 * (1 - resultValue / _sumaTotal), 2).ToString("N2");
            else
                tbWysokoscUpustu.Text = String.Empty;
        }

        private void tbWysokoscUpustu_TextChanged(object sender, EventArgs e)
        {
            // Only edits made while the box has focus trigger recalculation; the handlers' own
            // Text writes to other boxes are ignored, which stops them re-firing each other.
            if (tbWysokoscUpustu.Focused)
            {
                tbRazemParagonPoUp.Text = ComInfo.CalculateValueAfterDiscount(_sumaTotal, tbWysokoscUpustu.TextAsDecimal()).ToString("N2");
                tbKwotaUpustu.Text = (_sumaTotal - tbRazemParagonPoUp.TextAsDecimal()).ToString("N2");
            }
        }

        private void tbKwotaUpustu_TextChanged(object sender, EventArgs e)
        {
            if (tbKwotaUpustu.Focused)
            {
                if (_sumaTotal != 0)
                    tbWysokoscUpustu.Text = Math.Round((100 * tbKwotaUpustu.TextAsDecimal() / _sumaTotal), 2).ToString("N2");
                else
                    tbWysokoscUpustu.Text = String.Empty;
                // Reuses the percentage just written, which is already rounded to 2 places.
                tbRazemParagonPoUp.Text = ComInfo.CalculateValueAfterDiscount(_sumaTotal, tbWysokoscUpustu.TextAsDecimal()).ToString("N2");
            }
        }

        private void tbRazemParagonPoUp_TextChanged(object sender, EventArgs e)
        {
            if (tbRazemParagonPoUp.Focused)
            {
                // The total box drives the amount, and the percentage follows from that amount.
                tbKwotaUpustu.Text = (_sumaTotal - tbRazemParagonPoUp.TextAsDecimal()).ToString("N2");
                if (_sumaTotal != 0)
                    tbWysokoscUpustu.Text = Math.Round((100 * tbKwotaUpustu.TextAsDecimal() / _sumaTotal), 2).ToString("N2");
                else
                    tbWysokoscUpustu.Text = String.Empty;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshIt();
        }

        private void btnSetDiscount_Click(object sender, EventArgs e)
        {
            // OK tells the caller to read CurrDiscount; Exit and the Exit accelerator return
            // Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void F_WyliczUpust_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;
            AcceleratorKey key = new AcceleratorKey(e.KeyData);
            Accelerators acceleratorCommand = Accelerators.Unspecified;
            if (Parametry.accelHash.ContainsKey(key))
            {
                acceleratorCommand = (Accelerators)Parametry.accelHash[e.KeyData];
                switch (acceleratorCommand)
                {
                    case Accelerators.Exit:
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                        break;
                    case Accelerators.Refresh:
                        // Refresh runs only while the total box has focus.
                        if (tbRazemParagonPoUp.Focused)
                            RefreshIt();
                        break;
                    default:
                        break;
                }
                // Any mapped key is marked handled, even a command that this form ignores.
                e.Handled = true;
            }
        }

    }
}
