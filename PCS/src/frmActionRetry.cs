using DevExpress.XtraEditors;
using PCS.Properties;

namespace PCS
{
    /// <summary>
    /// Tells why the monitoring retry failed and asks whether to try again: Retry closes with
    /// OK, Cancel with Cancel.
    /// </summary>
    public partial class frmActionRetry : XtraForm
    {
        public frmActionRetry(string message)
        {
            InitializeComponent();

            this.Text = Resources.IDS_ATTENZIONE;
            this.lblMessage.Text = message;
            this.cmdRetry.Text = Resources.IDS_FRMCHOISELOST_CMDRETRY;
            this.cmdCancel.Text = Resources.IDS_CMD_CANCEL;
        }
    }
}
