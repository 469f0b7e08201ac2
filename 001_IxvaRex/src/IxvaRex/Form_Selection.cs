/*
 * A small WinForms dialog that builds a selection in one of two ways: polygons read from a KML/KMZ
 * file, or geographic bounding boxes derived from the names of scenery files in a chosen folder.
 * When OK is clicked, the handler reads the radio buttons, opens a file or folder picker, fills
 * the matching public list and closes the form, so those lists are the form's output. In folder
 * mode each file name is decoded into an axis-aligned box. Names containing "img_" give a grid
 * quarter from column and line indices, and names containing "Area_" give degree-minute-second
 * corners. The methods ending in _old turn the same inputs into tile-number strings in
 * list_num_dalles instead.
 */
using AGN_Location_Zenreza;
using QuareLor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Zenreza.PolyKml;

namespace IxvaRex
{
	public class Form_Selection : Form
	{
		public List<string> list_num_dalles = new List<string>(); // tous les num_D dans GRAND POLY KML
		public List<ELVIRIA_AABBoxD> list_AABOX = new List<ELVIRIA_AABBoxD>(); // tous les AABBOX dans kml/kmz
		public List<ELVIRIA_PolygonD> list_polys = new List<ELVIRIA_PolygonD>(); // tous les polygoens dans kml/kmz
		/// <summary>
		/// Base step sizes in degrees; FVFRBGL2AABBOX multiplies them by 32 for one grid case and
		/// by 16 for a quarter of a case.
		/// </summary>
		private double cote_Long = (0.0146484375);
		private double cote_Lat = (0.0109863281);
		private FolderBrowserDialog dialog = new FolderBrowserDialog();
		public Button btn_OK;
		public Button btn_cancel;
		public RadioButton rdB_KML;
		public RadioButton rdB_Bgl;
		private Label label1;
		public Form_Selection()
		{
			InitializeComponent();
		}
		private void Form_Selection_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Filled only by this variant and GetListbyArea_old; list_num_dalles stays as it was when
		/// the picker is cancelled, because GetKmlPath then returns "" and File.Exists("") is
		/// false.
		/// </summary>
		private void GetListbyKML_old()
		{
			
			string path_kml = GetKmlPath();
			
			if (!File.Exists(path_kml))
			{
				return;
			}
			list_num_dalles = GetListNumDalleInPoly(path_kml);
			
			
		}
		/// <summary>
		/// On cancel or a missing file, list_polys keeps its previous contents; otherwise it is
		/// replaced, possibly by null when the KML dialog yields no polygon.
		/// </summary>
		private void GetListbyKML()
		{

			string path_kml = GetKmlPath();

			if (!File.Exists(path_kml))
			{
				return;
			}
			list_polys = GetListPolygon(path_kml);


		}

		/// <summary>
		/// Falls back to .bmp names only when the .bgl pass yields no tile numbers.
		/// </summary>
		private void GetListbyArea_old()
		{
			//Recuperation du numero de dalle dans le dossier tuile

			
			string folder_path = GetBGLPath();
			
			list_num_dalles = GetListDalleInFolder(folder_path, "*.bgl");
			if (list_num_dalles.Count == 0)
			{
				list_num_dalles = GetListDalleInFolder(folder_path, "*.bmp");
			}
			
		}
		
		/// <summary>
		/// GetBGLPath returns "" on cancel, which makes listNomfichiers return an empty list, so
		/// list_AABOX ends up empty rather than throwing.
		/// </summary>
		private void GetListbyArea()
		{
			//Recuperation des AABOX dans le dossier tuile

			string folder_path = GetBGLPath();

			list_AABOX = GetListAABOX_from_folder(folder_path, "*.bgl");
			// A .bgl scan with no matching names triggers a second pass over .bmp files, decoded
			// with the same name rules.
			if (list_AABOX.Count == 0)
			{
				list_AABOX = GetListAABOX_from_folder(folder_path, "*.bmp");
			}
			

		}


