/*
 * Tests of GUID handling. They cover picking a model in the GUID list dialog, replacing one GUID
 * during conversion from either the form's text boxes or a replacement file in the work folder,
 * and the GUID census of the checked tiles. Dalle builds a tile where G1 is on one vegetation
 * rectangle and one building and G2 is on two vegetation rectangles. This lets each test show that
 * only the targeted kind and GUID change. Conversions run through ConvertTests.Convertir.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvviRex.Autogen;
using EvviRex.ObjectModel3D;
using Xunit;

namespace IxvaRex.Tests
{
    public class GuidTests
    {
        /// <summary>
        /// Form fields and XML use these GUIDs wrapped in braces. Guid.ToString() gives them bare
        /// and in lowercase, which matches these constants.
        /// </summary>
        const string G1 = "11111111-aaaa-bbbb-cccc-000000000001";
        const string G2 = "11111111-aaaa-bbbb-cccc-000000000002";
        const string G3 = "11111111-aaaa-bbbb-cccc-000000000003";

        [Fact]
        public void DescriptionModelsFillTheListAndTheChosenOneFillsTheBoxes()
        {
            string app = CodecTests.TempDir();
            Directory.CreateDirectory(Path.Combine(app, "Autogenxml"));
            // The file holds one group with two models, so the model list should show two rows.
            File.WriteAllText(Path.Combine(app, "Autogenxml", "AutogenDescriptions.xml"),
                "<AutogenDescriptions><Groups><Grouping id=\"{" + G3 + "}\"><FriendlyName>Forest</FriendlyName>" +
                "<ModelEntry id=\"{" + G1 + "}\"><FriendlyName>veg_oak</FriendlyName></ModelEntry>" +
                "<ModelEntry id=\"{" + G2 + "}\"><FriendlyName>veg_pine</FriendlyName></ModelEntry></Grouping></Groups></AutogenDescriptions>");
            Form_principale form = Fenetre.Ouvrir(app);
            Form_GUID_list dlg = Fenetre.Champ<Form_GUID_list>(form, "frm_guid_lst");
            int vus = -1;
            // The handler is declared before it is assigned so that the lambda can unhook itself.
            EventHandler choisir = null;
            choisir = (s, e) =>
            {
                // Idle may fire before the dialog is shown, so the handler waits until it is
                // visible.
                if (!dlg.Visible) return;
                Application.Idle -= choisir;
                // rdb_model switches the list to models. Item 1 is then selected, and the asserts
                // below expect veg_pine and G2.
                dlg.rdb_model.Checked = true;
                vus = dlg.lstV_Guid.Items.Count;
                dlg.lstV_Guid.Items[1].Focused = true;
                dlg.lstV_Guid.Items[1].Selected = true;
                dlg.Close();
            };
            Application.Idle += choisir;
            form.tabCtrl_principale.SelectedIndex = 2;
            form.tabCtrl_GUID.SelectedIndex = 3;
            form.btn_Guid_RectVeget_dest_01.PerformClick();
            // vus stays at -1 if the dialog never became visible.
            Assert.Equal(2, vus);
            Assert.Equal("veg_pine", form.txtB_Guid_RectVeget_Nom_dest_01.Text);
            Assert.Equal("{" + G2 + "}", form.txtB_Guid_RectVeget_Guid_dest_01.Text);
            form.Close();
        }

        static AGNTile Dalle()
        {
            AGNTile tile = new AGNTile { LOD = "012301230123012", GenericBuildingTexture = "Default", RowHouseTexture = "Default" };
            tile.AddObject(new AGNRectangularVegetation { GUID = new Guid(G1), Position = new Vector3d(0.1, 0.1, 0), Offset = new Vector3d(0.05, 0.05, 0) });
            tile.AddObject(new AGNRectangularVegetation { GUID = new Guid(G2), Position = new Vector3d(-0.1, 0.1, 0), Offset = new Vector3d(0.05, 0.05, 0) });
            tile.AddObject(new AGNRectangularVegetation { GUID = new Guid(G2), Position = new Vector3d(-0.2, 0.1, 0), Offset = new Vector3d(0.05, 0.05, 0) });
            tile.AddObject(new AGNGenericBuilding { GUID = new Guid(G1), Position = new Vector3d(0.3, 0.3, 0), Direction = new Vector3d(1, 0, 0), Offset = new Vector3d(0.01, 0.01, 0) });
            return tile;
        }

        // Seuls les végétaux rectangulaires de G1 passent à G3 ; le reste garde son GUID.
        static void AssertSeulG1Remplace(AGNTile back)
        {
            // The three vegetation GUIDs are compared as sorted lists: G1 must become G3, and both
            // G2 must stay.
            Assert.Equal(new[] { G3, G2, G2 }.OrderBy(g => g), back.GetObjects<AGNRectangularVegetation>().Select(o => o.GUID.ToString()).OrderBy(g => g));
            // The building also carries G1 but is not rectangular vegetation, so it must keep G1.
            Assert.Equal(new Guid(G1), back.GetObjects<AGNGenericBuilding>().Single().GUID);
        }

        [Fact]
        public void RectVegetReplacementChangesOnlyItsSourceGuid()
        {
            AssertSeulG1Remplace(ConvertTests.Convertir(Dalle(), form =>
            {
                // Both the global chkB_GUID_Rempl and the row's own checkbox are turned on.
                Fenetre.Champ<Form_preferences>(form, "frm_pref").chkB_GUID_Rempl.Checked = true;
                form.chkB_RectVeget_rempl_01.Checked = true;
                form.txtB_Guid_RectVeget_Guid_source_01.Text = "{" + G1 + "}";
                form.txtB_Guid_RectVeget_Guid_dest_01.Text = "{" + G3 + "}";
            }));
        }

        [Fact]
        public void ReplacementFileChangesOnlyItsSourceGuid()
        {
            AssertSeulG1Remplace(ConvertTests.Convertir(Dalle(), form =>
            {
                Fenetre.Champ<Form_preferences>(form, "frm_pref").chkB_GUID_Rempl.Checked = true;
                form.chkB_Fichier_Rempl.Checked = true;
                form.chkListB_Replace.SetItemChecked(form.chkListB_Replace.Items.IndexOf("essai_rempl.cfg"), true);
            }, app =>
            {
                Directory.CreateDirectory(Path.Combine(app, "work"));
                // The file has one section per object kind. Only the rectangular vegetation
                // section holds a line, mapping Oak with G1 to Pine with G3.
                File.WriteAllText(Path.Combine(app, "work", "essai_rempl.cfg"),
                    "<AGNGenericBuilding>\n</AGNGenericBuilding>\n<AGNRectangularVegetation>\nOak {" + G1 + "} / Pine {" + G3 + "}\n</AGNRectangularVegetation>\n" +
                    "<AGNPolyVegetation>\n</AGNPolyVegetation>\n<AGNPolyBuilding>\n</AGNPolyBuilding>\n");
            }));
        }

        [Fact]
        public void CensusCountsEachGuidOfTheCheckedTiles()
        {
            AGNTile second = Dalle();
            // The second tile needs its own LOD so it is written to a separate file.
            second.LOD = "012301230123013";
            string app = ConvertTests.Dossier("F1", Dalle(), second);
            Form_principale form = ConvertTests.OuvrirEtCocher(app);
            try
            {
                form.btn_Guid_List.PerformClick();
                string status = Fenetre.Champ<Form_txtStatus>(form, "frm_status").textBox_status.Text;
                // Across the two tiles there are six vegetation rectangles: G2 occurs 4 times
                // (66.67%) and G1 twice (33.33%). G1 is also the GUID of both buildings, 2 of 2,
                // or 100%.
                Assert.Contains("{" + G2 + "} - occurrences: 4 - 66.67%", status);
                Assert.Contains("{" + G1 + "} - occurrences: 2 - 33.33%", status);
                Assert.Contains("{" + G1 + "} - occurrences: 2 - 100%", status);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
