/*
 * End-to-end tests of the conversion window. Each test builds a working folder whose
 * Groupes_Dalles subfolder holds tiles encoded with AGNEncoderX, opens Form_principale on it, and
 * checks that folder and all of its tiles. It then presses a button and reads the .agn files
 * written under Convert/<folder>. Options are changed on child forms reached through Fenetre.Champ
 * before the click, so each test varies one setting from the default run. Dossier, OuvrirEtCocher
 * and Convertir are reused by the KML and GUID tests, and every form is closed in a finally block
 * even when an assertion fails.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvviRex.Autogen;
using Xunit;

namespace IxvaRex.Tests
{
    public class ConvertTests
    {
        // Un dossier de travail neuf avec Groupes_Dalles/<dossier>/ qui tient les dalles données.
        internal static string Dossier(string dossier, params AGNTile[] tiles)
        {
            // TempDir gives a fresh application root, so each test sees only its own tiles.
            string app = CodecTests.TempDir();
            string dir = Path.Combine(app, "Groupes_Dalles", dossier);
            Directory.CreateDirectory(dir);
            foreach (AGNTile t in tiles)
            {
                // AGNEncoderX names each file from the tile LOD, so tiles in one folder need
                // distinct LODs.
                new AGNEncoderX().Encode(t, dir);
            }
            // This returns the application root, not the tile folder, because the form is opened
            // on the root.
            return app;
        }

        internal static Form_principale OuvrirEtCocher(string app)
        {
            Form_principale form = Fenetre.Ouvrir(app);
            // Item 0 is the one folder that each test creates. It is checked and also selected,
            // and the file list read right after is expected to hold that folder's tiles.
            form.chkListB_Dossier_Conv.SetItemChecked(0, true);
            form.chkListB_Dossier_Conv.SelectedIndex = 0;
            for (int i = 0; i < form.chkListB_Fichiers_Conv.Items.Count; i++)
            {
                form.chkListB_Fichiers_Conv.SetItemChecked(i, true);
            }
            return form;
        }

        [Fact]
        public void TwoCheckedTilesAreConvertedToFsx()
        {
            string app = Dossier("F1", CodecTests.FullTile("012301230123012"), CodecTests.FullTile("012301230123013"));
            Form_principale form = OuvrirEtCocher(app);
            try
            {
                // The two LODs differ only in their last digit, which gives two list items.
                Assert.Equal(2, form.chkListB_Fichiers_Conv.Items.Count);
                form.btn_Convert_auto.PerformClick();
                // Output goes to Convert/F1 under the application root, using the same folder name
                // as the source.
                string[] outs = Directory.GetFiles(Path.Combine(app, "Convert", "F1"), "*.agn");
                Assert.Equal(2, outs.Length);
                // Sorting the paths makes the choice repeatable. Both tiles hold the same objects
                // and differ only in LOD.
                AGNTile back = new AGNDecoder().Decode(outs.OrderBy(f => f).First());
                Assert.Single(back.GetObjects<AGNGenericBuilding>());
                Assert.Single(back.GetObjects<AGNRectangularVegetation>());
                Assert.Single(back.GetObjects<AGNLibraryObject>());
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void CopyPutsOnlyTheCheckedTilesInTheChosenFolder()
        {
            string app = Dossier("F1", CodecTests.FullTile("012301230123012"), CodecTests.FullTile("012301230123013"));
            string cible = CodecTests.TempDir();
            Form_principale form = OuvrirEtCocher(app);
            try
            {
                // Item 0 is unchecked, so only item 1 should be copied.
                form.chkListB_Fichiers_Conv.SetItemChecked(0, false);
                // The item text is the tile number, and the copied file name adds "an.agn" to it,
                // as the expected array shows.
                string garde = form.chkListB_Fichiers_Conv.Items[1].ToString();
                // btn_Copy opens a folder dialog, which Repondre answers with the target folder
                // while the click is still running.
                Dialogues.Repondre(() => form.btn_Copy.PerformClick(), Dialogues.Dossier(cible));
                // The target folder must hold exactly one file: the kept tile.
                Assert.Equal(new[] { garde + "an.agn" }, Directory.GetFiles(cible).Select(Path.GetFileName));
            }
            finally
            {
                form.Close();
            }
        }

        // Convertit la dalle du dossier F1 avec les réglages donnés et relit le résultat.
        internal static AGNTile Convertir(AGNTile tile, System.Action<Form_principale> regler, System.Action<string> preparer = null)
        {
            string app = Dossier("F1", tile);
            // preparer runs after the tiles are written but before the form opens, so any file it
            // adds, such as a replacement list, is present when the form reads the folder.
            if (preparer != null) preparer(app);
            Form_principale form = OuvrirEtCocher(app);
            try
            {
                // regler sets options on the open form before the click. The caller asserts on the
                // tile that is returned.
                regler(form);
                form.btn_Convert_auto.PerformClick();
                // Single throws unless exactly one .agn was written, so this also checks that the
                // conversion produced output.
                return new AGNDecoder().Decode(Directory.GetFiles(Path.Combine(app, "Convert", "F1"), "*.agn").Single());
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void GroupOneWithoutGenericBuildingsDropsThem()
        {
            AGNTile back = Convertir(CodecTests.FullTile("012301230123012"),
                f => Fenetre.Champ<Form_Groupe_Pref>(f, "frm_Groupe01").chkB_inclure_GenBuilding.Checked = false);
            Assert.Empty(back.GetObjects<AGNGenericBuilding>());
            Assert.Single(back.GetObjects<AGNRowHouse>());
        }

        [Fact]
        public void Fs9OutputIsWrittenAsFs9()
        {
            string app = Dossier("F1", CodecTests.FullTile("012301230123012"));
            Form_principale form = OuvrirEtCocher(app);
            try
            {
                // rdB_out_FS9 switches the output format for this one run.
                Fenetre.Champ<Form_preferences>(form, "frm_pref").rdB_out_FS9.Checked = true;
                form.btn_Convert_auto.PerformClick();
                string file = Directory.GetFiles(Path.Combine(app, "Convert", "F1"), "*.agn").Single();
                // The first four bytes, read as ASCII, must not be "RIFF". AGNDecoder still reads
                // the file, and poly buildings are gone, as they are with AGNEncoder9.
                Assert.NotEqual("RIFF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(file), 0, 4));
                AGNTile back = new AGNDecoder().Decode(file);
                Assert.Single(back.GetObjects<AGNGenericBuilding>());
                Assert.Empty(back.GetObjects<AGNPolyBuilding>());
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void Fs9VegetationGetsTheDefaultGuidInFsx()
        {
            // Une dalle FS9 : sa végétation n'a pas de GUID.
            string app = CodecTests.TempDir();
            string dir = Path.Combine(app, "Groupes_Dalles", "F9");
            Directory.CreateDirectory(dir);
            // The tile is written with AGNEncoder9 into folder F9, so the source vegetation
            // carries no GUID. The conversion then runs with default settings.
            new AGNEncoder9().Encode(CodecTests.FullTile("012301230123012"), dir);
            Form_principale form = OuvrirEtCocher(app);
            try
            {
                form.btn_Convert_auto.PerformClick();
                AGNTile back = new AGNDecoder().Decode(Directory.GetFiles(Path.Combine(app, "Convert", "F9"), "*.agn").Single());
                // This is the GUID that the converted vegetation must carry when its source had
                // none.
                Assert.Equal(new System.Guid("EB4AE517-06A4-4CB6-8762-9D2328BF286D"), back.GetObjects<AGNRectangularVegetation>().Single().GUID);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// The helper builds a building at (x, y) facing along x, with Offset (taille, taille) and
        /// a fresh GUID, so overlap depends only on position and taille.
        /// </summary>
        static AGNGenericBuilding Batiment(double x, double y, double taille)
        {
            return new AGNGenericBuilding { GUID = System.Guid.NewGuid(), Position = new EvviRex.ObjectModel3D.Vector3d(x, y, 0),
                Direction = new EvviRex.ObjectModel3D.Vector3d(1, 0, 0), Offset = new EvviRex.ObjectModel3D.Vector3d(taille, taille, 0) };
        }

        [Fact]
        public void BuildingOverlapFilterRemovesTheCoveredBuilding()
        {
            AGNTile tile = new AGNTile { LOD = "012301230123012", GenericBuildingTexture = "Default", RowHouseTexture = "Default" };
            // The building at the origin with Offset 0.1 covers this one at (0.01, 0.01) with
            // Offset 0.02. The third building, at (-0.4, -0.4), is far from both, so the filter
            // should keep two of the three.
            tile.AddObject(Batiment(0.0, 0.0, 0.1));
            tile.AddObject(Batiment(0.01, 0.01, 0.02));
            tile.AddObject(Batiment(-0.4, -0.4, 0.02));
            AGNTile back = Convertir(tile, f => Fenetre.Champ<Form_preferences>(f, "frm_pref").chkB_optimise_Building.Checked = true);
            Assert.Equal(2, back.GetObjects<AGNGenericBuilding>().Count);
        }

        [Fact]
        public void LimitKeepsAtMostTheGivenCount()
        {
            AGNTile tile = new AGNTile { LOD = "012301230123012", GenericBuildingTexture = "Default", RowHouseTexture = "Default" };
            // Five vegetation rectangles are placed along y = 0 at x = -0.4, -0.3, -0.2, -0.1 and
            // 0.0, with five buildings at the same x values and y = 0.3.
            for (int i = 0; i < 5; i++)
            {
                tile.AddObject(new AGNRectangularVegetation { GUID = System.Guid.NewGuid(), Position = new EvviRex.ObjectModel3D.Vector3d(-0.4 + i * 0.1, 0, 0), Offset = new EvviRex.ObjectModel3D.Vector3d(0.05, 0.05, 0) });
                tile.AddObject(Batiment(-0.4 + i * 0.1, 0.3, 0.01));
            }
            AGNTile back = Convertir(tile, f =>
            {
                Form_limit limit = Fenetre.Champ<Form_limit>(f, "frm_limit");
                // A limit of 2 is set on rectangular vegetation only. Buildings have no limit and
                // must stay at five.
                limit.txtB_RectVeget_limit.Text = "2";
                limit.chkB_RectVeget_limit.Checked = true;
            });
            Assert.Equal(2, back.GetObjects<AGNRectangularVegetation>().Count);
            Assert.Equal(5, back.GetObjects<AGNGenericBuilding>().Count);
        }
    
        [Fact]
        public void PolyVegetLimitAloneKeepsAtMostTheGivenCount()
        {
            AGNTile tile = CodecTests.FullTile("012301230123012");
            for (int i = 0; i < 4; i++)
            {
                // The same PolyVegetation instance is added four more times, giving five entries
                // to cut down to 2.
                tile.AddObject(tile.GetObjects<AGNPolyVegetation>()[0]);
            }
            AGNTile back = Convertir(tile, f =>
            {
                Form_limit limit = Fenetre.Champ<Form_limit>(f, "frm_limit");
                limit.txtB_PolyVeget_limit.Text = "2";
                limit.chkB_PolyVeget_limit.Checked = true;
            });
            Assert.Equal(2, back.GetObjects<AGNPolyVegetation>().Count);
        }

        [Fact]
        public void MaskFilterKeepsThePolyBuildings()
        {
            // With the mask filter on, the single poly building from FullTile must still be
            // present.
            AGNTile back = Convertir(CodecTests.FullTile("012301230123012"), f => Fenetre.Champ<Form_preferences>(f, "frm_pref").chkB_optimise_Masque.Checked = true);
            Assert.Single(back.GetObjects<AGNPolyBuilding>());
        }

        [Fact]
        public void GlobalLimitKeepsAtMostThatManyObjectsInThePreview()
        {
            AGNTile tile = new AGNTile { LOD = "012301230123012", GenericBuildingTexture = "Default", RowHouseTexture = "Default" };
            for (int i = 0; i < 6; i++)
            {
                tile.AddObject(new AGNRectangularVegetation { GUID = System.Guid.NewGuid(), Position = new EvviRex.ObjectModel3D.Vector3d(-0.4 + i * 0.1, 0, 0), Offset = new EvviRex.ObjectModel3D.Vector3d(0.05, 0.05, 0) });
                tile.AddObject(Batiment(-0.4 + i * 0.1, 0.3, 0.01));
            }
            Form_principale form = OuvrirEtCocher(Dossier("F1", tile));
            try
            {
                // The preview is read from the form after the tile is selected. It holds all six
                // buildings before any limit is set.
                form.chkListB_Fichiers_Conv.SelectedIndex = 0;
                QuareLor.AGN_objet apercu = Fenetre.Champ<QuareLor.AGN_objet>(form, "AGN_Poly_en_cours1");
                Assert.Equal(6, apercu.list_GenericBuilding.Count);
                Form_limit limit = Fenetre.Champ<Form_limit>(form, "frm_limit");
                limit.txtB_Global_limit.Text = "6";
                limit.chkB_Global_limit.Checked = true;
                // The field is read again after the limit is set, instead of reusing the earlier
                // reference.
                apercu = Fenetre.Champ<QuareLor.AGN_objet>(form, "AGN_Poly_en_cours1");
                // The tile holds twelve objects and the global limit is 6. The two counts must sum
                // to between 1 and 6, with exactly 3 buildings.
                Assert.InRange(apercu.list_GenericBuilding.Count + apercu.list_RectangularVegetation.Count, 1, 6);
                Assert.Equal(3, apercu.list_GenericBuilding.Count);
            }
            finally
            {
                form.Close();
            }
        }
    
        [Fact]
        public void PreviewDrawsTheTargaBackgroundOfTheTile()
        {
            string app = Dossier("F1", CodecTests.FullTile("012301230123012"));
            // Une image .tga rouge de 4 x 4 (24 bits, non compressée) pour la dalle.
            byte[] tga = new byte[18 + 4 * 4 * 3];
            tga[2] = 2; tga[12] = 4; tga[14] = 4; tga[16] = 24; tga[17] = 0x20;
            for (int i = 18; i < tga.Length; i += 3) { tga[i + 2] = 255; }
            Directory.CreateDirectory(Path.Combine(app, "tga"));
            // The image is named with the tile number followed by "Su.tga" and placed in a tga
            // folder under the application root.
            File.WriteAllBytes(Path.Combine(app, "tga", "012301230123012Su.tga"), tga);
            Form_principale form = OuvrirEtCocher(app);
            try
            {
                Fenetre.Champ<Form_preferences>(form, "frm_pref").chkB_fond_tga.Checked = true;
                form.chkListB_Fichiers_Conv.SelectedIndex = 0;
                // bmp_picb2 is read after the tile is selected with the background option on.
                System.Drawing.Color fond = Fenetre.Champ<System.Drawing.Bitmap>(form, "bmp_picb2").GetPixel(2, 2);
                // Red must exceed both green and blue by more than 30. The colour itself is passed
                // as the failure message.
                Assert.True(fond.R > fond.G + 30 && fond.R > fond.B + 30, fond.ToString());
            }
            finally
            {
                form.Close();
            }
        }
    }
}