		/// <summary>
		/// Returns bare file names (no directory) of files in repertoire that match filtre; an
		/// empty repertoire returns an empty list before Directory.GetFiles is reached.
		/// </summary>
		public List<string> listNomfichiers(string repertoire, string filtre)
		{
			// Objet de retour
			List<string> mesNoms = new List<string>();
			// si répertoire = <vide> alors retour
			if (repertoire.Length < 1)
			{
				return mesNoms;
			} // fin si

			// Récupérer les chemins des fichiers BGLoose dans le dossier
			string[] retour = Directory.GetFiles(repertoire, filtre);

			FileInfo oPaths = null;
			string x = "";
			//Récupération des noms de fichiers 
			foreach (string paths in retour)
			{
				// FileInfo is used only to strip the directory part from each path.
				oPaths = new FileInfo(paths);
				x = oPaths.Name;
				//Enregistrement en mémoire  
				mesNoms.Add(x);
			} // fin foreach.
			return mesNoms;
		}

		/// <summary>
		/// Shows OpenKMLDialog modally and converts each returned Poly_kml into a geographic
		/// ELVIRIA_PolygonD; a missing file gives an empty list, while a group with no polygons
		/// gives null.
		/// </summary>
		public List<ELVIRIA_PolygonD> GetListPolygon(string chem_kml)
		{//Retourne la liste des polygones dans un kml

			List<ELVIRIA_PolygonD> my_Pointlist = new List<ELVIRIA_PolygonD>();


			if (File.Exists(chem_kml))
			{
				Poly_kml_group poly_k_grp;
				poly_k_grp = new Poly_kml_group();
				OpenKMLDialog form = new OpenKMLDialog(chem_kml);
				form.ShowDialog();
				// Only an OK result replaces the freshly built group with the dialog's polygons.
				if (form.DialogResult == DialogResult.OK)
				{
					poly_k_grp = form.Polys_retour;
				}

				// This early return happens before the dialog is closed and disposed.
				if (poly_k_grp.Poly_kml.Count < 1)
				{
					return null;
				}

				ELVIRIA_PolygonD elviria_poly;


				foreach (Poly_kml poly in poly_k_grp.Poly_kml)
				{

					// Each polygon is built from its double-precision point list and tagged "geo".
					elviria_poly = new ELVIRIA_PolygonD(poly.GetListPointD(), "geo", true);
					my_Pointlist.Add(elviria_poly);
				}

				poly_k_grp.Poly_kml.Clear();
				poly_k_grp = null;
				form.Close();
				form.Dispose();

			}
			return my_Pointlist;
		}
		/// <summary>
		/// Collects the tile points that each KML polygon covers, converts each point to a
		/// tile-number string, then sorts the strings and drops repeats.
		/// </summary>
		public List<string> GetListNumDalleInPoly(string chem_kml)
		{//Retourne la liste des identifiants de dalles dans un kml
			List<PointF> my_Pointlist = new List<PointF>();
			List<string> list_my_dalles = new List<string>();

			if (File.Exists(chem_kml))
			{
				Poly_kml_group poly_k_grp;
				poly_k_grp = new Poly_kml_group();
				OpenKMLDialog form = new OpenKMLDialog(chem_kml);
				form.ShowDialog();
				if (form.DialogResult == DialogResult.OK)
				{
					poly_k_grp = form.Polys_retour;
				}

				if (poly_k_grp.Poly_kml.Count < 1)
				{
					return null;
				}

				AGN_Polygon elviria_poly;


				List<AGN_Polygon> list_Elviria_poly = new List<AGN_Polygon>();
				foreach (Poly_kml poly in poly_k_grp.Poly_kml)
				{

					// Here the single-precision point list is used, unlike GetListPolygon.
					elviria_poly = new AGN_Polygon(poly.GetListPoint(), "geo");
					list_Elviria_poly.Add(elviria_poly);
				}



				List<PointF> Pointlist = new List<PointF>();
				foreach (AGN_Polygon polygon in list_Elviria_poly)
				{

					// Get_list_Tiles_in_precis supplies points as PointF with X as longitude and Y
					// as latitude, which the loop below relies on.
					Pointlist = polygon.Get_list_Tiles_in_precis();
					foreach (PointF pt in Pointlist)
					{
						my_Pointlist.Add(pt);
					}
				}

				foreach (PointF p in my_Pointlist)
				{

					AGN_location my_loc;
					string num_dalle;
					// Latitude is taken from Y and longitude from X.
					my_loc = new AGN_location(new Coordinates((double)p.Y, "Latitude"), new Coordinates((double)p.X, "Longitude"));
					num_dalle = my_loc.numDalletostring();
					list_my_dalles.Add(num_dalle);

				}//Resultat ds list_my_dalles


				poly_k_grp.Poly_kml.Clear();
				poly_k_grp = null;
				form.Close();
				form.Dispose();

			}
			//--------------------------
			list_my_dalles.Sort();
			// After sorting, equal strings are adjacent; an entry is kept only when the last kept
			// entry does not occur inside it, so a run of identical tile numbers collapses to one.
			List<string> list_num_dalles_uniq = new List<string>();
			string before = "vide";
			for (int i = 0; i < list_my_dalles.Count; i++)
			{
				// IndexOf tests containment, not equality, and the first entry is compared with
				// the seed text "vide".
				if (list_my_dalles[i].IndexOf(before) == -1)
				{
					list_num_dalles_uniq.Add(list_my_dalles[i]);
					before = list_my_dalles[i];
				}
			}

			return list_num_dalles_uniq;
		}

