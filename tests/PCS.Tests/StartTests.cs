using System.Collections.Generic;
using System.IO;
using System.Linq;
using PCSMakeCurve;
using Xunit;

namespace PCS.Tests
{
    /// <summary>Job 1: the start.</summary>
    public class StartTests
    {
        [Fact]
        public void StartShowsAboutThenMainWindowWithTheDataFilesLoaded()
        {
            bool sawAbout = false;
            Ui.Drive(Pcs.Start, () => (sawAbout |= Ui.Open<frmAbout>() is frmAbout about && Ui.Field<System.Windows.Forms.Control>(about, "lblProduct").Text == "PCS 1.0.0") && Ui.Open<frmMain>() != null);
            Assert.True(sawAbout);
            var controller = cCommon.AppController;
            var catalogue = new List<cItemCatalogue>();
            Assert.True(controller.GetCatalogue(cCommon.enBrandType.BrandBT, ref catalogue, true));
            Assert.Contains(catalogue, i => i.ID_HWs.Contains(5382));
            Assert.NotEmpty(Ui.Field<CFamilyDeviceList>(controller, "lcFamilyDeviceList").FamiliesDevice);
            Assert.NotEmpty(Ui.Field<CAnCrossDev>(controller, "lcCAnCrossDev").DeviceS10.First().DescriBT);
        }

        [Fact]
        public void MissingDataFileIsReportedAndNoMainWindowOpens()
        {
            string file = Path.Combine(Pcs.DataFolder, "FamilyDevice.xml");
            File.Move(file, file + ".away");
            try
            {
                bool sawMain = false;
                Ui.Drive(Pcs.Start, () => (sawMain |= Ui.Open<frmMain>() != null) || Ui.Messages.Count > 0);
                Assert.False(sawMain);
                Assert.Contains(Pcs.Text("IDS_ERRORINITAPPCONFIGFILE"), Ui.Messages);
            }
            finally
            {
                File.Move(file + ".away", file);
            }
        }
    }
}
