using System.Data;
using System.Windows.Forms;

namespace FRPrintingForm
{
    /// <summary>
    /// Modal grid over the report's detail rows, shown before the report is built. The grid works on
    /// the caller's view itself, so a sort or filter made here is what the report then gets.
    /// </summary>
    public partial class F_PreviewTable : Form
    {
        public F_PreviewTable(ref DataView dv)
        {
            InitializeComponent();
            this.dgDane.DataSource = dv;
            this.lblIlosc.Text = "Pozycji: " + dv.Count.ToString();
        }
    }
}