		/// <summary>
		/// Decodes every matching file name into a box: names with "Area_" go through
		/// AREABGL2AABBOX and names with "img_" through FVFRBGL2AABBOX. A name with neither is
		/// skipped, and a name with both adds two boxes.
		/// </summary>
		public List<ELVIRIA_AABBoxD> GetListAABOX_from_folder(string folderpath, string filter)
		{
			List<string> folder_files = listNomfichiers(folderpath, filter);
			List<ELVIRIA_AABBoxD> list_AABOX = new List<ELVIRIA_AABBoxD>();
			List<ELVIRIA_AABBoxD> list_AABOX2 = new List<ELVIRIA_AABBoxD>();
			ELVIRIA_AABBoxD tile_AABBox;
			ELVIRIA_AABBoxD FVFR_AABBox;
			foreach (string tile in folder_files)
			{
				if (tile.IndexOf("Area_", 0) != -1)
				{
					tile_AABBox = AREABGL2AABBOX(tile);
					list_AABOX.Add(tile_AABBox);
				}
				if (tile.IndexOf("img_", 0) != -1)
				{
					FVFR_AABBox = FVFRBGL2AABBOX(tile);
					list_AABOX.Add(FVFR_AABBox);
				}

			}
			list_AABOX.AddRange(list_AABOX2);
			//---------------------
			return list_AABOX;

		}

