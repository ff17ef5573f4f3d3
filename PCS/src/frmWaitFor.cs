using DevExpress.XtraWaitForm;
using PCS.Properties;

namespace PCS
{
    /// <summary>
    /// The wait form that SplashScreenManager.ShowForm opens while an action runs.
    /// </summary>
    public partial class frmWaitFor : WaitForm
    {
        public frmWaitFor()
        {
            InitializeComponent();

            this.lblWait.Text = Resources.IDS_ATTENDERE;
        }
    }
}
