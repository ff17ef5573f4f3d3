using System;
using PCS.Properties;
using DevExpress.XtraEditors;

namespace PCS
{
    /// <summary>
    /// Asked after a wrong customer password: Retry asks the password again, OK starts the
    /// password reset and Cancel goes back. The caller reads only DialogResult.
    /// </summary>
    public partial class frmChoiseLost : XtraForm
    {
        public frmChoiseLost()
        {
            InitializeComponent();

            this.Text = Resources.IDS_FRMCHOISELOST_THIS;
            this.lblHelp.Text = Resources.IDS_FRMCHOISELOST_LBLHELP;
            this.cmdRetry.Text = Resources.IDS_FRMCHOISELOST_CMDRETRY;
            this.cmdResetPassword.Text = Resources.IDS_FRMCHOISELOST_CMDRESETPASSWORD;
            this.cmdCancel.Text = Resources.IDS_FRMCHOISELOST_CMDCANCEL;
        }
    }
}