		public ELVIRIA_AABBoxD FVFRBGL2AABBOX(string FVFRfilename)
		{

			// A case is 0.46875° wide and about 0.3515625° tall; a quarter is half of that in each
			// direction.
			double caseLong = 32 * cote_Long;
			double caseLat = 32 * cote_Lat;
			double cote_Long_fvfr = 16 * cote_Long;
			double cote_Lat_fvfr = 16 * cote_Lat;
			// The origin works out to the top-left corner of the grid: 4.21875 − 393 × 0.46875 =
			// −180 and 46.0546876 + 125 × 0.3515625 ≈ 90.
			double xOrigin = 4.21875 - 393 * caseLong;
			double yOrigin = 46.054687600025 + 125 * caseLat;


			int index = 0;
			int index2 = 0;
			// IndexOf("img_") + 3 points at the underscore after "img", and each field then runs
			// from just past one separator to just before the next. int.Parse throws if a field is
			// not numeric.
			index = FVFRfilename.IndexOf("img_", 0) + 3;
			index2 = FVFRfilename.IndexOf("_", index + 1);
			string num_col = FVFRfilename.Substring(index + 1, index2 - index - 1);

			index = index2;
			index2 = FVFRfilename.IndexOf("_", index + 1);
			string num_line = FVFRfilename.Substring(index + 1, index2 - index - 1);
			index = index2;
			index2 = FVFRfilename.IndexOf("_", index + 1);
			string LRC = FVFRfilename.Substring(index + 1, index2 - index - 1);
			index = index2;
			index2 = FVFRfilename.IndexOf(".", index + 1);
			string index_in_tile = FVFRfilename.Substring(index + 1, index2 - index - 1);

			// Columns grow eastward from −180 and lines grow southward from about 90, so yMax is
			// the case's top edge.
			double xMin = xOrigin + int.Parse(num_col) * caseLong;
			double yMax = yOrigin - int.Parse(num_line) * caseLat;
			double xMax_slice = 0;
			double xMin_slice = 0;
			double yMax_slice = 0;
			double yMin_slice = 0;



			// Quarters are numbered row by row: 1 top-left, 2 top-right, 3 bottom-left, 4
			// bottom-right. Any other value leaves all four bounds at 0.
			if (index_in_tile == "1")
			{
				xMin_slice = xMin;
				xMax_slice = xMin + cote_Long_fvfr;
				yMin_slice = yMax - cote_Lat_fvfr;
				yMax_slice = yMax;
			}
			if (index_in_tile == "2")
			{
				xMin_slice = xMin + cote_Long_fvfr;
				xMax_slice = xMin + 2 * cote_Long_fvfr;
				yMin_slice = yMax - cote_Lat_fvfr;
				yMax_slice = yMax;

			}
			if (index_in_tile == "3")
			{
				xMin_slice = xMin;
				xMax_slice = xMin + cote_Long_fvfr;
				yMin_slice = yMax - 2 * cote_Lat_fvfr;
				yMax_slice = yMax - cote_Lat_fvfr;


			}
			if (index_in_tile == "4")
			{
				xMin_slice = xMin + cote_Long_fvfr;
				xMax_slice = xMin + 2 * cote_Long_fvfr;
				yMin_slice = yMax - 2 * cote_Lat_fvfr;
				yMax_slice = yMax - cote_Lat_fvfr;

			}

			// Argument order is xMin, xMax, yMin, yMax.
			ELVIRIA_AABBoxD BoundingTile = new ELVIRIA_AABBoxD(xMin_slice, xMax_slice, yMin_slice, yMax_slice, "geo");
			return BoundingTile;
		}

