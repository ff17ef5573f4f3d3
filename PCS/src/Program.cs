/*
 * Entry point: sets up Windows Forms rendering, stores a new controller in cCommon.AppController,
 * then hands it the AppStartUp action.
 */
using System;
using System.Windows.Forms;

namespace PCS
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            cCommon.AppController = new cAppController();
            cCommon.AppController.RunAction(cCommon.enRunAction.AppStartUp, null);
        }
    }
}
