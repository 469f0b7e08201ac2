/*
 * Checks that the selection button on the conversion and mixing tabs ticks only the tiles that a
 * KML, KMZ or BGL source covers. Each test builds a temporary application folder of encoded tiles
 * and opens the main window on it. It then clicks the selection button while Dialogues answers the
 * dialogs it opens, and reads the checked items of the file list. Polygone draws a small square
 * around one tile's centre using the header of the shared KmlTests.Kml. The other tile is then
 * expected to stay unchecked.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using AGN_Location_Zenreza;
using Xunit;

namespace IxvaRex.Tests
{
    public class KmlSelectionTests
    {
        /// <summary>
        /// The two tile codes differ only in their last two characters; every test in this class
        /// expects Dalle1 alone to be checked.
        /// </summary>
        const string Dalle1 = "012301230123012";
        const string Dalle2 = "012301230123033";

        // Un polygone KML carré autour du centre de la dalle donnée.
        static string Polygone(string dalle)
        {
            AGN_location loc = new AGN_location(dalle);
            // d is the half-width of the square in degrees: for a centre at 48.40, 2.40 the square
            // spans longitudes 2.397 to 2.403 and latitudes 48.397 to 48.403.
            double lat = loc.GetCentre_latitude().Decimal, lon = loc.GetCentre_longitude().Decimal, d = 0.003;
            // {0} and {1} are the west and east longitudes and {2} and {3} are the south and north
            // latitudes. KML writes longitude first, and the fifth point repeats the first to
            // close the ring. InvariantCulture keeps the decimal point, so commas only separate
            // longitude from latitude.
            string c = string.Format(CultureInfo.InvariantCulture, "{0},{2} {1},{2} {1},{3} {0},{3} {0},{2}", lon - d, lon + d, lat - d, lat + d);
            // Keeps everything before the first Placemark of KmlTests.Kml, meaning the XML header
            // and the opening kml, Document and Folder tags. It drops both sample zones for a
            // single polygon named Sel and then closes Folder, Document and kml itself.
            return KmlTests.Kml.Substring(0, KmlTests.Kml.IndexOf("<Placemark>")) +
                "<Placemark><name>Sel</name><Polygon><outerBoundaryIs><LinearRing><coordinates>" + c +
                "</coordinates></LinearRing></outerBoundaryIs></Polygon></Placemark></Folder></Document></kml>";
        }

        static void Selectionner(string fichier)
        {
            // Both tiles go into one source folder named F1; the returned path is the application
            // folder the window is opened on.
            string app = ConvertTests.Dossier("F1", CodecTests.FullTile(Dalle1), CodecTests.FullTile(Dalle2));
            Form_principale form = Fenetre.Ouvrir(app);
            try
            {
                form.chkListB_Dossier_Conv.SetItemChecked(0, true);
                form.chkListB_Dossier_Conv.SelectedIndex = 0;
                // Answers, in order: OK on the selection form with its default source, the given
                // path in the file chooser, then OK again.
                Dialogues.Repondre(() => form.btn_fichier_checkInKml_conv.PerformClick(),
                    Dialogues.Bouton("btn_OK"), Dialogues.Fichier(fichier), Dialogues.Bouton("btn_OK"));
                // Exactly one checked item, and it must be Dalle1; Dalle2 checked as well would
                // mean the square reached beyond its own tile.
                Assert.Single(form.chkListB_Fichiers_Conv.CheckedItems);
                Assert.Equal(Dalle1, form.chkListB_Fichiers_Conv.CheckedItems[0].ToString());
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void KmlPolygonChecksTheTileItCovers()
        {
            string kml = Path.Combine(CodecTests.TempDir(), "sel.kml");
            File.WriteAllText(kml, Polygone(Dalle1));
            Selectionner(kml);
        }

        [Fact]
        public void KmzPolygonChecksTheTileItCovers()
        {
            string kmz = Path.Combine(CodecTests.TempDir(), "sel.kmz");
            // A KMZ is a zip archive, here with the same KML stored as doc.kml; the using blocks
            // close writer and archive before the file is read.
            using (System.IO.Compression.ZipArchive zip = System.IO.Compression.ZipFile.Open(kmz, System.IO.Compression.ZipArchiveMode.Create))
            using (StreamWriter w = new StreamWriter(zip.CreateEntry("doc.kml").Open()))
            {
                w.Write(Polygone(Dalle1));
            }
            Selectionner(kmz);
        }
    
        [Fact]
        public void BglChoiceChecksTheTilesInsideTheBoxes()
        {
            // Tiles computed from two latitude and longitude points; only the first is expected to
            // fall inside the areas of the scenery folder ExportKmlTests.Scenerie builds.
            string dedans = new AGN_location(48.4, 2.4).numDalletostring(), dehors = new AGN_location(48.0, 2.0).numDalletostring();
            string app = ConvertTests.Dossier("F1", CodecTests.FullTile(dedans), CodecTests.FullTile(dehors));
            Form_principale form = Fenetre.Ouvrir(app);
            try
            {
                form.chkListB_Dossier_Conv.SetItemChecked(0, true);
                form.chkListB_Dossier_Conv.SelectedIndex = 0;
                // The first answer switches the selection form to its BGL source before pressing
                // OK, so the next dialog is a folder chooser and receives the scenery folder.
                Dialogues.Repondre(() => form.btn_fichier_checkInKml_conv.PerformClick(),
                    f => { ((Form_Selection)f).rdB_Bgl.Checked = true; Dialogues.Bouton("btn_OK")(f); }, Dialogues.Dossier(ExportKmlTests.Scenerie()));
                // Compared as a sequence, so the test fails if the outside tile is checked as
                // well.
                Assert.Equal(new[] { dedans }, form.chkListB_Fichiers_Conv.CheckedItems.Cast<string>());
            }
            finally
            {
                form.Close();
            }
        }
    
        [Fact]
        public void KmlPolygonChecksTheCommonTileItCoversOnTheMixageTab()
        {
            string app = ConvertTests.Dossier("V", CodecTests.FullTile(Dalle1), CodecTests.FullTile(Dalle2));
            string b = Path.Combine(app, "Groupes_Dalles", "B");
            Directory.CreateDirectory(b);
            // Folder B under Groupes_Dalles receives the same two tiles as V, so both tiles are
            // common to the two groups.
            new EvviRex.Autogen.AGNEncoderX().Encode(CodecTests.FullTile(Dalle1), b);
            new EvviRex.Autogen.AGNEncoderX().Encode(CodecTests.FullTile(Dalle2), b);
            string kml = Path.Combine(CodecTests.TempDir(), "sel.kml");
            File.WriteAllText(kml, Polygone(Dalle1));
            Form_principale form = MixTests.Groupes(app);
            try
            {
                Assert.Equal(2, form.chkListB_Fichiers_Mixage.Items.Count);
                Dialogues.Repondre(() => form.btn_check_inKml_mix.PerformClick(),
                    Dialogues.Bouton("btn_OK"), Dialogues.Fichier(kml), Dialogues.Bouton("btn_OK"));
                // Only the tile under the polygon is checked among the two common tiles on the
                // Mixage list.
                Assert.Equal(new[] { Dalle1 }, form.chkListB_Fichiers_Mixage.CheckedItems.Cast<string>());
            }
            finally
            {
                form.Close();
            }
        }
    }
}