		/// <summary>
		/// Skips past the third underscore, then reads four fixed-width fields, each separated by
		/// the next underscore: upper latitude, lower latitude, upper longitude, lower longitude.
		/// Each field is a one-letter hemisphere, 3 degree digits, 2 minute digits and 4 second
		/// digits. A name without "Area_" returns a default box.
		/// </summary>
		public ELVIRIA_AABBoxD AREABGL2AABBOX(string FSearthtile_filename)
		{
			//Area_X099_Y24_CS_NS_16x,3899_n,0001689_0001689_0001673_0001673

			if (FSearthtile_filename.IndexOf("Area_", 0) == -1)
			{
				return new ELVIRIA_AABBoxD();
			}

			string ns_upper = "";
			double deg_up = 0;
			double min_up = 0;
			double sec_up = 0;
			string ew_upper = "";
			double deg_up_long = 0;
			double min_up_long = 0;
			double sec_up_long = 0;
			string ns_low = "";
			double deg_low = 0;
			double min_low = 0;
			double sec_low = 0;
			string ew_low = "";
			double deg_low_long = 0;
			double min_low_long = 0;
			double sec_low_long = 0;

			int index = 0;

			// Each pass moves index just past the next underscore, so after three passes it sits
			// on the hemisphere letter of the first field.
			for (int i = 0; i < 3; i++)
			{
				index = FSearthtile_filename.IndexOf("_", index) + 1;
			}
			ns_upper = FSearthtile_filename.Substring(index, 1);
			index = index + 1;
			deg_up = double.Parse(FSearthtile_filename.Substring(index, 3));
			index = index + 3;
			min_up = double.Parse(FSearthtile_filename.Substring(index, 2));
			index = index + 2;
			string sec_u = FSearthtile_filename.Substring(index, 2);
			// The four second digits become "ss.cc", parsed with the invariant culture so the dot
			// is the decimal separator. For example, "N045123456" gives 45°12'34.56" N.
			sec_u = sec_u + ".";
			index = index + 2;
			sec_u = sec_u + FSearthtile_filename.Substring(index, 2);
			sec_up = double.Parse(sec_u, CultureInfo.InvariantCulture);

			index = FSearthtile_filename.IndexOf("_", index) + 1;
			ns_low = FSearthtile_filename.Substring(index, 1);
			index = index + 1;
			deg_low = double.Parse(FSearthtile_filename.Substring(index, 3));
			index = index + 3;
			min_low = double.Parse(FSearthtile_filename.Substring(index, 2));
			index = index + 2;
			string sec_l = FSearthtile_filename.Substring(index, 2);
			sec_l = sec_l + ".";
			index = index + 2;
			sec_l = sec_l + FSearthtile_filename.Substring(index, 2);
			sec_low = double.Parse(sec_l, CultureInfo.InvariantCulture);


			index = FSearthtile_filename.IndexOf("_", index) + 1;
			ew_upper = FSearthtile_filename.Substring(index, 1);
			index = index + 1;
			deg_up_long = double.Parse(FSearthtile_filename.Substring(index, 3));
			index = index + 3;
			min_up_long = double.Parse(FSearthtile_filename.Substring(index, 2));
			index = index + 2;
			string sec_u_long = FSearthtile_filename.Substring(index, 2);
			sec_u_long = sec_u_long + ".";
			index = index + 2;
			sec_u_long = sec_u_long + FSearthtile_filename.Substring(index, 2);
			sec_up_long = double.Parse(sec_u_long, CultureInfo.InvariantCulture);

			index = FSearthtile_filename.IndexOf("_", index) + 1;
			ew_low = FSearthtile_filename.Substring(index, 1);
			index = index + 1;
			deg_low_long = double.Parse(FSearthtile_filename.Substring(index, 3));
			index = index + 3;
			min_low_long = double.Parse(FSearthtile_filename.Substring(index, 2));
			index = index + 2;
			string sec_l_long = FSearthtile_filename.Substring(index, 2);
			sec_l_long = sec_l_long + ".";
			index = index + 2;
			sec_l_long = sec_l_long + FSearthtile_filename.Substring(index, 2);
			sec_low_long = double.Parse(sec_l_long, CultureInfo.InvariantCulture);



			Coordinates lat_up = new Coordinates(deg_up, min_up, sec_up, "latitude", ns_upper);
			Coordinates long_up = new Coordinates(deg_up_long, min_up_long, sec_up_long, "longitude", ew_upper);
			Coordinates lat_low = new Coordinates(deg_low, min_low, sec_low, "latitude", ns_low);
			Coordinates long_low = new Coordinates(deg_low_long, min_low_long, sec_low_long, "longitude", ew_low);


			//On cree le pt
			PointD ptHG = new PointD(long_up.Decimal, lat_up.Decimal);
			PointD ptBD = new PointD(long_low.Decimal, lat_low.Decimal);

			// Upper longitude becomes xMin and lower longitude xMax; lower latitude becomes yMin
			// and upper latitude yMax.
			ELVIRIA_AABBoxD BoundingTile = new ELVIRIA_AABBoxD(long_up.Decimal, long_low.Decimal, lat_low.Decimal, lat_up.Decimal, "geo");

			return BoundingTile;
		}

