/*
 * Checks program start: the About window with the product version, then the main window with the
 * catalogue, family and cross-device data loaded. A missing family file must be reported without
 * any main window opening, and a catalogue holding XML comments and a unit without HP data must
 * still load. Tests that change a data file restore it in finally, so later tests see the shipped
 * files.
 */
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
            // sawAbout is or-ed in on every poll, so it stays true once About was seen with "PCS
            // 1.0.0" even after About closes. The step only completes when the main window is
            // open.
            Ui.Drive(Pcs.Start, () => (sawAbout |= Ui.Open<frmAbout>() is frmAbout about && Ui.Field<System.Windows.Forms.Control>(about, "lblProduct").Text == "PCS 1.0.0") && Ui.Open<frmMain>() != null);
            Assert.True(sawAbout);
            var controller = cCommon.AppController;
            var catalogue = new List<cItemCatalogue>();
            // Passing true and the BT brand, the catalogue call must succeed and include a unit
            // listing hardware id 5382.
            Assert.True(controller.GetCatalogue(cCommon.enBrandType.BrandBT, ref catalogue, true));
            Assert.Contains(catalogue, i => i.ID_HWs.Contains(5382));
            Assert.NotEmpty(Ui.Field<CFamilyDeviceList>(controller, "lcFamilyDeviceList").FamiliesDevice);
            Assert.NotEmpty(Ui.Field<CAnCrossDev>(controller, "lcCAnCrossDev").DeviceS10.First().DescriBT);
        }

        [Fact]
        public void MissingDataFileIsReportedAndNoMainWindowOpens()
        {
            string file = Path.Combine(Pcs.DataFolder, "FamilyDevice.xml");
            // The file is moved aside rather than deleted so finally can put it back unchanged.
            File.Move(file, file + ".away");
            try
            {
                bool sawMain = false;
                // The step ends on either outcome, a main window or any message. sawMain stays set
                // if the main window ever appeared, so the assertion below can fail on it.
                Ui.Drive(Pcs.Start, () => (sawMain |= Ui.Open<frmMain>() != null) || Ui.Messages.Count > 0);
                Assert.False(sawMain);
                Assert.Contains(Pcs.Text("IDS_ERRORINITAPPCONFIGFILE"), Ui.Messages);
            }
            finally
            {
                File.Move(file + ".away", file);
            }
        }

        [Fact]
        public void CatalogueWithCommentsAndAUnitWithoutHPValuesLoads()
        {
            string file = Path.Combine(Pcs.DataFolder, "DeviceDescriptionBT.xml");
            // A backup copy is taken first, and finally restores from it and deletes it, since the
            // test saves changes over the original.
            File.Copy(file, file + ".away", true);
            try
            {
                var catalogue = System.Xml.Linq.XDocument.Load(file);
                var value = catalogue.Root.Elements("INFO_HW").First().Descendants("Value").First();
                // Comments go inside the first unit's first Value and its ICU element, where the
                // loader reads numbers, to check that comment nodes are skipped.
                value.AddFirst(new System.Xml.Linq.XComment("rated current"));
                value.Element("ICU").AddFirst(new System.Xml.Linq.XComment("breaking capacity"));
                // An appended unit with hardware id 4660 and only general info, with no HP values.
                catalogue.Root.Add(System.Xml.Linq.XElement.Parse("<INFO_HW ID_HW=\"4660\"><GEN_INFO><NAME_HW RESX_BT=\"9004\" RESX_LG=\"9004\" /><POWER_SUPPLY>0</POWER_SUPPLY></GEN_INFO></INFO_HW>"));
                catalogue.Save(file);
                Ui.Drive(Pcs.Start, () => Ui.Open<frmMain>() != null);
                var units = new List<cItemCatalogue>();
                Assert.True(cCommon.AppController.GetCatalogue(cCommon.enBrandType.BrandBT, ref units, true));
                // The order shows the added unit is loaded last, after the two already in the
                // file.
                Assert.Equal(new[] { 5382, 4355, 4660 }, units.SelectMany(u => u.ID_HWs));
                // 3.75 must still come through as the single I3s value of the first unit despite
                // the comments placed around it.
                Assert.Equal(3.75, units[0].ICUByIn[0].ICUByIn.Single().I3s.Single());
                Assert.False(units[2].DeviceHP);
            }
            finally
            {
                File.Copy(file + ".away", file, true);
                File.Delete(file + ".away");
            }
        }
    }
}
