/*
 * Unit-quantity calculator dialog. The constructor loads one item's packaging factors into
 * read-only boxes: units per collective package, packages per pallet layer and layers per pallet.
 * Each change of the entered amount or of the selected radio button recomputes the total into
 * tbWyliczono. The factors multiply cumulatively, so the selected level decides how many of them
 * apply. Save, by button or accelerator, closes with OK and CalcResult exposes the shown total;
 * Exit closes with Cancel.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using gReGutil;
using gnCommonControls;
using lanroVio;

namespace TorsaTec
{
    public partial class F_Indeks_WyliczIlosc : Form
    {
        public F_Indeks_WyliczIlosc(short wk, string indeks)
        {
            InitializeComponent();

            DataTable tbl = new DataTable();

            // Single quotes in indeks are doubled before it is placed inside the SQL string
            // literal, and a null indeks becomes an empty string.
            CommonInfo.OpenSQLDataTable(
                String.Format("select IloscWOpakZb, OpZb_IloscNaWarstwie, OpZb_IloscWarstwNaPal from tblKartOp WHERE WK={0} AND Indeks='{1}'", wk, (indeks ?? String.Empty).Replace("'", "''")), out tbl);
            
            // These defaults stay when no row matches: one unit per package and zero layer counts,
            // so only the package level gives a nonzero total.
            tbIloscNaWarstwie.Text = "0";
            tbIloscWarstwNaPalecie.Text = "0";
            tbIloscWOpZbiorczym.Text = Decimal.One.ToString("N3");

            // Only the first returned row is used.
            if (tbl.Rows.Count > 0)
            {
                // A null units-per-package or layer value becomes zero.
                tbIloscWOpZbiorczym.Text = (tbl.Rows[0]["IloscWOpakZb"] == DBNull.Value ? Decimal.Zero : Convert.ToDecimal(tbl.Rows[0]["IloscWOpakZb"])).ToString("N3");
                tbIloscNaWarstwie.Text = (tbl.Rows[0]["OpZb_IloscNaWarstwie"] == DBNull.Value ? 0 : Convert.ToInt32(tbl.Rows[0]["OpZb_IloscNaWarstwie"])).ToString();
                tbIloscWarstwNaPalecie.Text = (tbl.Rows[0]["OpZb_IloscWarstwNaPal"] == DBNull.Value ? 0 : Convert.ToInt32(tbl.Rows[0]["OpZb_IloscWarstwNaPal"])).ToString();
            }
            
            // rbPalet is checked by the designer, so the first result uses the pallet formula.
            CalculateQuantity();
        }


        public Decimal CalcResult
        {
            get 
            {
                return tbWyliczono.TextAsDecimal();
            }
        }

        

        /// <summary>
        /// Example: entered 2, package 12, layer 5, layers 4 gives 24 for packages, 120 for layers
        /// and 480 for pallets, each shown with three decimals.
        /// </summary>
        private void CalculateQuantity()
        {
            if (rbOpakowanie.Checked)
            {
                tbWyliczono.Text = (tbIloscWprowadzona.TextAsDecimal() * tbIloscWOpZbiorczym.TextAsDecimal()).ToString("N3");
                lblTypOp.Text = "opakowań";
            }
            else
                if (rbWarstwy.Checked)
                {
                    tbWyliczono.Text = (tbIloscWprowadzona.TextAsDecimal() * tbIloscWOpZbiorczym.TextAsDecimal() * tbIloscNaWarstwie.TextAsDecimal()).ToString("N3"); 
                    lblTypOp.Text = "warstw palety";
                }
                else
                {
                    tbWyliczono.Text = (tbIloscWprowadzona.TextAsDecimal() * tbIloscWOpZbiorczym.TextAsDecimal() * tbIloscNaWarstwie.TextAsDecimal() * tbIloscWarstwNaPalecie.TextAsDecimal()).ToString("N3");
                    lblTypOp.Text = "palet";
                }

        }
        /// <summary>
        /// CheckedChanged fires for the button being cleared and the one being set, so a switch
        /// recalculates twice with the same final result.
        /// </summary>
        private void rbOpakowanie_CheckedChanged(object sender, EventArgs e)
        {
            CalculateQuantity();
        }

        private void rbWarstwy_CheckedChanged(object sender, EventArgs e)
        {
            CalculateQuantity();
        }

        private void rbPalet_CheckedChanged(object sender, EventArgs e)
        {
            CalculateQuantity();
        }

        private void tbIloscWprowadzona_TextChanged(object sender, EventArgs e)
        {
            CalculateQuantity();
        }

        /// <summary>
        /// KeyPreview lets the form see keys before the focused control. Any key found in accelHash
        /// is marked handled, even if it is not Save or Exit.
        /// </summary>
        private void F_Indeks_WyliczIlosc_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;
            AcceleratorKey key = new AcceleratorKey(e.KeyData);

            Accelerators action = Accelerators.Unspecified;

            if (Parametry.accelHash.ContainsKey(key))
            {
                action = (Accelerators)Parametry.accelHash[e.KeyData];

                switch (action)
                {
                    
                    case Accelerators.Save:
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                            break;
                        }
                    case Accelerators.Exit:
                        {
                            this.DialogResult = DialogResult.Cancel;
                            this.Close();
                            break;
                        }
                }

                e.Handled = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();

        }
    }
}
