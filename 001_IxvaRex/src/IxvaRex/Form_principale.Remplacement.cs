/*
 * Drives part of the main form: button handlers redraw the building mask, tick mixing files that
 * match tiles of a KML polygon, copy checked files, open the replacement setup and save settings.
 * A tree grid is generated over the unit square with random jitter and filtered against vegetation
 * polygons, and each kept tree takes the GUID of the polygon that holds it. Nested classes parse
 * tagged text files by searching for indexes: GUID_rempl reads lines pairing a source GUID with a
 * replacement GUID, and GUID_color reads colour headers each followed by a list of GUIDs. Both
 * expose one list per section tag and refill all of them in FromFile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using QuareLor;
using Zenreza.File;

namespace IxvaRex
{
    public partial class Form_principale : Form
    {
 
        #region "btns"

        /// <summary>
        /// The current mask image is cloned, so its size and pixel format carry over, then cleared
        /// to white. Each generic building is re-parsed from its Initial text into a
        /// ligne_AGNGenericBuilding2, has its points filled and is drawn in black. The clone then
        /// replaces the mask image, and the final preview is invalidated so it repaints.
        /// pictB_Masque.Image must be set before this runs, since Clone is called on it.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            Bitmap tmp = (Bitmap)pictB_Masque.Image.Clone();
            Graphics g = Graphics.FromImage(tmp);
            // Clearing first means only the buildings in the current list show; anything drawn on
            // the old mask is wiped.
            g.Clear(Color.White);

            foreach (ligne_AGNGenericBuilding li in AGN_Poly_initial1.list_GenericBuilding)
            {
                ligne_AGNGenericBuilding2 li2 = new ligne_AGNGenericBuilding2();
                li2.GetFromString(li.Initial);
                li2.FillPoints();

                li2.DrawOnGraph(g, pictB_Masque.Width, 0, Color.Black);
            }

            // Disposing the Graphics before the bitmap is shown releases its drawing context; tmp
            // itself stays alive as the new image.
            g.Dispose();

            pictB_Masque.Image = tmp;

            pictB_preview_finale.Invalidate();
        }

        /// <summary>
        /// Checks every mixing-list item whose text contains one of the tile strings returned for
        /// the polygons of the KML file. A missing KML file makes the handler return with nothing
        /// changed. The loop only sets items to checked; it never unchecks one.
        /// </summary>
        private void btn_check_inKml_mix_Click_old(object sender, EventArgs e)
        {
            string kml_path = GetKmlPath();
            if (!System.IO.File.Exists(kml_path))
            {
                return;
            }

            List<string> _dalleList = GetListNumDalleInPoly(kml_path);

            if (chkListB_Fichiers_Mixage.CheckedItems.Count > 0)
            {
                // on vire les check déjà faits avant :
                MAJ_fichiers_mix(rep_dalle);
            }

            // The label is refreshed here, after the reset call, and again at the end, after
            // matching.
            lbl_nb_fichiers_mix.Text = chkListB_Fichiers_Mixage.CheckedItems.Count + " / " + chkListB_Fichiers_Mixage.Items.Count + " " + Phrases[92];


            for (int i = 0; i < chkListB_Fichiers_Mixage.Items.Count; i++)
            {
                // A null tile list leaves every item as it is, while the label is still refreshed.
                if (_dalleList != null)
                    foreach (string txt in _dalleList)
                    {
                        chkListB_Fichiers_Mixage.Items[i].ToString();

                        // Matching is plain substring containment: a tile string "45" checks both
                        // an item containing "N45" and one containing "N145".
                        if (chkListB_Fichiers_Mixage.Items[i].ToString().IndexOf(txt) != -1)
                        {
                            chkListB_Fichiers_Mixage.SetItemChecked(i, true);
                        }
                    }
            }

            chkListB_Fichiers_Mixage.Invalidate();

            lbl_nb_fichiers_mix.Text = chkListB_Fichiers_Mixage.CheckedItems.Count + " / " + chkListB_Fichiers_Mixage.Items.Count + " " + Phrases[92];
        }

        /// <summary>
        /// Copies each checked file of the conversion list into a folder the user picks. The source
        /// path joins appPath, Dossier_pal, the first entry of List_Dossiers and Nom_Long with
        /// backslashes, while the destination keeps only Nom_Long. Two checked files with the same
        /// Nom_Long therefore land on one destination file, and the higher index is copied last.
        /// The progress bar and status label advance once per file.
        /// </summary>
        private void btn_Copy_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            fd.Description = Phrases[14];
            fd.RootFolder = Environment.SpecialFolder.MyComputer;
            fd.ShowNewFolderButton = true;

            DialogResult res = fd.ShowDialog();

            // Only Cancel stops here; any other result goes on to the folder check.
            if (res == DialogResult.Cancel)
            {
                return;
            }

            string folderPath = fd.SelectedPath;

            // Returns with nothing copied when the selected path does not exist on disk.
            if (!Directory.Exists(folderPath))
            {
                return;
            }

            int i = 0;

            toolStripProgressBar1.Value = 0;

            // Maximum is set to the checked count before the loop, so the one-step increments end
            // exactly at Maximum.
            toolStripProgressBar1.Maximum = chkListB_Fichiers_Conv.CheckedIndices.Count;

            foreach (int index in chkListB_Fichiers_Conv.CheckedIndices)
            {
                i++;
                toolStripProgressBar1.Value += 1;
                // i is incremented before use, so the first file is reported as 1 and the last as
                // the checked count.
                toolStripStatusLabel1.Text = String.Format(Phrases[15], i, chkListB_Fichiers_Conv.CheckedIndices.Count);
                string sourcefile = appPath + "\\" + list_Fichiers_AGN_en_cours[index].Dossier_pal + "\\" +
                    list_Fichiers_AGN_en_cours[index].List_Dossiers[0] + "\\" + list_Fichiers_AGN_en_cours[index].Nom_Long;
                string destination = folderPath + "\\" + list_Fichiers_AGN_en_cours[index].Nom_Long;

                // Passing true overwrites an existing destination file instead of throwing.
                System.IO.File.Copy(sourcefile, destination, true);
            }

            // Resets the bar and reports the total through Phrases[16] once all copies are done.
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabel1.Text = String.Format(Phrases[16], chkListB_Fichiers_Conv.CheckedIndices.Count);

            fd = null;
        }
 
        #endregion "btns"


        #region "functions"

        /// <summary>
        /// Lays out trees on a regular grid over the square 0..1 on both axes, shifted by -0.5 and
        /// jittered. The cell size is the tree size divided by density, and the cell count per axis
        /// is the ceiling of 1 over the cell size. Example: width_tree 0.3 and density 1 give
        /// width_reduce 0.3 and nbLon = ceil(3.33) = 4. Xc is then 0, 0.3, 0.6 and 0.9, and X
        /// before jitter is -0.5, -0.2, 0.1 and 0.4. With a positive tree size, density 0 makes the
        /// cell infinite and the grid empty.
        /// </summary>
        private List<ligne_AGNRectangularVegetation> CreateTreeGRID(float width_tree, float height_tree, float density, float random_Gap)
        {

            List<ligne_AGNRectangularVegetation> list_AGNRectangularVegetation = new List<ligne_AGNRectangularVegetation>();

            float width_reduce = width_tree * 1.0f / density;  // densité égale à 100 % arbres - on divise par toutes les largeurs
            float height_reduce = height_tree * 1.0f / density;  // densité égale à 100 % arbres - on divise par toutes les hauteurs

            // The jitter amplitude is a fraction of the tree width and is used for both X and Y;
            // random_Gap 0 gives an exact grid.
            float gap = 0;
            if (random_Gap != 0)
            {
                gap = width_tree * random_Gap;    // valeur de l'espacement aléatoire des arbres
            }


            Random r = new Random();

            double latMax = 1;
            double latMin = 0;

            double lonMax = 1;
            double lonMin = 0;

            int nbLon = (int)Math.Ceiling((lonMax - lonMin) / width_reduce);
            int nbLat = (int)Math.Ceiling((latMax - latMin) / height_reduce);

            for (int i_lon = 0; i_lon < nbLon; i_lon++)
            {
                for (int i_lat = 0; i_lat < nbLat; i_lat++)
                {
                    // Next(-100, 100) yields -100 to 99, so each offset lies between -gap and 0.99
                    // gap. With width 0.3 and random_Gap 0.1, the offset stays within about 0.03
                    // either way.
                    float Rndm_x = (r.Next(-100, 100) / 100.0f) * gap;
                    float Rndm_y = (r.Next(-100, 100) / 100.0f) * gap;

                    float Xc = 0;

                    if (i_lon > 0)
                    {
                        Xc = i_lon * width_reduce;
                    }

                    float Yc = 0;

                    if (i_lat > 0)
                    {
                        Yc = i_lat * height_reduce;
                    }

                    ligne_AGNRectangularVegetation li = new ligne_AGNRectangularVegetation();
                    li.Coord = new point_coord();
                    // X and Y are stored as text with the current culture's ToString and read back
                    // with float.Parse in KeepTreeInPoly, so both sides must run under the same
                    // culture.
                    li.Coord.X = ((Xc - 0.5f + Rndm_x)).ToString();
                    li.Coord.Y = ((Yc - 0.5f + Rndm_y)).ToString();
                    li.Width = width_tree.ToString();
                    li.Depth = height_tree.ToString();
                    // Every tree gets this fixed GUID here; KeepTreeInPoly overwrites it with the
                    // GUID of the polygon that holds the tree.
                    li.GUID = "00000000-1111-0000-1111-000000000000";

                    list_AGNRectangularVegetation.Add(li);
                }
            }

            return list_AGNRectangularVegetation;
          
        }

        /// <summary>
        /// Builds a density-1 grid with jitter of 10 % of the tree width. It returns the trees
        /// whose test point lies inside any of the given vegetation polygons, each tagged with that
        /// polygon's GUID. A tree inside several polygons is added once per polygon.
        /// </summary>
        public List<ligne_AGNRectangularVegetation> KeepTreeInPoly(List<ligne_AGNPolyVegetation> list_polyveget, 
            float width_tree, float height_tree)
        {
            List<ligne_AGNRectangularVegetation> treeGrid = CreateTreeGRID(width_tree, height_tree, 1, 0.1f);


            List<ligne_AGNRectangularVegetation> list_rect_veget_out = new List<ligne_AGNRectangularVegetation>();

            foreach(ligne_AGNRectangularVegetation rect in treeGrid)
            {

                // The test point is the stored X, Y moved by half the width and depth, then mapped
                // from the -1..1 range to 0..1 by (v + 1) / 2. Example: X = -0.5 with width 0.3
                // gives _x1 = -0.35 and lon = 0.325.
                float _x0 = float.Parse(rect.Coord.X);
                float _y0 = float.Parse(rect.Coord.Y);

                float _x1 = _x0 + float.Parse(rect.Width)/2;
                float _y1 = _y0 + float.Parse(rect.Depth)/2;

                float lon = (_x1 + 1) / 2;
                float lat = (_y1 + 1) / 2;

                foreach (ligne_AGNPolyVegetation poly in list_polyveget)
                {
                    // A new AGN_Polygon in "geo" mode is built from the polygon's coordinates for
                    // every tree tested, and its Contain_Geo_Point decides membership.
                    AGN_Polygon pl = new AGN_Polygon(poly.List_Coord2PointF(), "geo");

                    if (pl.Contain_Geo_Point(new PointF(lon,lat)))
                    {
                        rect.GUID = poly.GUID;
                        list_rect_veget_out.Add(rect);
                    }


                }
                    

            }

            return list_rect_veget_out;
        }
         
 

        #endregion "functions"


        /// <summary>
        /// Toggles the replacement setup window, with frm_replace_open recording which state it is
        /// in, so a second click hides it. When opening, the window is placed 5 pixels below
        /// frm_pref and given the current tree width and density. setup() is called only after
        /// those values are assigned, and before Show.
        /// </summary>
        private void btn_ReplaceVeget_setup_Click(object sender, EventArgs e)
        {
            if (frm_replace_open == true)
            {
                frm_replace.Hide();

                frm_replace_open = false;

                return;
            }

            frm_replace_open = true;

            frm_replace.Location = new Point(frm_pref.Location.X, frm_pref.Location.Y + frm_pref.Size.Height + 5);

            frm_replace.width_tree = tree_width;
            frm_replace.density = density;

            frm_replace.setup();

            frm_replace.Show();
        }

        private void btn_save_param_Click(object sender, EventArgs e)
        {
            // MAJParameters runs before Save, so anything it updates is included in what
            // DefaultParametres writes.
            MAJParameters();

            DefaultParametres.Save();
        }

  


        class Autogen_GUID
        {
            public string GUID { get; set; }
            public string Nom { get; set; }
            public int index { get; set; }
            public int occurrences { get; set; }
        }

        /// <summary>
        /// Holds source-to-replacement GUID lines for four sections: generic buildings, rectangular
        /// vegetation, polygon vegetation and polygon buildings. The lists are filled from four raw
        /// section strings, from ready lists, or from a file through FromFile.
        /// </summary>
        public class GUID_rempl
        {


            /// <summary>
            /// Returns the text between the first "&lt;balise&gt;" and the first "&lt;/balise&gt;"
            /// after it. Example: "&lt;A&gt;xy&lt;/A&gt;" with balise "A" gives index_debut 0 and
            /// index_fin 5; the start moves to 0 + 1 + 2 = 3, and the result is "xy". The empty
            /// string comes back when no closing tag follows. The opening tag is matched whole, so
            /// it must carry no attributes.
            /// </summary>
            private string xml_balise2string(string stgAtrier, string balise)
            {
                int index_debut = 0, index_fin = 0;

                string stg_out = "";

                index_debut = stgAtrier.IndexOf("<" + balise + ">", index_debut);

                index_fin = stgAtrier.IndexOf("</" + balise + ">", index_debut);

                if (index_debut != -1 && index_fin != -1)
                {
                    index_debut = index_debut + balise.Length + 2;

                    stg_out = stgAtrier.Substring(index_debut, index_fin - index_debut);
                }
                return stg_out;
            }
            public GUID_rempl()
            {
                list_Ligne_AGNGenericBuilding = new List<Ligne_GUID_rempl>();
                list_Ligne_AGNRectangularVegetation = new List<Ligne_GUID_rempl>();
                list_Ligne_AGNPolyVegetation = new List<Ligne_GUID_rempl>();
                list_Ligne_AGNPolyBuilding = new List<Ligne_GUID_rempl>();
            }
            public GUID_rempl(string Stg_AGNGenericBuilding, string stg_AGNRectangularVegetation, string stg_AGNPolyVegetation, string stg_AGNPolyBuilding)
            {
                list_Ligne_AGNGenericBuilding = new List<Ligne_GUID_rempl>();
                list_Ligne_AGNRectangularVegetation = new List<Ligne_GUID_rempl>();
                list_Ligne_AGNPolyVegetation = new List<Ligne_GUID_rempl>();
                list_Ligne_AGNPolyBuilding = new List<Ligne_GUID_rempl>();

                list_Ligne_AGNGenericBuilding = GetListGuidfromString(Stg_AGNGenericBuilding);
                list_Ligne_AGNRectangularVegetation = GetListGuidfromString(stg_AGNRectangularVegetation);
                list_Ligne_AGNPolyVegetation = GetListGuidfromString(stg_AGNPolyVegetation);
                list_Ligne_AGNPolyBuilding = GetListGuidfromString(stg_AGNPolyBuilding);
            }

            /// <summary>
            /// The given lists are stored as they are, not copied, so changes made through either
            /// reference show in both.
            /// </summary>
            public GUID_rempl(List<Ligne_GUID_rempl> list_Ligne_AGNGenericBuilding, List<Ligne_GUID_rempl> list_Ligne_AGNRectangularVegetation, List<Ligne_GUID_rempl> list_Ligne_AGNPolyVegetation, List<Ligne_GUID_rempl> list_Ligne_AGNPolyBuilding)
            {
                this.list_Ligne_AGNGenericBuilding = new List<Ligne_GUID_rempl>();
                this.list_Ligne_AGNRectangularVegetation = new List<Ligne_GUID_rempl>();
                this.list_Ligne_AGNPolyVegetation = new List<Ligne_GUID_rempl>();
                this.list_Ligne_AGNPolyBuilding = new List<Ligne_GUID_rempl>();

                this.list_Ligne_AGNGenericBuilding = list_Ligne_AGNGenericBuilding;
                this.list_Ligne_AGNRectangularVegetation = list_Ligne_AGNRectangularVegetation;
                this.list_Ligne_AGNPolyVegetation = list_Ligne_AGNPolyVegetation;
                this.list_Ligne_AGNPolyBuilding = list_Ligne_AGNPolyBuilding;
            }

            public List<Ligne_GUID_rempl> list_Ligne_AGNGenericBuilding { get; set; }
            public List<Ligne_GUID_rempl> list_Ligne_AGNRectangularVegetation { get; set; }
            public List<Ligne_GUID_rempl> list_Ligne_AGNPolyVegetation { get; set; }
            public List<Ligne_GUID_rempl> list_Ligne_AGNPolyBuilding { get; set; }

            /// <summary>
            /// Parses one line per replacement of the form name {GUID} / |type| name {GUID}, where
            /// the |type| part is optional. Everything up to the first newline is skipped, and text
            /// under 40 characters yields an empty list. The loop stops when at most one character
            /// follows the newline that ended the last line read.
            /// </summary>
            private List<Ligne_GUID_rempl> GetListGuidfromString(string stg_Total)
            {
                List<Ligne_GUID_rempl> list_columns = new List<Ligne_GUID_rempl>();

                if (stg_Total.Length < 40)
                    return list_columns;

                int index_debut = stg_Total.IndexOf("\n", 0);


                while (index_debut + 2 < stg_Total.Length)
                {
                    string Nom_source = "";
                    string Nom_rempl = "";
                    string type_rempl = null;


                    // Moves past the newline so the name starts at the first character of the
                    // line.
                    index_debut += 1;

                    int index_acol1 = stg_Total.IndexOf("{", index_debut);
                    int index_acol2 = stg_Total.IndexOf("}", index_acol1); // the end of first GUID section

                    int index_slash = stg_Total.IndexOf("/", index_acol2); // the slash is in the middle
                    int index_n_line = stg_Total.IndexOf("\n", index_slash); // the end of line

                    int index_pipe = stg_Total.IndexOf("|", index_slash);
                    int index_final_pipe_slash = index_slash;

                    // The type is taken only when a pipe appears after the slash on the same line.
                    // It is the text between that pipe and the next one, and the replacement name
                    // then starts after the second pipe instead of after the slash. Example:
                    // "Arbre {g1} / |T| Sapin {g2}" gives type "T" and replacement name "Sapin".
                    // Without pipes, type_rempl stays null.
                    if (index_pipe != -1 && index_pipe < index_n_line)
                    {
                        index_final_pipe_slash = stg_Total.IndexOf("|", index_pipe + 1); // the end of the pipe and slash section
                        type_rempl = stg_Total.Substring(index_pipe + 1, index_final_pipe_slash - index_pipe - 1);
                    }


                    int index_acol3 = stg_Total.IndexOf("{", index_final_pipe_slash); // the start of last crochet
                    int index_acol4 = stg_Total.IndexOf("}", index_acol3); // the end of last crochet

                    int index_n_line2 = stg_Total.IndexOf("\n", index_acol3); // the end of the line


                    if (index_acol1 > index_debut)
                    {
                        // One character before the brace is dropped and the rest is trimmed, so
                        // "Arbre {" gives "Arbre". The name stays empty when the line starts
                        // directly with the brace.
                        Nom_source = stg_Total.Substring(index_debut, index_acol1 - index_debut - 1);         // take the name of the GUID section
                        Nom_source = Nom_source.Trim();
                    }

                    // The source GUID is measured back from the slash, not from the closing brace,
                    // leaving out the two characters before the slash; this fits a line written "}
                    // /" with one space. Example: in "Arbre {g1} / ..." the brace is at 6 and the
                    // slash at 11, giving length 11 - 6 - 3 = 2 and "g1".
                    string GUID_source = stg_Total.Substring(index_acol1 + 1, index_slash - index_acol1 - 3);   // take the GUID section

                    if (index_acol3 > index_final_pipe_slash)
                    {
                        Nom_rempl = stg_Total.Substring(index_final_pipe_slash + 1, index_acol3 - index_final_pipe_slash - 1);         // take the name of the GUID section
                        Nom_rempl = Nom_rempl.Trim();
                    }

                    // The replacement GUID is the text inside the braces found after the type or
                    // slash section.
                    string GUID_rempl = stg_Total.Substring(index_acol3 + 1, index_acol4 - index_acol3 - 1);   // take the GUID section


                    Ligne_GUID_rempl li = new Ligne_GUID_rempl(GUID_source, Nom_source, GUID_rempl, Nom_rempl, type_rempl);

                    list_columns.Add(li);
                    // Continues from the newline after the replacement GUID's opening brace; the
                    // next pass steps over that newline.
                    index_debut = index_n_line2;

                }

                return list_columns;
            }

            /// <summary>
            /// Rebuilds all four lists from a file read whole with Encoding.Default. Each section
            /// is the text inside its exact opening and closing tags.
            /// </summary>
            public void FromFile(string chem_fichier)
            {
                list_Ligne_AGNGenericBuilding = new List<Ligne_GUID_rempl>();
                list_Ligne_AGNRectangularVegetation = new List<Ligne_GUID_rempl>();
                list_Ligne_AGNPolyVegetation = new List<Ligne_GUID_rempl>();
                list_Ligne_AGNPolyBuilding = new List<Ligne_GUID_rempl>();

                StreamReader sr = new StreamReader(chem_fichier, Encoding.Default);
                string stg_collision = sr.ReadToEnd();

                string AGNGenericBuilding = xml_balise2string(stg_collision, "AGNGenericBuilding");
                string AGNRectangularVegetation = xml_balise2string(stg_collision, "AGNRectangularVegetation");
                string AGNPolyVegetation = xml_balise2string(stg_collision, "AGNPolyVegetation");
                string AGNPolyBuilding = xml_balise2string(stg_collision, "AGNPolyBuilding");

                list_Ligne_AGNGenericBuilding = GetListGuidfromString(AGNGenericBuilding);
                list_Ligne_AGNPolyBuilding = GetListGuidfromString(AGNPolyBuilding);
                list_Ligne_AGNRectangularVegetation = GetListGuidfromString(AGNRectangularVegetation);
                list_Ligne_AGNPolyVegetation = GetListGuidfromString(AGNPolyVegetation);
            }

        }
        /// <summary>
        /// One parsed replacement line: source and replacement name and GUID, plus a type that is
        /// null when the line had no pipe section.
        /// </summary>
        public class Ligne_GUID_rempl
        {
            public Ligne_GUID_rempl(string GUID_source, string Nom_source, string GUID_rempl, string Nom_rempl, string type_rempl)
            {
                this.GUID_source = GUID_source;
                this.Nom_source = Nom_source;
                this.GUID_rempl = GUID_rempl;
                this.Nom_rempl = Nom_rempl;
                this.Type_rempl = type_rempl;
            }
            public string Nom_source { get; set; }
            public string GUID_source { get; set; }

            public string Nom_rempl { get; set; }
            public string GUID_rempl { get; set; }
            public string Type_rempl { get; set; }
        }


        /// <summary>
        /// A set of GUIDs sharing one colour. The parameterless constructor leaves list_GUID null,
        /// while the others store the given list itself rather than a copy.
        /// </summary>
        public class Ligne_GUID_color
        {
            public Ligne_GUID_color()
            { }

            public Ligne_GUID_color(List<string> list_GUID, int Red, int Green, int Blue)
            {
                this.list_GUID = new List<string>();
                this.list_GUID = list_GUID;
                this.Color = Color.FromArgb(Red, Green, Blue);
            }
            public Ligne_GUID_color(List<string> list_GUID, System.Drawing.Color _Color)
            {
                this.list_GUID = new List<string>();
                this.list_GUID = list_GUID;
                this.Color = _Color;
            }

            public List<string> list_GUID { get; set; }
            public System.Drawing.Color Color { get; set; }
        }

        /// <summary>
        /// Holds colour groups for five sections: the four used by GUID_rempl plus library objects.
        /// Each section holds blocks that start with "&lt;Color Group:r,g,b&gt;" and list one
        /// braced GUID per line, and every block becomes a Ligne_GUID_color.
        /// </summary>
        public class GUID_color
        {
            /// <summary>
            /// Collects every balise block in order. Each search starts at the previous block's
            /// closing tag, and collection ends when no further opening tag follows it. The loop
            /// needs a fresh index_balise to have index_next other than -1 so that it runs at least
            /// once.
            /// </summary>
            private List<index_balise> list_balises(string stg_inter_balise, string balise)
            {
                int i = 0;
                List<index_balise> list_index = new List<index_balise>();
                index_balise t = new index_balise();

                while (t.index_next != -1)
                {
                    t = balise2index(stg_inter_balise, balise, i);
                    if (t.index_debut != -1)
                        list_index.Add(t);
                    i = t.index_fin; ;
                }

                return list_index;
            }
            private string index2string(string stgAtrier, int index_debut, int index_fin)
            {
                string stg_out = stgAtrier.Substring(index_debut, index_fin - index_debut);

                return stg_out;
            }
            /// <summary>
            /// Unlike xml_balise2string, the opening is matched as the prefix "&lt;balise". The
            /// start is still moved by balise.Length + 2, so any text between the name and "&gt;"
            /// stays at the front of the result. Returns empty when the opening is absent.
            /// </summary>
            private string balise2string(string stgAtrier, string balise)
            {
                int index_debut = 0, index_fin = 0;

                string stg_out = "";

                index_debut = stgAtrier.IndexOf("<" + balise, index_debut);
                if (index_debut != -1)
                {
                    index_fin = stgAtrier.IndexOf("</" + balise + ">", index_debut);

                    index_debut = index_debut + balise.Length + 2;

                    stg_out = stgAtrier.Substring(index_debut, index_fin - index_debut);
                }

                return stg_out;
            }
            /// <summary>
            /// Returns where the opening tag starts, where its closing tag starts, and where the
            /// next opening after that closing starts. All three are -1 when no opening is found,
            /// and only index_next is -1 for the last block.
            /// </summary>
            private index_balise balise2index(string stgAtrier, string balise, int index_recherche)
            {
                index_balise _index_balise = new index_balise();
                _index_balise.nom = balise;
                _index_balise.index_debut = stgAtrier.IndexOf("<" + balise, index_recherche);
                if (_index_balise.index_debut == -1)
                {
                    _index_balise.index_fin = -1;
                    _index_balise.index_next = -1;
                    return _index_balise;
                }

                _index_balise.index_fin = stgAtrier.IndexOf("</" + balise + ">", _index_balise.index_debut);

                _index_balise.index_next = stgAtrier.IndexOf("<" + balise, _index_balise.index_fin);

                return _index_balise;
            }

            public GUID_color(string Stg_AGNGenericBuilding, string stg_AGNRectangularVegetation, string stg_AGNPolyVegetation,
                string stg_AGNPolyBuilding, string stg_AGNLibraryObject)
            {
                list_GUID_AGNGenericBuilding = new List<Ligne_GUID_color>();
                list_GUID_AGNRectangularVegetation = new List<Ligne_GUID_color>();
                list_GUID_AGNPolyVegetation = new List<Ligne_GUID_color>();
                list_GUID_AGNLibraryObject = new List<Ligne_GUID_color>();
                list_GUID_AGNPolyBuilding = new List<Ligne_GUID_color>();

                list_GUID_AGNGenericBuilding = GetListGuidfromString(Stg_AGNGenericBuilding);
                list_GUID_AGNRectangularVegetation = GetListGuidfromString(stg_AGNRectangularVegetation);
                list_GUID_AGNPolyVegetation = GetListGuidfromString(stg_AGNPolyVegetation);
                list_GUID_AGNLibraryObject = GetListGuidfromString(stg_AGNLibraryObject);
                list_GUID_AGNPolyBuilding = GetListGuidfromString(stg_AGNPolyBuilding);
            }

            public GUID_color()
            {
                list_GUID_AGNGenericBuilding = new List<Ligne_GUID_color>();
                list_GUID_AGNRectangularVegetation = new List<Ligne_GUID_color>();
                list_GUID_AGNPolyVegetation = new List<Ligne_GUID_color>();
                list_GUID_AGNLibraryObject = new List<Ligne_GUID_color>();
                list_GUID_AGNPolyBuilding = new List<Ligne_GUID_color>();
            }

            /// <summary>
            /// Text under 20 characters yields an empty list. Each block's colour comes from its
            /// header, and its GUIDs come from the lines after the header's newline.
            /// </summary>
            private List<Ligne_GUID_color> GetListGuidfromString(string stg_Total)
            {
                List<Ligne_GUID_color> list_columns = new List<Ligne_GUID_color>();

                if (stg_Total.Length < 20)
                    return list_columns;




                List<index_balise> list_index_Color_Group = list_balises(stg_Total, "Color Group");


                foreach (index_balise _index in list_index_Color_Group)
                {

                    List<string> list_GUID = new List<string>();

                    string string_total = index2string(stg_Total, _index.index_debut, _index.index_fin);

                    // The 12 skipped characters are "Color Group:", so the components are the
                    // texts before the first comma, between the two commas, and before ">".
                    // Example: "<Color Group:255,0,12>" gives r "255", g "0" and b "12".
                    int index_virgule_1 = string_total.IndexOf("Color Group:", 0) + 12; // put the index at first number
                    int index_virgule_2 = string_total.IndexOf(",", index_virgule_1); // seek the end of the first number
                    int index_virgule_3 = string_total.IndexOf(",", index_virgule_2 + 1);   // seek the end of the second number
                    int index_virgule_4 = string_total.IndexOf(">", index_virgule_3);   // seek the end of the third number

                    string stg_Nb_r = string_total.Substring(index_virgule_1, index_virgule_2 - index_virgule_1);
                    string stg_Nb_g = string_total.Substring(index_virgule_2 + 1, index_virgule_3 - index_virgule_2 - 1);
                    string stg_Nb_b = string_total.Substring(index_virgule_3 + 1, index_virgule_4 - index_virgule_3 - 1);

                    int index_acol1 = string_total.IndexOf("\n", 0);

                    // Each pass takes the text inside the first braces after the current newline,
                    // then jumps to the next newline. The loop stops once fewer than 20 characters
                    // follow that newline, so a short tail after the last GUID line is not read.
                    while (index_acol1 + 20 < string_total.Length)
                    {
                        index_acol1 += 1;

                        int index_acol2 = string_total.IndexOf("{", index_acol1);
                        int index_acol3 = string_total.IndexOf("}", index_acol2); // the end of first GUID section

                        int index_acol4 = string_total.IndexOf("\n", index_acol2);


                        string stg_GUID = string_total.Substring(index_acol2 + 1, index_acol3 - index_acol2 - 1);


                        list_GUID.Add(stg_GUID);

                        index_acol1 = index_acol4;
                    }

                    // FromArgb gives an opaque colour and throws ArgumentException for a component
                    // outside 0 to 255; int.Parse throws on text that is not an integer.
                    System.Drawing.Color icol = System.Drawing.Color.FromArgb(int.Parse(stg_Nb_r), int.Parse(stg_Nb_g), int.Parse(stg_Nb_b));

                    Ligne_GUID_color li = new Ligne_GUID_color(list_GUID, icol);

                    list_columns.Add(li);
                }

                return list_columns;
            }

            /// <summary>
            /// Rebuilds all five lists from a file read whole with Encoding.Default; each section
            /// is located with the prefix match of balise2string.
            /// </summary>
            public void FromFile(string chem_fichier)
            {
                list_GUID_AGNGenericBuilding = new List<Ligne_GUID_color>();
                list_GUID_AGNRectangularVegetation = new List<Ligne_GUID_color>();
                list_GUID_AGNPolyVegetation = new List<Ligne_GUID_color>();
                list_GUID_AGNLibraryObject = new List<Ligne_GUID_color>();
                list_GUID_AGNPolyBuilding = new List<Ligne_GUID_color>();

                StreamReader sr = new StreamReader(chem_fichier, Encoding.Default);
                string stg_collision = sr.ReadToEnd();

                string AGNGenericBuilding = balise2string(stg_collision, "AGNGenericBuilding");
                string AGNRectangularVegetation = balise2string(stg_collision, "AGNRectangularVegetation");
                string AGNPolyVegetation = balise2string(stg_collision, "AGNPolyVegetation");
                string AGNPolyBuilding = balise2string(stg_collision, "AGNPolyBuilding");
                string AGNLibraryObject = balise2string(stg_collision, "AGNLibraryObject");

                list_GUID_AGNGenericBuilding = GetListGuidfromString(AGNGenericBuilding);
                list_GUID_AGNRectangularVegetation = GetListGuidfromString(AGNRectangularVegetation);
                list_GUID_AGNPolyVegetation = GetListGuidfromString(AGNPolyVegetation);
                list_GUID_AGNLibraryObject = GetListGuidfromString(AGNLibraryObject);
                list_GUID_AGNPolyBuilding = GetListGuidfromString(AGNPolyBuilding);
            }

            public List<Ligne_GUID_color> list_GUID_AGNGenericBuilding { get; set; }
            public List<Ligne_GUID_color> list_GUID_AGNRectangularVegetation { get; set; }
            public List<Ligne_GUID_color> list_GUID_AGNPolyVegetation { get; set; }
            public List<Ligne_GUID_color> list_GUID_AGNPolyBuilding { get; set; }
            public List<Ligne_GUID_color> list_GUID_AGNLibraryObject { get; set; }
        }

 

        /// <summary>
        /// Reverses the natural order of ints, so sorting 1, 3, 2 gives 3, 2, 1. Compare is
        /// implemented explicitly, so it is reached only through an IComparer&lt;int&gt; reference,
        /// such as the one List.Sort takes.
        /// </summary>
        private class SortIntDescending : IComparer<int>
        {
            int IComparer<int>.Compare(int a, int b)
            {
                if (a > b)
                    return -1;

                if (a < b)
                    return 1;

                else
                    return 0;
            }
        }
    
        /// <summary>
        /// Captures a folder's last path segment, the path as given, and the files directly inside
        /// it at construction time; later changes on disk are not reflected. DirectoryInfo.GetFiles
        /// throws when the folder does not exist.
        /// </summary>
        public class Dossier_AGN
        {
            public Dossier_AGN(string path_dossier)
            {
                DirectoryInfo d = new DirectoryInfo(path_dossier);

                this.Name = d.Name;
                this.Fullpath = path_dossier;
                this.Files = d.GetFiles();
            }

            public string Name { get; set; }
            public string Fullpath { get; set; }
            public FileInfo[] Files { get; set; }
        }
    }
}