		/// <summary>
		/// Returns the tile points inside the quarter box that an "img_" name decodes to, or an
		/// empty list for any other name.
		/// </summary>
		public List<PointF> GetPointsFromFVFR_BGL(string FVFR_filename)
		{
			if (FVFR_filename.IndexOf("img_", 0) == -1)
			{
				return new List<PointF>();
			}
			ELVIRIA_AABBoxD boundBox = FVFRBGL2AABBOX(FVFR_filename);
			List<PointF> listPointf = boundBox.Get_list_Tiles_in();
			return listPointf;
		}
		/// <summary>
		/// Uses the same field layout as AREABGL2AABBOX, but builds a single-precision
		/// ELVIRIA_AABBox and returns the tile points inside it rather than the box.
		/// </summary>
		public List<PointF> GetPointsFromFSearthTileFile(string FSearthtile_filename)
		{
			//Area_X099_Y24_CS_NS_16x,3899_n,0001689_0001689_0001673_0001673

			if (FSearthtile_filename.IndexOf("Area_", 0) == -1)
			{
				return new List<PointF>();
			}

			string ns_upper = "";
			double deg_up = 0;
			double min_up = 0;
			double sec_up = 0;
			string ew_upper = "";
			double deg_up_long = 0;
			double min_up_long = 0;
			double sec_up_long = 0;
			string ns_low = "";
			double deg_low = 0;
			double min_low = 0;
			double sec_low = 0;
			string ew_low = "";
			double deg_low_long = 0;
			double min_low_long = 0;
			double sec_low_long = 0;

			int index = 0;

			for (int i = 0; i < 3; i++)
			{
				index = FSearthtile_filename.IndexOf("_", index) + 1;
			}
			ns_upper = FSearthtile_filename.Substring(index, 1);
			index = index + 1;
			deg_up = double.Parse(FSearthtile_filename.Substring(index, 3));
			index = index + 3;
			min_up = double.Parse(FSearthtile_filename.Substring(index, 2));
			index = index + 2;
			string sec_u = FSearthtile_filename.Substring(index, 2);
			sec_u = sec_u + ".";
			index = index + 2;
			sec_u = sec_u + FSearthtile_filename.Substring(index, 2);
			sec_up = double.Parse(sec_u, CultureInfo.InvariantCulture);

			index = FSearthtile_filename.IndexOf("_", index) + 1;
			ns_low = FSearthtile_filename.Substring(index, 1);
			index = index + 1;
			deg_low = double.Parse(FSearthtile_filename.Substring(index, 3));
			index = index + 3;
			min_low = double.Parse(FSearthtile_filename.Substring(index, 2));
			index = index + 2;
			string sec_l = FSearthtile_filename.Substring(index, 2);
			sec_l = sec_l + ".";
			index = index + 2;
			sec_l = sec_l + FSearthtile_filename.Substring(index, 2);
			sec_low = double.Parse(sec_l, CultureInfo.InvariantCulture);


			index = FSearthtile_filename.IndexOf("_", index) + 1;
			ew_upper = FSearthtile_filename.Substring(index, 1);
			index = index + 1;
			deg_up_long = double.Parse(FSearthtile_filename.Substring(index, 3));
			index = index + 3;
			min_up_long = double.Parse(FSearthtile_filename.Substring(index, 2));
			index = index + 2;
			string sec_u_long = FSearthtile_filename.Substring(index, 2);
			sec_u_long = sec_u_long + ".";
			index = index + 2;
			sec_u_long = sec_u_long + FSearthtile_filename.Substring(index, 2);
			sec_up_long = double.Parse(sec_u_long, CultureInfo.InvariantCulture);

			index = FSearthtile_filename.IndexOf("_", index) + 1;
			ew_low = FSearthtile_filename.Substring(index, 1);
			index = index + 1;
			deg_low_long = double.Parse(FSearthtile_filename.Substring(index, 3));
			index = index + 3;
			min_low_long = double.Parse(FSearthtile_filename.Substring(index, 2));
			index = index + 2;
			string sec_l_long = FSearthtile_filename.Substring(index, 2);
			sec_l_long = sec_l_long + ".";
			index = index + 2;
			sec_l_long = sec_l_long + FSearthtile_filename.Substring(index, 2);
			sec_low_long = double.Parse(sec_l_long, CultureInfo.InvariantCulture);



			Coordinates lat_up = new Coordinates(deg_up, min_up, sec_up, "latitude", ns_upper);
			Coordinates long_up = new Coordinates(deg_up_long, min_up_long, sec_up_long, "longitude", ew_upper);
			Coordinates lat_low = new Coordinates(deg_low, min_low, sec_low, "latitude", ns_low);
			Coordinates long_low = new Coordinates(deg_low_long, min_low_long, sec_low_long, "longitude", ew_low);


			//On cree le pt
			PointD ptHG = new PointD(long_up.Decimal, lat_up.Decimal);
			PointD ptBD = new PointD(long_low.Decimal, lat_low.Decimal);


			//Avec le BoundingBox
			ELVIRIA_AABBox BoundingTile = new ELVIRIA_AABBox(long_up.Decimal, long_low.Decimal, lat_low.Decimal, lat_up.Decimal, "geo");

			// The points come back as PointF with X as longitude and Y as latitude, as
			// GetListDalleInFolder expects.
			List<PointF> Pointlist = BoundingTile.Get_list_Tiles_in();


			return Pointlist;
		}

