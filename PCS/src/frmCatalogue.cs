/*
 * Builds a two-level tree of the device catalogue for the brand in cCommon.glBrandType. LoadData
 * asks the controller for the item list, creates one top node per distinct group text, and hangs
 * each item's brand-specific name under it. RunAction hands requests on to the shared controller,
 * and the other IAppForm callbacks do nothing here.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PCS.Properties;

namespace PCS
{
    /// <summary>
    /// Lists the devices of the current brand's catalogue, grouped by family.
    /// </summary>
    public partial class frmCatalogue : XtraForm, IAppForm
    {
        public frmCatalogue()
        {
            InitializeComponent();

            this.Text = Resources.IDS_FRMCATALOGUE_THIS;
            this.cmdCancel.Text = Resources.IDS_FRMCATALOGUE_CMDCANCEL;
        }

        #region "Metodi Implementati di IAppForm"

        public void ActionCompleted(cCommon.enRunAction Action, cCommon.enActionResult ActionResult, Dictionary<cCommon.enTypeObject, object> ObjectResult)
        {
        }

        /// <summary>
        /// Fills the tree from the catalogue file of cCommon.glBrandType: one node per group, one
        /// child per device with its name in that brand.
        /// </summary>
        public void LoadData(cCommon.enLoadDataFunction Action)
        {
            try
            {
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                // Clearing first means a repeated call rebuilds the tree rather than appending to
                // it; when GetCatalogue fails the tree stays empty.
                this.treeCatalogue.Nodes.Clear();
                List<cItemCatalogue> lcList = null;
                if (!cCommon.AppController.GetCatalogue(cCommon.glBrandType, ref lcList))
                    return;

                this.treeCatalogue.BeginUpdate();
                foreach (cItemCatalogue lcItem in lcList)
                {
                    // A null group maps to the empty key, so all such items share one unnamed
                    // node. Nodes are looked up by key, so items (A,x),(B,y),(A,z) give A with x
                    // and z, then B with y; groups keep the order of their first item.
                    string lcGroup = lcItem.GroupDescri ?? "";
                    TreeNode lcGroupNode = this.treeCatalogue.Nodes[lcGroup];
                    if (lcGroupNode == null)
                        lcGroupNode = this.treeCatalogue.Nodes.Add(lcGroup, lcGroup);
                    // Any brand other than BrandLG shows the strRESX_BT text.
                    lcGroupNode.Nodes.Add(cCommon.glBrandType == cCommon.enBrandType.BrandLG ? lcItem.strRESX_LG : lcItem.strRESX_BT);
                }
                this.treeCatalogue.ExpandAll();
                this.treeCatalogue.EndUpdate();
            }
            catch (Exception ex)
            {
                cCommon.AppController.LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
            }
        }

        public bool RunAction(cCommon.enRunAction Action, Dictionary<cCommon.enTypeObject, object> ObjectSend)
        {
            return cCommon.AppController.RunAction(Action, ObjectSend);
        }

        public void SetOperation(int Percentage, string Message)
        {
        }

        #endregion
    }
}
