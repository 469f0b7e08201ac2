/*
 * Tests of the KML export button. Each test answers the export-choice dialog and the file or
 * folder dialogs that follow, using Dialogues.Repondre. It then loads the written KML with
 * XDocument and matches elements by local name only, so the KML namespace does not affect the
 * lookups. One test maps the checked tiles, and the other builds a grid from the names of .bgl
 * files found in a chosen folder.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using AGN_Location_Zenreza;
using Xunit;

namespace IxvaRex.Tests
{
    public class ExportKmlTests
    {
        const string Dalle1 = "012301230123012";
        const string Dalle2 = "012301230123033";

        [Fact]
        public void TileMapHoldsEachTileOutlineAndNumber()
        {
            string app = ConvertTests.Dossier("F1", CodecTests.FullTile(Dalle1), CodecTests.FullTile(Dalle2));
            string sortie = Path.Combine(app, "carte.kml");
            Form_principale form = ConvertTests.OuvrirEtCocher(app);
            try
            {
                // The first modal is the export choice, answered with rdB_ELVIRIA and then OK. The
                // second is the save dialog, given the output path.
                Dialogues.Repondre(() => form.btn_export_kml_map.PerformClick(),
                    f => { ((Form_export_kml)f).rdB_ELVIRIA.Checked = true; Dialogues.Bouton("btn_OK")(f); }, Dialogues.Fichier(sortie));
            }
            finally
            {
                form.Close();
            }
            XElement[] placemarks = XDocument.Load(sortie).Descendants().Where(e => e.Name.LocalName == "Placemark").ToArray();
            foreach (string dalle in new[] { Dalle1, Dalle2 })
            {
                // Each tile must appear in exactly two placemarks named with its number.
                XElement[] miens = placemarks.Where(p => p.Elements().First(e => e.Name.LocalName == "name").Value == dalle).ToArray();
                Assert.Equal(2, miens.Length);
                AGN_location loc = new AGN_location(dalle);
                // KML lists longitude before latitude. The trailing comma marks where the latitude
                // must end, so a longer number that only starts the same way does not match.
                string coin = string.Format(CultureInfo.InvariantCulture, "{0},{1},", loc.GetCoinSupGauche_longitude().Decimal, loc.GetCoinSupGauche_latitude().Decimal);
                // One of the two placemarks must hold a polygon whose coordinates include the
                // tile's upper-left corner.
                Assert.Contains(miens, p => p.Descendants().Any(e => e.Name.LocalName == "Polygon") && p.Descendants().First(e => e.Name.LocalName == "coordinates").Value.Contains(coin));
            }
        }
    
        internal const string Area = "Area_1_2_N048300000_N048200000_E002200000_E002300000.bgl";
        internal const string Img = "img_03_039_001_2.bgl";

        // Un dossier de scènerie avec deux .bgl nommés (leur contenu n'est pas lu).
        internal static string Scenerie()
        {
            string dir = CodecTests.TempDir();
            File.WriteAllText(Path.Combine(dir, Area), "");
            File.WriteAllText(Path.Combine(dir, Img), "");
            return dir;
        }

        [Fact]
        public void BglGridHoldsTheBoxOfEachNamedBgl()
        {
            string app = CodecTests.TempDir();
            string sortie = Path.Combine(app, "grille.kml");
            Form_principale form = Fenetre.Ouvrir(app);
            try
            {
                // Three dialogs open in order: the export choice with rdB_Bgl, a folder dialog
                // given the scenery folder, and then the save dialog.
                Dialogues.Repondre(() => form.btn_export_kml_map.PerformClick(),
                    f => { ((Form_export_kml)f).rdB_Bgl.Checked = true; Dialogues.Bouton("btn_OK")(f); }, Dialogues.Dossier(Scenerie()), Dialogues.Fichier(sortie));
            }
            finally
            {
                form.Close();
            }
            XElement[] polygones = XDocument.Load(sortie).Descendants().Where(e => e.Name.LocalName == "Placemark" && e.Descendants().Any(d => d.Name.LocalName == "Polygon")).ToArray();
            // The polygon names must be exactly the two .bgl names, compared after sorting.
            Assert.Equal(new[] { Area, Img }, polygones.Select(p => p.Elements().First(e => e.Name.LocalName == "name").Value).OrderBy(n => n));
            // p.Value joins all the text inside the placemark, so this finds the placemark that
            // mentions Area anywhere.
            string area = polygones.Single(p => p.Value.Contains(Area)).Descendants().First(e => e.Name.LocalName == "coordinates").Value;
            // coin nord-ouest puis nord-est de la boîte : 2°20' E à 2°30' E, 48°30' N
            Assert.Contains(string.Format(CultureInfo.InvariantCulture, "{0},{1},0 {2},{1},0", 2 + 20 / 60.0, 48.5, 2.5), area);
        }
    }
}
