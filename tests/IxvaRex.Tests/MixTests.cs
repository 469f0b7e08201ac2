/*
 * Tests of the Mixage tab, which combines the tiles of two folder groups. Groupes opens the window
 * on the tab, moves folder B into group 2 and checks one folder in each group. Preparer fills V
 * with vegetation and B with one building for the same tile, then checks and selects that single
 * common tile. Mixer clicks the merge button, closes the window and decodes the one .agn found in
 * the given output folder. Affiche tests the previews by sampling real screen pixels.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvviRex.Autogen;
using EvviRex.ObjectModel3D;
using Xunit;

namespace IxvaRex.Tests
{
    public class MixTests
    {
        const string Lod = "012301230123012";

        // Deux dossiers qui tiennent la même dalle : végétation dans V, bâtiments dans B (groupe 2).
        static Form_principale Preparer(out string app)
        {
            AGNTile veget = new AGNTile { LOD = Lod, GenericBuildingTexture = "Default", RowHouseTexture = "Default" };
            veget.AddObject(new AGNRectangularVegetation { GUID = System.Guid.NewGuid(), Position = new Vector3d(0.1, 0.1, 0), Offset = new Vector3d(0.05, 0.05, 0) });
            AGNTile bati = new AGNTile { LOD = Lod, GenericBuildingTexture = "Default", RowHouseTexture = "Default" };
            bati.AddObject(new AGNGenericBuilding { GUID = System.Guid.NewGuid(), Position = new Vector3d(-0.2, -0.2, 0), Direction = new Vector3d(1, 0, 0), Offset = new Vector3d(0.01, 0.01, 0) });
            app = ConvertTests.Dossier("V", veget);
            Directory.CreateDirectory(Path.Combine(app, "Groupes_Dalles", "B"));
            new AGNEncoderX().Encode(bati, Path.Combine(app, "Groupes_Dalles", "B"));

            Form_principale form = Groupes(app);
            // V and B hold the same LOD, so the list of common tiles has a single entry.
            Assert.Single(form.chkListB_Fichiers_Mixage.Items);
            form.chkListB_Fichiers_Mixage.SetItemChecked(0, true);
            // Lets the handlers of the check run before the selection changes.
            Application.DoEvents();
            form.chkListB_Fichiers_Mixage.SelectedIndex = 0;
            return form;
        }

        // Onglet Mixage : le dossier B passe dans le groupe 2, les deux groupes cochés.
        internal static Form_principale Groupes(string app)
        {
            Form_principale form = Fenetre.Ouvrir(app);
            // Tab index 1 is the Mixage tab.
            form.tabCtrl_principale.SelectedIndex = 1;
            form.chkListB_Dossier_Mixage01.SelectedIndex = form.chkListB_Dossier_Mixage01.Items.IndexOf("B");
            form.bnt_mixage_1to2.PerformClick();
            form.chkListB_Dossier_Mixage01.SetItemChecked(0, true);
            form.chkListB_Dossier_Mixage02.SetItemChecked(0, true);
            // Calls the private MouseUp handler by reflection as a left click at (5, 5) would; the
            // lists asserted after Groupes are read once this handler has run.
            Fenetre.Appel(form, "chkListB_Dossier_Mixage02_MouseUp", form.chkListB_Dossier_Mixage02, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            return form;
        }

        // Ce que l'écran montre de la partie visible de la boîte : vrai si un point n'est pas blanc.
        static bool Affiche(PictureBox box)
        {
            Application.DoEvents();
            // The visible part is the parent's client area intersected with the box, both in
            // screen coordinates, so parts of the box clipped by its parent are not sampled.
            Rectangle vue = box.Parent.RectangleToScreen(box.Parent.ClientRectangle);
            vue.Intersect(box.RectangleToScreen(box.ClientRectangle));
            using (Bitmap ecran = new Bitmap(vue.Width, vue.Height))
            {
                using (Graphics g = Graphics.FromImage(ecran))
                {
                    // Copies real screen pixels, so the window must be shown and not covered by
                    // another window.
                    g.CopyFromScreen(vue.Location, Point.Empty, vue.Size);
                }
                // Returns true at the first pixel that is not pure white.
                for (int x = 0; x < vue.Width; x++)
                    for (int y = 0; y < vue.Height; y++)
                        if (ecran.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                            return true;
            }
            return false;
        }

        static AGNTile Mixer(Form_principale form, string dossier)
        {
            try
            {
                form.btn_mixage.PerformClick();
                // Single fails if the output folder holds no .agn or several, so the merge must
                // write exactly one tile there; the finally closes the window even when decoding
                // throws.
                return new AGNDecoder().Decode(Directory.GetFiles(dossier, "*.agn").Single());
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void BothGroupsGiveOneTileWithBoth()
        {
            string app;
            Form_principale form = Preparer(out app);
            Assert.True(Affiche(form.pictB_preview_mix01));
            Assert.True(Affiche(form.pictB_previewmixage));
            // un zoom à la molette, puis la dalle choisie de nouveau : l'aperçu repart sans zoom
            Fenetre.Appel(form, "pictB_previewmixage_MouseEnter", form.pictB_previewmixage, System.EventArgs.Empty);
            // One wheel notch (delta 120) at 300, 300 on the preview, after a MouseEnter as a real
            // pointer would give; it changes the box width from 621.
            Fenetre.Appel(form, "pictB_previewmixage_MouseWheel", form.pictB_previewmixage, new MouseEventArgs(MouseButtons.None, 0, 300, 300, 120));
            Assert.NotEqual(621, form.pictB_previewmixage.Width);
            // Going through -1 makes the selection change twice, so the selection handler runs
            // again although the same tile ends up selected, and the preview is back at width 621.
            form.chkListB_Fichiers_Mixage.SelectedIndex = -1;
            form.chkListB_Fichiers_Mixage.SelectedIndex = 0;
            Assert.Equal(621, form.pictB_previewmixage.Width);
            // The merged tile in Merge\V must carry both the vegetation rectangle from V and the
            // building from B.
            AGNTile back = Mixer(form, Path.Combine(app, "Merge", "V"));
            Assert.Single(back.GetObjects<AGNRectangularVegetation>());
            Assert.Single(back.GetObjects<AGNGenericBuilding>());
        }

        [Fact]
        public void GroupTwoWithoutBuildingsGathersIntoResultats()
        {
            string app;
            Form_principale form = Preparer(out app);
            // With buildings excluded from group 2 and the gather option on, the result goes to
            // Merge\Resultats and keeps only the vegetation.
            Fenetre.Champ<Form_Groupe_Pref>(form, "frm_Groupe02").chkB_inclure_GenBuilding.Checked = false;
            form.rdB_rassembler.Checked = true;
            AGNTile back = Mixer(form, Path.Combine(app, "Merge", "Resultats"));
            Assert.Single(back.GetObjects<AGNRectangularVegetation>());
            Assert.Empty(back.GetObjects<AGNGenericBuilding>());
        }
    
        [Fact]
        public void ListKindSwitchesBetweenCommonAndAllFiles()
        {
            string app = ConvertTests.Dossier("V", CodecTests.FullTile(Lod), CodecTests.FullTile("012301230123033"));
            Directory.CreateDirectory(Path.Combine(app, "Groupes_Dalles", "B"));
            new AGNEncoderX().Encode(CodecTests.FullTile(Lod), Path.Combine(app, "Groupes_Dalles", "B"));
            Form_principale form = Groupes(app);
            try
            {
                Assert.Equal(new[] { Lod }, form.chkListB_Fichiers_Mixage.Items.Cast<string>());
                // Index 1 lists every tile of the checked folders, here two, because the second
                // tile exists only in V; index 0 goes back to the one tile found in both.
                form.cmb_choix_fichiers_mixage.SelectedIndex = 1;
                Assert.Equal(2, form.chkListB_Fichiers_Mixage.Items.Count);
                form.cmb_choix_fichiers_mixage.SelectedIndex = 0;
                Assert.Single(form.chkListB_Fichiers_Mixage.Items);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
