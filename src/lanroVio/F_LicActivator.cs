using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>Asks for the activation number of the module's licence on this workstation.</summary>
    public partial class F_LicActivator : Form
    {
        public string ActivationNumber
        {
            get { return tbNumer.Text; }
        }

        public F_LicActivator()
        {
            InitializeComponent();
            lblInfo.Text = string.Format("Moduł: {0}, licencja nr: {1}, stanowisko: {2}\nNumer aktywacyjny otrzymasz od producenta programu.",
                CommonInfo.ModuleName, CommonInfo.LicenceNo, CommonInfo.MachineID);
        }
    }
}