		/// <summary>
		/// Turns every tile point covered by the matching files into a tile-number string. Unlike
		/// GetListNumDalleInPoly, the list is neither sorted nor deduplicated.
		/// </summary>
		public List<string> GetListDalleInFolder(string folderpath, string filter)
		{
			//Retourne tous les index de dalle bgl contenue in folderpath
			List<string> folder_files = listNomfichiers(folderpath, filter);
			List<PointF> my_Pointlist = new List<PointF>();
			List<string> list_my_dalles = new List<string>();
			if (folder_files.Count < 1)
			{
				return list_my_dalles;
			}
			foreach (string file_path in folder_files)
			{
				if (file_path.IndexOf("Area_", 0) != -1)
				{
					List<PointF> list_tiles_a_add = GetPointsFromFSearthTileFile(file_path);
					my_Pointlist.AddRange(list_tiles_a_add);
				}
				if (file_path.IndexOf("img_", 0) != -1)
				{
					List<PointF> list_tiles_a_add = GetPointsFromFVFR_BGL(file_path);
					my_Pointlist.AddRange(list_tiles_a_add);

				}

			}

			// Each point is converted with Y as latitude and X as longitude.
			foreach (PointF p in my_Pointlist)
			{

				AGN_location my_loc;
				string num_dalle;
				my_loc = new AGN_location(new Coordinates(p.Y, "Latitude"), new Coordinates(p.X, "Longitude"));
				num_dalle = my_loc.numDalletostring();
				list_my_dalles.Add(num_dalle);

			}

			return list_my_dalles;
		}

