/*
 * Lets the user pick either the ELVIRIA grid or a BGL scenery export, and for the BGL case builds
 * a KML grid from the scenery files of a chosen folder. btn_OK_Click records the choice in
 * message_out. The BGL path asks for a folder, lists its *.bgl names and turns each "Area_" or
 * "img_" name into a lat/lon box by decoding the name. It then asks for a save file and writes one
 * polygon and one label pin per box. GetListAABOX_from_folder fills the list_noms_bgl field in
 * step with the boxes it returns, and Create_KML_map_from_BGL reads its names from that field, so
 * both must come from the same call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace IxvaRex
{
    public partial class Form_export_kml : Form
    {
        /// <summary>
        /// Both sizes are scaled by 16 or 32 in FVFRBGL2AABBOX; with these values 32 × cote_Long is
        /// exactly 0.46875° and 32 × cote_Lat is about 0.3515625°.
        /// </summary>
        private double cote_Long = 0.0146484375;        // cote en degres pour les dalles 1x1 km
        private double cote_Lat = 0.0109863281;         // cote en degres pour les dalles 1x1 km

        /// <summary>
        /// Holds file names in the same order as the boxes returned by GetListAABOX_from_folder, so
        /// index i of one matches index i of the other; it is cleared at the start of every such
        /// call.
        /// </summary>
        private List<String> list_noms_bgl = new List<String>();

        /// <summary>
        /// Kept as a field, so the same dialog object and its SelectedPath persist between exports
        /// for as long as this form lives.
        /// </summary>
        FolderBrowserDialog dialog = new FolderBrowserDialog();

        /// <summary>
        /// Returns the bare names, without the directory part, of the files in the top level of
        /// repertoire that match filtre; an empty path gives an empty list without touching the
        /// disk.
        /// </summary>
        public List<string> listNomfichiers(String repertoire, string filtre)
        {
            List<string> fileNames = new List<string>();
            if (repertoire.Length < 1)
                return fileNames;
            String[] arrayfile;
            // Directory.GetFiles throws if the folder does not exist, so a non-empty path must
            // name an existing directory.
            arrayfile = Directory.GetFiles(repertoire, filtre);

            foreach (String name in arrayfile)
            {
                FileInfo fi = new FileInfo(name);
                string nomfile = fi.Name;
                fileNames.Add(nomfile);
            }
            return fileNames;
        }

        /// <summary>
        /// Read by the caller after the form closes; the cancel button has no handler, so
        /// cancelling leaves the value at -1, as does confirming with neither option checked.
        /// </summary>
        public int message_out = -1;        // -1 message non initialisé
                                            //  0 message Grille ELVIRIA
                                            //  1 message Scène  BGL

        public Form_export_kml()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The button also carries DialogResult.OK. The two radio buttons share one container, so
        /// at most one of the branches below runs.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            
                if ((this.rdB_ELVIRIA.Checked))
                {
                   message_out = 0;     // ELVIRIA
                }
                if (this.rdB_Bgl.Checked)
                {
                    message_out = 1;   // Bgl
                    // The whole BGL export, including its folder and save dialogs, runs here
                    // before the form closes.
                    ExportBGL2KML();
                }
                this.Close();
        }
                
        /// <summary>
        /// Chains the steps of the BGL export. If the folder dialog is cancelled, the path is
        /// empty, so the file and box lists are empty, and the save dialog still offers to write a
        /// KML with empty folders.
        /// </summary>
        private void ExportBGL2KML()
        {
            String docpath = GetBGLPath();
            List<string> liste_fichier = new List<string>();
            liste_fichier = listNomfichiers(docpath, "*.bgl");
            // This call also refills list_noms_bgl, which Create_KML_map_from_BGL reads for the
            // placemark names.
            List<QuareLor.ELVIRIA_AABBoxD> listeAABBOX = GetListAABOX_from_folder(liste_fichier);
            Create_KML_map_from_BGL(listeAABBOX,liste_fichier);
            liste_fichier.Clear();
        }



        // Obtention d'une liste de bgl et conversion de ces bgls en liste de boite AABBOX. les positions sont exprimées en degréss lat lon "geo"
        public List<QuareLor.ELVIRIA_AABBoxD> GetListAABOX_from_folder(List<String> list_BGL)
        {
            List<QuareLor.ELVIRIA_AABBoxD> listbox = new List<QuareLor.ELVIRIA_AABBoxD>();
            List<QuareLor.ELVIRIA_AABBoxD> listbox1 = new List<QuareLor.ELVIRIA_AABBoxD>();
            list_noms_bgl.Clear();
          
            // Names with neither marker are skipped; a name containing both is added twice, once
            // per branch, with its name added each time so the two lists stay aligned.
            foreach (String name in list_BGL)
            {
                if (name.IndexOf("Area_", 0) != -1)
                {
                    QuareLor.ELVIRIA_AABBoxD boxFS = AREABGL2AABBOX(name);
                    listbox.Add(boxFS);
                    list_noms_bgl.Add(name);
                }
 
                if (name.IndexOf("img_", 0) != -1)
                {
                    QuareLor.ELVIRIA_AABBoxD boxFVFR = FVFRBGL2AABBOX(name);
                     listbox.Add(boxFVFR);
                     list_noms_bgl.Add(name);
                }

            }
            listbox.AddRange(listbox1);
            return listbox;
        }



       /// <summary>
       /// Decodes a name of the form img_&lt;col&gt;_&lt;row&gt;_&lt;x&gt;_&lt;q&gt;.&lt;ext&gt;
       /// into a 16 × 16 km box. The column counts 0.46875° steps east and the row counts ~0.3516°
       /// steps south from a corner at longitude −180 and latitude ~90; q picks a quarter of that
       /// 32 km cell.
       /// </summary>
       public QuareLor.ELVIRIA_AABBoxD FVFRBGL2AABBOX(String FVFRfilename)
        {

            double cote_FVFRLong = (32*cote_Long);      // cote en degres pour les dalles 32x32 km     comme bgl 
            double cote_FVFRLat = (32*cote_Lat);        // cote en degres pour les dalles 32x32 km     comme bgl

            // These are half the 32 km cell in each direction, so each cell splits into four
            // quarters.
            double cote_lat = (16 * cote_Lat);          // cote en degres pour les dalles 16x16 km PB a chaque scene 1 + 0.5 au S et 0.5 au N
            double cote_long = (16 * cote_Long);        // cote en degres pour les dalles 16x16 km  

            // premier point  link_image_mini_img_03_039_001_2	-px0_95.0625py0_1875lx5.20689alx5.2048_ly4.84766taly4.84567TAmini
            // recherche du premier point lon_min  lat_min  en devinant les premières valeurs
            double St_Longitude_minimum = 4.21875 - (393 * cote_FVFRLong);  // cote en degres pour les dalles 16x16 km  calé sur St LGNEC le premier point peut appartenir
            // Worked out: 4.21875 − 393 × 0.46875 = −180, and 46.0546876 + 125 × 0.3515624992 ≈
            // 90.0000000; column 393, row 125 therefore starts at 4.21875°, 46.0546876°.
            double St_Latitude_minimum = 46.054687600025 + (125 * cote_FVFRLat);

            //  lecture du nom du fichier FVFR idem format FSEaarthtile
            int premier = 0;        // pointe premier argument "_"
            int last = 0;           // pointe deuxieme argument "_"
            // IndexOf gives the start of "img_"; adding 3 points at its underscore, and each field
            // is read from just after one underscore up to the next. For "img_03_039_001_2.bgl"
            // the fields are "03", "039", "001" and "2". A missing underscore or dot makes
            // Substring throw.
            premier = FVFRfilename.IndexOf("img_", 0) + 3;
            last = FVFRfilename.IndexOf("_", premier + 1);
            string argument_1 = FVFRfilename.Substring(premier + 1, last - premier - 1);        //longitude

            premier = last;
            last = FVFRfilename.IndexOf("_", premier + 1);
            string argument_2 = FVFRfilename.Substring(premier + 1, last - premier - 1);        //latitude

            premier = last;
            last = FVFRfilename.IndexOf("_", premier + 1);
            string sousdalle = FVFRfilename.Substring(premier + 1, last - premier - 1);        //coordonnée de la sousdalle

            premier = last;
            last = FVFRfilename.IndexOf(".", premier + 1);
            string fin = FVFRfilename.Substring(premier + 1, last - premier - 1);        //.bgl

            // calcul des longitudes des dalles en degres
            double da_min_lon = St_Longitude_minimum + (int.Parse(argument_1) * cote_FVFRLong);     // 32 en dégré
            // Latitude goes down as the row number grows, so da_min_lat is the north edge of the
            // 32 km cell and da_min_lon its west edge; int.Parse throws on a non-numeric field.
            double da_min_lat = St_Latitude_minimum - (int.Parse(argument_2) * cote_FVFRLat);        // 32 en dégré

            // q = 1 is the north-west quarter, 2 north-east, 3 south-west and 4 south-east; any
            // other value leaves all four bounds at 0. Example: column 393, row 125, q = 3 gives
            // longitude 4.21875 to 4.453125 and latitude about 45.7031 to 45.8789.
            double long_minimum = 0;        // initialisations
            double long_maximum = 0;
            double lat_maximum = 0;
            double lat_minimum = 0;

            // calcul latitudes de chaque sousdalle
            if (fin == "1")
            {
                long_minimum = da_min_lon;
                long_maximum = da_min_lon + cote_long;

                lat_minimum = da_min_lat - cote_lat;
                lat_maximum = da_min_lat;
            }
            if (fin == "2")
            {
                long_minimum = da_min_lon + cote_long;
                long_maximum = da_min_lon + (2 * cote_long);

                lat_minimum = da_min_lat - cote_lat;
                lat_maximum = da_min_lat;
            }


            if (fin == "3")
            {
                long_minimum = da_min_lon;
                long_maximum = da_min_lon + cote_long;

                lat_minimum = da_min_lat - (2 * cote_lat);
                lat_maximum = da_min_lat - cote_lat;
            }
            if (fin == "4")
            {
                long_minimum = da_min_lon + cote_long;
                long_maximum = da_min_lon + (2 * cote_long);

                lat_minimum = da_min_lat - (2 * cote_lat);
                lat_maximum = da_min_lat - cote_lat;
            }
            QuareLor.ELVIRIA_AABBoxD box = new QuareLor.ELVIRIA_AABBoxD(long_minimum, long_maximum, lat_minimum, lat_maximum, "geo");
            return box;
        }


        /// <summary>
        /// Decodes an "Area_" name into a box; any other name gets a default-constructed box.
        /// </summary>
        public QuareLor.ELVIRIA_AABBoxD AREABGL2AABBOX(String FSearthtile_filename)
        {

            if (FSearthtile_filename.IndexOf("Area_", 0) == -1)
            {
                return new QuareLor.ELVIRIA_AABBoxD();
            }

            //  FSEARtile area

            string s_3;
            double t_3;
            double u_3;
            double v_3;

            string s_2;
            double t_2;
            double u_2;
            double v_2;

            string s_1;
            double t_1;
            double u_1;
            double v_1;

            string s_0;
            double t_0;
            double u_0;
            double v_0;


            int first_arg = 0;

            // Moves first_arg just past the third underscore of the name, where the first of the
            // four coordinate fields begins.
            for (int i = 0; i < (3); i++)
            {
                first_arg = FSearthtile_filename.IndexOf("_", first_arg) + 1;
            }

            // Each field is one prefix character, then three digits, two digits and four digits;
            // the last four are read as NN.NN with the invariant culture, so the dot is the
            // decimal separator whatever the locale. Example: "X012345678" gives prefix X, 12, 34
            // and 56.78.
            s_3 = FSearthtile_filename.Substring(first_arg, 1);
            first_arg++;

            t_3 = double.Parse(FSearthtile_filename.Substring(first_arg, 3));
            first_arg = first_arg + 3;
            u_3 = double.Parse(FSearthtile_filename.Substring(first_arg, 2));
            first_arg = first_arg + 2;
            string v_3s = FSearthtile_filename.Substring(first_arg, 2);
            v_3s = v_3s + ".";
            first_arg = first_arg + 2;
            v_3s = v_3s + FSearthtile_filename.Substring(first_arg, 2);
            v_3 = double.Parse(v_3s, CultureInfo.InvariantCulture);

            // The next field starts after the next underscore, and the fields are read in the
            // order 3, 2, 1, 0; a name shorter than this layout makes Substring throw.
            first_arg = FSearthtile_filename.IndexOf("_", first_arg) + 1;

            s_2 = FSearthtile_filename.Substring(first_arg, 1);
            first_arg++;

            t_2 = double.Parse(FSearthtile_filename.Substring(first_arg, 3));
            first_arg = first_arg + 3;
            u_2 = double.Parse(FSearthtile_filename.Substring(first_arg, 2));
            first_arg = first_arg + 2;
            string v_2s = FSearthtile_filename.Substring(first_arg, 2);
            v_2s = v_2s + ".";
            first_arg = first_arg + 2;
            v_2s = v_2s + FSearthtile_filename.Substring(first_arg, 2);
            v_2 = double.Parse(v_2s, CultureInfo.InvariantCulture);

            first_arg = FSearthtile_filename.IndexOf("_", first_arg) + 1;

            s_1 = FSearthtile_filename.Substring(first_arg, 1);
            first_arg++;

            t_1 = double.Parse(FSearthtile_filename.Substring(first_arg, 3));
            first_arg = first_arg + 3;
            u_1 = double.Parse(FSearthtile_filename.Substring(first_arg, 2));
            first_arg = first_arg + 2;
            string v_1s = FSearthtile_filename.Substring(first_arg, 2);
            v_1s = v_1s + ".";
            first_arg = first_arg + 2;
            v_1s = v_1s + FSearthtile_filename.Substring(first_arg, 2);
            v_1 = double.Parse(v_1s, CultureInfo.InvariantCulture);

            first_arg = FSearthtile_filename.IndexOf("_", first_arg) + 1;

            s_0 = FSearthtile_filename.Substring(first_arg, 1);
            first_arg++;

            t_0 = double.Parse(FSearthtile_filename.Substring(first_arg, 3));
            first_arg = first_arg + 3;
            u_0 = double.Parse(FSearthtile_filename.Substring(first_arg, 2));
            first_arg = first_arg + 2;
            string v_0s = FSearthtile_filename.Substring(first_arg, 2);
            v_0s = v_0s + ".";
            first_arg = first_arg + 2;
            v_0s = v_0s + FSearthtile_filename.Substring(first_arg, 2);
            v_0 = double.Parse(v_0s, CultureInfo.InvariantCulture);


            // Each field becomes a Coordinates value built from its three numbers, a label and its
            // prefix character; only the .Decimal values are used below.
            AGN_Location_Zenreza.Coordinates longminimale = new AGN_Location_Zenreza.Coordinates(t_3, u_3, v_3, "latitude", s_3);
            AGN_Location_Zenreza.Coordinates latmaximale = new AGN_Location_Zenreza.Coordinates(t_1, u_1, v_1, "longitude", s_1);
            AGN_Location_Zenreza.Coordinates latminimale = new AGN_Location_Zenreza.Coordinates(t_2, u_2, v_2, "latitude", s_2);
            AGN_Location_Zenreza.Coordinates longmaximale = new AGN_Location_Zenreza.Coordinates(t_0, u_0, v_0, "longitude", s_0);

            QuareLor.PointD point1 = new QuareLor.PointD(latmaximale.Decimal, longminimale.Decimal);
            QuareLor.PointD point2 = new QuareLor.PointD(longmaximale.Decimal, latminimale.Decimal);

            // The box receives the Decimal values of fields 1, 0, 2 and 3 in that argument order,
            // with the "geo" tag.
            QuareLor.ELVIRIA_AABBoxD box = new QuareLor.ELVIRIA_AABBoxD(latmaximale.Decimal, longmaximale.Decimal, latminimale.Decimal, longminimale.Decimal, "geo");

            return box;

        }

        // donner le chemain du dossier contenant le scénery DBL
        private String GetBGLPath()
        {
            // Returns an empty string when the dialog is not confirmed, which listNomfichiers
            // treats as an empty folder.
            String folder_path = "";
            dialog.Description = "Choisir le dossier contenant la Scène qui servira de sélection";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                folder_path = dialog.SelectedPath;
            }
            
            return folder_path;
        }

        //----------------------------------------------------------------- Export KML ---------------------------------

 
        private List<KML_Zenreza.Placemark>[] Get_ListPlacemark_from_AGNobject(List<AGN_Location_Zenreza.AGN_location> list_AGNobj)
        {

            // Builds two parallel lists: index 0 of the returned array holds one polygon per
            // object and index 1 a pin at its centre, both named by numDalletostring().
            List<KML_Zenreza.Placemark> list_Placemark = new List<KML_Zenreza.Placemark>();
            List<KML_Zenreza.Placemark> list_Placemark2 = new List<KML_Zenreza.Placemark>();
            List<KML_Zenreza.Placemark>[] arraylist_Placemark = new List<KML_Zenreza.Placemark>[2];

            foreach (AGN_Location_Zenreza.AGN_location ELVIRIA_obj in list_AGNobj)
            {
                // Refresh repaints the form at once, while this loop keeps the message loop from
                // running.
                this.Refresh();
                List<KML_Zenreza.Kml_point> liste_point = new List<KML_Zenreza.Kml_point>();
                List<AGN_Location_Zenreza.Point_coordonnees> vector_point = new List<AGN_Location_Zenreza.Point_coordonnees>();
                vector_point = ELVIRIA_obj.GetListPoints_poly();
                foreach (AGN_Location_Zenreza.Point_coordonnees pts in vector_point)
                {
                    // KML coordinates are longitude first, then latitude, then altitude (0 here);
                    // points are taken in the order GetListPoints_poly returns them, without
                    // appending the first point again.
                    KML_Zenreza.Kml_point point = new KML_Zenreza.Kml_point(pts.Longitude.Decimal, pts.Latitude.Decimal, 0.000000);
                    liste_point.Add(point);
                }

                KML_Zenreza.Kml_coordinates coordonnees = new KML_Zenreza.Kml_coordinates(liste_point);
                List<KML_Zenreza.Kml_coordinates> liste_coordinates = new List<KML_Zenreza.Kml_coordinates>();
                liste_coordinates.Add(coordonnees);
                KML_Zenreza.Placemark Dalle = new KML_Zenreza.Placemark(ELVIRIA_obj.numDalletostring(), 1, "#msn_ylw-pushpin0", liste_coordinates, 1, "Polygon");
                list_Placemark.Add(Dalle);



                KML_Zenreza.Kml_point Pn_central = new KML_Zenreza.Kml_point(ELVIRIA_obj.GetCentre_longitude().Decimal, ELVIRIA_obj.GetCentre_latitude().Decimal, 0.000000);
                KML_Zenreza.Placemark Nom_Pn = new KML_Zenreza.Placemark(ELVIRIA_obj.numDalletostring(), 1, "#msn_ylw-pushpin0", Pn_central);
                list_Placemark2.Add(Nom_Pn);

            }

            arraylist_Placemark[0] = list_Placemark;
            arraylist_Placemark[1] = list_Placemark2;
            this.Refresh();
            return arraylist_Placemark;
        }
        


        /// <summary>
        /// Gives the same two-list result as the object version, built from boxes and names matched
        /// by index; nom_dalles needs at least as many entries as list_Box, or the indexer throws.
        /// </summary>
        private List<KML_Zenreza.Placemark>[] Get_ListPlacemark_from_ELVIRIA_AABBOXD(List<QuareLor.ELVIRIA_AABBoxD> list_Box, List<String> nom_dalles)
        {

            List<KML_Zenreza.Placemark> list_Placemark = new List<KML_Zenreza.Placemark>();
            List<KML_Zenreza.Placemark> list_Placemark2 = new List<KML_Zenreza.Placemark>();
            List<KML_Zenreza.Placemark>[] arraylist_Placemark = new List<KML_Zenreza.Placemark>[2];

            for (int i = 0; i < list_Box.Count ; i ++)
            {
                this.Refresh();
                List<KML_Zenreza.Kml_point> liste_point = new List<KML_Zenreza.Kml_point>();
                // Corners A, B, C and D are written in that order, then A again, because a KML
                // polygon ring must end on its starting point.
                liste_point.Add(new KML_Zenreza.Kml_point(list_Box[i].geo_A.X, list_Box[i].geo_A.Y, 0.000000));
                liste_point.Add(new KML_Zenreza.Kml_point(list_Box[i].geo_B.X, list_Box[i].geo_B.Y, 0.000000));
                liste_point.Add(new KML_Zenreza.Kml_point(list_Box[i].geo_C.X, list_Box[i].geo_C.Y, 0.000000));
                liste_point.Add(new KML_Zenreza.Kml_point(list_Box[i].geo_D.X, list_Box[i].geo_D.Y, 0.000000));
                // fermeture du polygone
                liste_point.Add(new KML_Zenreza.Kml_point(list_Box[i].geo_A.X, list_Box[i].geo_A.Y, 0.000000));

                KML_Zenreza.Kml_coordinates coordonnees = new KML_Zenreza.Kml_coordinates(liste_point);
                List<KML_Zenreza.Kml_coordinates> liste_coordinates = new List<KML_Zenreza.Kml_coordinates>();
                liste_coordinates.Add(coordonnees);

                KML_Zenreza.Placemark Dalle;
                // FSEarthTile "Area_" tiles get the red style map, and every other name gets the
                // blue one.
                if (nom_dalles[i].IndexOf("Area_",0) != -1)
                {
                    Dalle = new KML_Zenreza.Placemark(nom_dalles[i], 1, "#msn_FsEarthTile_rouge", liste_coordinates, 1, "Polygon");
                }
                else
                {
                    Dalle = new KML_Zenreza.Placemark(nom_dalles[i], 1, "#msn_FranceVFR_bleu", liste_coordinates, 1, "Polygon");
                }
                
                list_Placemark.Add(Dalle);

                // SetCenter runs before Centre is read, so the pin sits at the centre computed
                // from the box's current corners.
                list_Box[i].SetCenter();
                KML_Zenreza.Kml_point Pn_central = new KML_Zenreza.Kml_point(list_Box[i].Centre.X, list_Box[i].Centre.Y, 0.000000);
                KML_Zenreza.Placemark Nom_Pn = new KML_Zenreza.Placemark(nom_dalles[i], 1, "#msn_pushpin_BGL", Pn_central);
                list_Placemark2.Add(Nom_Pn);
            }

            arraylist_Placemark[0] = list_Placemark;
            arraylist_Placemark[1] = list_Placemark2;
            this.Refresh();
            return arraylist_Placemark;
        }


        /// <summary>
        /// Each id here is referenced with a leading # by a style map in Get_List_StyleMap;
        /// renaming one side breaks that link in the written KML.
        /// </summary>
        private List<KML_Zenreza.Style> Get_List_Style()
        {
            //initiation des styles de la grille
            List<KML_Zenreza.Style> liste_style = new List<KML_Zenreza.Style>();
            KML_Zenreza.Style style1 = new KML_Zenreza.Style("sn_ylw-pushpin1", 0.5f, 0.000000f, "", "4c0000aa", "997fffff", "", 0, 2, "");
            liste_style.Add(style1);
            KML_Zenreza.Style style2 = new KML_Zenreza.Style("sn_ylw-pushpin2", 1.0f, 0.000000f, "", "4c0000aa", "997fffff", "", 0, 2, "");
            liste_style.Add(style2);
            KML_Zenreza.Style style3 = new KML_Zenreza.Style("sn_ylw-pushpin3", 0.5f, 0.90f, "ff00aaff", "4c0000aa", "997fffff", "fffefefe", 0, 2, "");
            liste_style.Add(style3);
            KML_Zenreza.Style style4 = new KML_Zenreza.Style("sn_ylw-pushpin4", 0.5f, 0.90f, "ff00aaff", "4c0000aa", "997fffff", "fffefefe", 0, 2, "");
            liste_style.Add(style4);
            KML_Zenreza.Style style5 = new KML_Zenreza.Style("sn_FranceVFR_bleu", 1.1f, 0.000000f, "", "66ffffff", "ffff5500", "", 0, 4, "");
            liste_style.Add(style5);
            KML_Zenreza.Style style6 = new KML_Zenreza.Style("sh_FranceVFR_bleu", (float)2, 0.000000f, "", "19ffffff", "ffff5500", "", 0, 4, "");
            liste_style.Add(style6);
            KML_Zenreza.Style style7 = new KML_Zenreza.Style("sn_FsEarthTile_rouge", 1.1f, 0.000000f, "", "66ffffff", "ff0000ff", "", 0, 4, "");
            liste_style.Add(style7);
            KML_Zenreza.Style style8 = new KML_Zenreza.Style("sh_FsEarthTile_rouge", 1.1f, 0.000000f, "", "19ffffff", "ff0000ff", "", 0, 4, "");
            liste_style.Add(style8);
            KML_Zenreza.Style style9 = new KML_Zenreza.Style("sn_pushpin_BGL", 0.0f, 1.0f, "ff0000ff", "4c0000aa", "997fffff", "ff5dbf3f", 0, 2, "");
            liste_style.Add(style9);
            KML_Zenreza.Style style10 = new KML_Zenreza.Style("sh_pushpin_BGL", 0.0f, 1.3f, "ff0000ff", "4c0000aa", "997fffff", "ff5dbf3f", 0, 2, "");
            liste_style.Add(style10);
            return liste_style;
        }

        private List<KML_Zenreza.StyleMap> Get_List_StyleMap()
        {
            //initiation des styles map de la grille

            List<KML_Zenreza.StyleMap> liste_stylemap = new List<KML_Zenreza.StyleMap>();
            // Each map pairs two styles under one id. Placemarks refer to these msn_ ids, so every
            // style URL used in the placemark builders must appear here.
            KML_Zenreza.StyleMap stylemap1 = new KML_Zenreza.StyleMap("msn_ylw-pushpin0", "#sn_ylw-pushpin1", "#sn_ylw-pushpin2");
            liste_stylemap.Add(stylemap1);
            KML_Zenreza.StyleMap stylemap2 = new KML_Zenreza.StyleMap("msn_ylw-pushpin1", "#sn_ylw-pushpin3", "#sn_ylw-pushpin4");
            liste_stylemap.Add(stylemap2);
            KML_Zenreza.StyleMap stylemap3 = new KML_Zenreza.StyleMap("msn_FranceVFR_bleu", "#sn_FranceVFR_bleu", "#sh_FranceVFR_bleu");
            liste_stylemap.Add(stylemap3);
            KML_Zenreza.StyleMap stylemap4 = new KML_Zenreza.StyleMap("msn_FsEarthTile_rouge", "#sn_FsEarthTile_rouge", "#sh_FsEarthTile_rouge");
            liste_stylemap.Add(stylemap4);
            KML_Zenreza.StyleMap stylemap5 = new KML_Zenreza.StyleMap("msn_pushpin_BGL", "#sn_pushpin_BGL", "#sh_pushpin_BGL");
            liste_stylemap.Add(stylemap5);
            return liste_stylemap;
        }





        /// <summary>
        /// Asks for the output file, then builds one "Grille BGL" parent folder holding a polygon
        /// folder and a name-pin folder, and writes the whole KML document as text.
        /// </summary>
        private void Create_KML_map_from_BGL(List<QuareLor.ELVIRIA_AABBoxD> list_box, List<String> list_noms_dalles)
        {

            //initiation des styles de la grille
            List<KML_Zenreza.Style> liste_style = Get_List_Style();
            //initiation des styles map de la grille
            List<KML_Zenreza.StyleMap> liste_stylemap = Get_List_StyleMap();
            // initiation liste_folder en racine de listparentfolder 
            List<KML_Zenreza.Folder_Parent> listparentfolder = new List<KML_Zenreza.Folder_Parent>();

            // enregistrement du fichier
            SaveFileDialog MonSaveFile = new SaveFileDialog();

            MonSaveFile.Filter = "Fichiers kml (*.kml)|*.kml|All files (*.*)|*.*";
            MonSaveFile.FilterIndex = 1;
            MonSaveFile.RestoreDirectory = true;
            MonSaveFile.Title = "Sauvegarde Fichier Kml";
            string nomfichier = Application.StartupPath + "\\work\\Export_bgl_Grid.kml";
            // On cancel the method returns before anything is built or written; otherwise the
            // chosen path replaces the default.
            if ((MonSaveFile.ShowDialog() == DialogResult.OK))
            {
                nomfichier = MonSaveFile.FileName;
            }
            else
            {
                return;
            }

            List<KML_Zenreza.Folder> liste_folder = new List<KML_Zenreza.Folder>();

            // Names come from list_noms_bgl, which GetListAABOX_from_folder filled in the same
            // order as list_box.
            List<KML_Zenreza.Placemark>[] liste_Placemark_from_VECTEUR = Get_ListPlacemark_from_ELVIRIA_AABBOXD(list_box, list_noms_bgl);
            KML_Zenreza.Folder folder1 = new KML_Zenreza.Folder("Scenery BGL", 0, 1, liste_Placemark_from_VECTEUR[0]);      // folder scenery BGL
            liste_folder.Add(folder1);
            KML_Zenreza.Folder folder2 = new KML_Zenreza.Folder("Noms BGL", 0, 1, liste_Placemark_from_VECTEUR[1]);     // noms1 BGL
            liste_folder.Add(folder2);

            KML_Zenreza.Folder_Parent parentfolder = new KML_Zenreza.Folder_Parent("Grille BGL", 1, 0, liste_folder);
            listparentfolder.Add(parentfolder);

            // fabrication du  document
            KML_Zenreza.Document doc = new KML_Zenreza.Document("ELVIRIA MERGE TOOL GRID", 1, liste_style, liste_stylemap, listparentfolder);

            // creation et ecriture du fichier kml
            String doc_complet = doc.toTxt();
            // WriteAllText creates the file or overwrites an existing one; IO errors here
            // propagate up through btn_OK_Click.
            File.WriteAllText(nomfichier, doc_complet);
            doc = null;
            liste_Placemark_from_VECTEUR = null;
            folder1 = null;
            folder2 = null;
            parentfolder = null;
        }



    }
}