		/// <summary>
		/// Reuses the form's single FolderBrowserDialog and returns "" when the user cancels.
		/// </summary>
		private string GetBGLPath()
		{
			string chemin_folder = "";

			dialog.Description = "Choisir le dossier contenant la Scène qui servira de sélection";
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				chemin_folder = dialog.SelectedPath;

			}
			return chemin_folder;
		}
		/// <summary>
		/// Returns the chosen .kml/.kmz path, or "" on cancel; the .kml filter is preselected.
		/// </summary>
		private string GetKmlPath()
		{
			string finalPath = "";
			OpenFileDialog dialog2 = new OpenFileDialog();
			dialog2.Filter = "Fichiers kml (*.kml)|*.kml|Fichiers kmz (*.kmz)|*.kmz|All files (*.*)|*.*";
			dialog2.FilterIndex = 1;
			dialog2.RestoreDirectory = true;
			dialog2.Title = "Choisir le fichier .kml / .kmz contenant le polygone de sélection";
			if (dialog2.ShowDialog() == DialogResult.OK)
			{
				finalPath = dialog2.FileName;
			}
			return finalPath;
		}

		/// <summary>
		/// Both radio buttons belong to the same container, so only one branch runs. The button's
		/// DialogResult is OK, so whoever showed the form sees OK even when the picker inside was
		/// cancelled.
		/// </summary>
		private void btn_OK_Click(object sender, EventArgs e)
		{
			if (rdB_KML.Checked)
			{
				GetListbyKML();
			}
			if (rdB_Bgl.Checked)
			{
				GetListbyArea();
			}

			// The public lists are already filled by the time the form closes, so they can be read
			// once it does.
			this.Close();

		}
		
		void Btn_cancelClick(object sender, EventArgs e)
		{
			this.Close();
		}
		
		#region Code généré par le Concepteur Windows Form
		///<summary>
		/// Nettoyage des ressources utilisées.
		///</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private System.ComponentModel.IContainer components;

		///<summary>
		/// Méthode pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		///</summary>
		private void InitializeComponent()
		{
			this.rdB_KML = new System.Windows.Forms.RadioButton();
			this.rdB_Bgl = new System.Windows.Forms.RadioButton();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rdB_KML
			// 
			this.rdB_KML.AutoSize = true;
			this.rdB_KML.Checked = true;
			this.rdB_KML.Location = new System.Drawing.Point(12, 35);
			this.rdB_KML.Name = "rdB_KML";
			this.rdB_KML.Size = new System.Drawing.Size(93, 18);
			this.rdB_KML.TabIndex = 0;
			this.rdB_KML.TabStop = true;
			this.rdB_KML.Text = "Polygone KML";
			this.rdB_KML.UseVisualStyleBackColor = true;
			// 
			// rdB_Bgl
			// 
			this.rdB_Bgl.AutoSize = true;
			this.rdB_Bgl.Location = new System.Drawing.Point(12, 59);
			this.rdB_Bgl.Name = "rdB_Bgl";
			this.rdB_Bgl.Size = new System.Drawing.Size(214, 18);
			this.rdB_Bgl.TabIndex = 0;
			this.rdB_Bgl.Text = "Dossier SCENERY (FSEarthTile / FVFR)";
			this.rdB_Bgl.UseVisualStyleBackColor = true;
			// 
			// btn_OK
			// 
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_OK.Location = new System.Drawing.Point(195, 90);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(33, 24);
			this.btn_OK.TabIndex = 1;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_cancel.Location = new System.Drawing.Point(128, 90);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(61, 24);
			this.btn_cancel.TabIndex = 1;
			this.btn_cancel.Text = "CANCEL";
			this.btn_cancel.UseVisualStyleBackColor = true;
			this.btn_cancel.Click += new System.EventHandler(this.Btn_cancelClick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(25, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(201, 14);
			this.label1.TabIndex = 2;
			this.label1.Text = "Sélection des Fichiers inclus dans :";
			// 
			// Form_Selection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(241, 123);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.rdB_Bgl);
			this.Controls.Add(this.rdB_KML);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "Form_Selection";
			this.Text = "Magic Selection";
			this.Load += new System.EventHandler(this.Form_Selection_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
