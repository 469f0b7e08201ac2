/*
 * Partial form code that fills control captions and tab tooltips line by line from a text file,
 * cuts delimited text into per-section ".temp" files, builds FS Earth Tiles area and exclude
 * blocks, and exports tiles as KML. For the KML export, the checked folders and files of the two
 * CheckedListBoxes become AGN_info_by_Folder groups, then AGN_location objects, then polygon and
 * centre placemarks. Those placemarks go into Folder, Folder_Parent and Document objects whose
 * toTxt text is written to a file the user picks. The placemark builders share the status-strip
 * progress bar and reset it when they finish.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using AGN_Location_Zenreza;
using QuareLor;
using ClipperLib;
using System.Drawing.Imaging;
using KML_Zenreza;
using System.Diagnostics;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;

namespace IxvaRex
{
	public partial class Form_principale : Form
	{
		/// <summary>
		/// Reads one line of the file for each direct child tab whose tooltip text is longer than
		/// one character, and puts that line through MiseEnFormeString as the new tooltip.
		/// </summary>
		private void Remplir_Ctrl_for_tooltip_simple_old(Control controle, StreamReader objfichier)
		{
			foreach (Control unControl in controle.Controls)
				{
					Form fForm = this;
					if (controle is Form) fForm = controle as Form;


					ToolTip Main_ToolTip = new ToolTip();
					if (fForm == frm_pref) Main_ToolTip = frm_pref.toolTip1;



					TabPage unTab = unControl as TabPage;

					// Tabs with an empty or one-character tooltip consume no line, so the file's
					// lines must follow, in order, only the tabs that already carry a tooltip.
					if (unTab.ToolTipText.Length > 1)
					{
						string strstatut = objfichier.ReadLine();
						unTab.ToolTipText = MiseEnFormeString(strstatut);

					}

				}
		}

		private void Remplir_Ctrl_for_tooltip_old(Control controle, StreamReader objfichier)
		{





		}
		/// <summary>
		/// Walks the control tree depth first and gives each captioned leaf control the next line
		/// of the file, so the file's line order must match the order of the Controls collections.
		/// </summary>
		private void Remplir_Ctrl(Control controle, StreamReader objfichier)
		{
			foreach (Control item in controle.Controls)
			{
				// A control that has children is only searched and never gets a caption of its
				// own, even when it is a Button or Label.
				if (item.Controls.Count == 0)
				{

					// Captions of zero or one character are left as they are and consume no line.
					if (((item is Label) || (item is Button) || (item is CheckBox) || (item is RadioButton)) && (item.Text.Length > 1))
					{
						string str = objfichier.ReadLine();
						item.Text = str;

					}
				}
				else
				{
					Remplir_Ctrl(item, objfichier);

				}
			}
		}
		/// <summary>
		/// Same line-per-caption fill as Remplir_Ctrl, but only on direct children with no
		/// recursion, and TabPage titles count as captions too.
		/// </summary>
		private void Remplir_Ctrl_simple(Control controle, StreamReader objfichier)
		{
			foreach (Control item in controle.Controls)
			{

				if ((item is Label) || (item is Button) || (item is CheckBox) || (item is RadioButton) || (item is TabPage))
				{
					if (item.Text.Length > 1)
					{
						string str = objfichier.ReadLine();
						item.Text = str;

					}
				}

			}
		}
		/// <summary>
		/// Returns boundary positions: -1 first, then each separator position up to and including
		/// the last one, so each pair of neighbouring entries encloses one segment.
		/// </summary>
		private List<int> CreateListIndexfromfile(string path_fichier, string separateur)
		{
			List<int> listindex = new List<int>();


			StreamReader objfichier = new StreamReader(path_fichier);

			String atrier = objfichier.ReadToEnd();


			int index = 0;
			// Example with "a;b;c;" and ";": last is 5, the loop adds 1 and 3, stops when it finds
			// 5, then adds 5, giving -1,1,3,5, which yields segments "a", "b" and "c".
			int last = atrier.LastIndexOf(separateur);
			listindex.Add(-1);
			// Each search starts one character past the previous hit; if the separator is absent,
			// last and the first search are both -1, and the list is just -1,-1.
			while ((index = atrier.IndexOf(separateur, index + 1)) != last)
			{
				listindex.Add(index);
			}
			// Text after the final separator lies past the last boundary and belongs to no
			// segment.
			listindex.Add(last);
			objfichier.Close();
			objfichier.Dispose();

			return listindex;
		}

		/// <summary>
		/// Same boundary list as CreateListIndexfromfile, built from a string in memory instead of
		/// a file.
		/// </summary>
		private List<int> CreateListIndexfromString(string stg_a_trier, string separateur)
		{
			List<int> listindex = new List<int>();

			int index = 0;
			int last = stg_a_trier.LastIndexOf(separateur);
			listindex.Add(-1);
			while ((index = stg_a_trier.IndexOf(separateur, index + 1)) != last)
			{
				listindex.Add(index);
			}
			listindex.Add(last);

			return listindex;
		}
		/// <summary>
		/// Splits the text into sections on separator_section, then writes each section's pieces,
		/// cut on separator_desc, one per line into its own numbered file.
		/// </summary>
		private void SeparateByline(string stg_a_trier, string path_fichier_sortie, string separateur_desc, string separateur_section)
		{

			List<int> poslinesSection = CreateListIndexfromString(stg_a_trier, separateur_section);

			for (int i = 0; i < poslinesSection.Count - 1; i++)
			{
				// Takes the text strictly between two section boundaries, dropping the separator
				// characters themselves.
				String section_atrier = stg_a_trier.Substring(poslinesSection[i] + 1, poslinesSection[i + 1] - poslinesSection[i] - 1);

				List<int> poslines = CreateListIndexfromString(section_atrier, separateur_desc);

				// Drops the last five characters of the output path and adds the section index, so
				// a path ending in ".trad" gives files ending "0.temp", "1.temp" and so on.
				String path_section = path_fichier_sortie.Substring(0, path_fichier_sortie.Length - 5) + (i) + ".temp";
				StreamWriter objSortie = new StreamWriter(path_section);

				for (int j = 0; j < poslines.Count - 1; j++)
				{
					int pos = poslines[j];
					int posnext = poslines[j + 1];

					String desc_a_sortir = section_atrier.Substring(pos + 1, posnext - pos - 1);

					objSortie.WriteLine(desc_a_sortir);
				}


				objSortie.Close();
				objSortie.Dispose();
			}

		}

		/// <summary>
		/// One-file form of SeparateByline: each piece between two neighbouring separators becomes
		/// one line of path_fichier_sortie.
		/// </summary>
		private void SeparateByline_simple(string stg_a_trier, string path_fichier_sortie, string separateur_desc)
		{
			List<int> poslines = CreateListIndexfromString(stg_a_trier, separateur_desc);
			StreamWriter objSortie = new StreamWriter(path_fichier_sortie);

			// A list of n boundaries gives n - 1 pieces, so the loop stops one short of the end.
			for (int j = 0; j < poslines.Count - 1; j++)
			{
				int pos = poslines[j];
				int posnext = poslines[j + 1];

				String desc_a_sortir = stg_a_trier.Substring(pos + 1, posnext - pos - 1);

				objSortie.WriteLine(desc_a_sortir);
			}


			objSortie.Close();
			objSortie.Dispose();
		}

		/// <summary>
		/// Asks with a Yes/No box whether to keep the old file, stores the answer in _conserve_old
		/// (1 for Yes, 0 for No) and returns that field.
		/// </summary>
		private int AskKeepOldFile()
		{
			DialogResult result = MessageBox.Show(Phrases[82], Phrases[83], MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

			if (result == DialogResult.Yes)
			{
				// The status window gets a message only when it is open.
				_conserve_old = 1;
				if (frm_status_open == true) frm_status.textBox_status.Text += Phrases[81];
				if (frm_status_open == true) frm_status.textBox_status.Text += "\r\n";
			}
			if (result == DialogResult.No)
			{
				_conserve_old = 0;
			}
			return _conserve_old;
		}
		/// <summary>
		/// Shows the decimal latitude and longitude of the tile centre in the label, or clears the
		/// label when the object has no Location.
		/// </summary>
		private void Aff_Coord_dalle_en_cours(AGN_objet AGNobj_en_cours)
		{
			if (AGNobj_en_cours.Location != null)
			{
				AGN_location loc_en_cours = new AGN_location(AGNobj_en_cours.Location);

                this.lbl_coord_dalle_conv.Text = string.Format(Phrases[80], loc_en_cours.GetCentre_latitude().Decimal, loc_en_cours.GetCentre_longitude().Decimal);
			}
			else
			{
				this.lbl_coord_dalle_conv.Text = "";
			}
		}

		/// <summary>
		/// Builds the [FSEarthTiles] text for a 2Points area, with the first location as the
		/// north-west corner and the second as the south-east corner.
		/// </summary>
		private String createZone(AGN_location AGNobj1, AGN_location AGNobj2)
		{
			string str = "";

			string compasy_nom = "";
			string compasx_nom = "";

			// Compass letters map to the words the ini format uses; any other letter leaves the
			// word empty.
			if (AGNobj1.Latitude.Compas == "N") compasy_nom = "north";
			if (AGNobj1.Latitude.Compas == "S") compasy_nom = "south";
			if (AGNobj1.Longitude.Compas == "E") compasx_nom = "east";
			if (AGNobj1.Longitude.Compas == "W") compasx_nom = "west";


			// Seconds are rounded to two decimals with Math.Round's default midpoint-to-even rule,
			// and numbers are joined with the current culture's formatting.
			double v1_sec = Math.Round(AGNobj1.Latitude.Sec, 2);
			double u1_sec = Math.Round(AGNobj1.Longitude.Sec, 2);
			string compasy_nom2 = "";
			string compasx_nom2 = "";

			if (AGNobj2.Latitude.Compas == "N") compasy_nom2 = "north";
			if (AGNobj2.Latitude.Compas == "S") compasy_nom2 = "south";
			if (AGNobj2.Longitude.Compas == "E") compasx_nom2 = "east";
			if (AGNobj2.Longitude.Compas == "W") compasx_nom2 = "west";


			double v2_sec = Math.Round(AGNobj2.Latitude.Sec, 2);
			double u2_sec = Math.Round(AGNobj2.Longitude.Sec, 2);


			// Each line ends in "\r\n", and the block holds the section header plus the four
			// corner keys, all in degree, minute and second form.
			str += "#--- Partial FS Earth Tiles ini datas ---\r\n";
			str += "\r\n";
			str += "[FSEarthTiles]\r\n";
			str += "\r\n";
			str += "AreaDefinitionMode       = 2Points\r\n";
			str += "NorthWestCornerLatitude  = " + AGNobj1.Latitude.Deg + "deg " + AGNobj1.Latitude.Min + "min " + v1_sec + "sec " + compasy_nom + "\r\n";
			str += "NorthWestCornerLongitude = " + AGNobj1.Longitude.Deg + "deg " + AGNobj1.Longitude.Min + "min " + u1_sec + "sec " + compasx_nom + "\r\n";
			str += "SouthEastLatitude        = " + AGNobj2.Latitude.Deg + "deg " + AGNobj2.Latitude.Min + "min " + v2_sec + "sec " + compasy_nom2 + "\r\n";
			str += "SouthEastLongitude       = " + AGNobj2.Longitude.Deg + "deg " + AGNobj2.Longitude.Min + "min " + u2_sec + "sec " + compasx_nom2 + "\r\n";
			return str;
		}
		/// <summary>
		/// Builds the four ExcludeNW/ExcludeSE lines for exclusion number num from the upper-left
		/// and lower-right corners of the tile.
		/// </summary>
		private String createExclude(AGN_location AGNobj_depart, int num)
		{
			// A fresh location is made from the tile number string, and its corner getters then
			// supply the coordinates.
			AGN_location AGNobj = new AGN_location(AGNobj_depart.numDalletostring());
			string str = "";
			string compasy_nom = "";
			string compasx_nom = "";

			if (AGNobj.GetCoinSupGauche_latitude().Compas == "N") compasy_nom = "north";
			if (AGNobj.GetCoinSupGauche_latitude().Compas == "S") compasy_nom = "south";
			if (AGNobj.GetCoinSupGauche_longitude().Compas == "E") compasx_nom = "east";
			if (AGNobj.GetCoinSupGauche_longitude().Compas == "W") compasx_nom = "west";



			double v1_sec = Math.Round(AGNobj.GetCoinSupGauche_latitude().Sec, 2);
			double u1_sec = Math.Round(AGNobj.GetCoinSupGauche_longitude().Sec, 2);
			str += "ExcludeNWLat" + num + "            = " + AGNobj.GetCoinSupGauche_latitude().Deg + "deg " + AGNobj.GetCoinSupGauche_latitude().Min + "min " + v1_sec + "sec " + compasy_nom + "\r\n";
			str += "ExcludeNWLon" + num + "            = " + AGNobj.GetCoinSupGauche_longitude().Deg + "deg " + AGNobj.GetCoinSupGauche_longitude().Min + "min " + u1_sec + "sec " + compasx_nom + "\r\n";

			// The compass words are reused from the north-west corner, so a corner letter other
			// than N, S, E or W keeps the earlier word instead of clearing it.
			if (AGNobj.GetCoinInfDroit_latitude().Compas == "N") compasy_nom = "north";
			if (AGNobj.GetCoinInfDroit_latitude().Compas == "S") compasy_nom = "south";
			if (AGNobj.GetCoinInfDroit_longitude().Compas == "E") compasx_nom = "east";
			if (AGNobj.GetCoinInfDroit_longitude().Compas == "W") compasx_nom = "west";

			v1_sec = Math.Round(AGNobj.GetCoinInfDroit_latitude().Sec, 2);
			u1_sec = Math.Round(AGNobj.GetCoinInfDroit_longitude().Sec, 2);
			str += "ExcludeSELat" + num + "            = " + AGNobj.GetCoinInfDroit_latitude().Deg + "deg " + AGNobj.GetCoinInfDroit_latitude().Min + "min " + v1_sec + "sec " + compasy_nom + "\r\n";
			str += "ExcludeSELon" + num + "            = " + AGNobj.GetCoinInfDroit_longitude().Deg + "deg " + AGNobj.GetCoinInfDroit_longitude().Min + "min " + u1_sec + "sec " + compasx_nom + "\r\n";
			return str;
		}

		/// <summary>
		/// Joins the first 15 entries of the array into one string without separators, so the array
		/// must hold at least 15 values; {1,0,2,...} gives "102...".
		/// </summary>
		private String numDalletostring(int[] tab_num_dalle)
		{
			String nom = "";
			for (int i = 0; i < 15; i++)
			{

				nom = nom + tab_num_dalle[i];
			}
			return nom;

		}

		/// <summary>
		/// Turns each location into two placemarks named after its tile number: a polygon from its
		/// outline points, and a point at its centre.
		/// </summary>
		private List<Placemark>[] Get_ListPlacemark_from_AGNobject(List<AGN_location> list_AGNobj)
		{
			List<Placemark> listPlaceMark_1 = new List<Placemark>();
			List<Placemark> listPlaceMark_2 = new List<Placemark>();
			List<Placemark>[] listPlaceMark_array = new List<Placemark>[2];


			toolStripProgressBar1.Maximum = list_AGNobj.Count;
			toolStripProgressBar1.Value = 0;
			foreach (var unAGN in list_AGNobj)
			{
				toolStripProgressBar1.Value += 1;
				toolStripStatusLabel3.Text = "" + toolStripProgressBar1.Value + "/" + toolStripProgressBar1.Maximum;
                this.toolStripStatusLabel1.Text = string.Format(Phrases[6], unAGN.numDalletostring(), toolStripProgressBar1.Value, toolStripProgressBar1.Maximum);
				// The loop runs on the UI thread, so Refresh is what repaints the progress bar and
				// status text between tiles.
				this.Refresh();
				List<Kml_point> KmlPoint_list = new List<Kml_point>();

				List<Point_coordonnees> list_poly = new List<Point_coordonnees>();

				list_poly = unAGN.GetListPoints_poly();

				foreach (Point_coordonnees unpoly in list_poly)
				{
					// Kml_point takes longitude first, then latitude, with altitude fixed at 0.
					Kml_point monKmlpoint = new Kml_point(unpoly.Longitude.Decimal, unpoly.Latitude.Decimal, 0);
					KmlPoint_list.Add(monKmlpoint);
				}


				Kml_coordinates monKmlCoord = new Kml_coordinates(KmlPoint_list);
				List<Kml_coordinates> monListKmlCoord = new List<Kml_coordinates>();
				monListKmlCoord.Add(monKmlCoord);

				// Every placemark uses the "#msn_ylw-pushpin0" style map from Get_List_StyleMap.
				Placemark monPlacemark = new Placemark(unAGN.numDalletostring(), 1, "#msn_ylw-pushpin0", monListKmlCoord, 1, "Polygon");
				listPlaceMark_1.Add(monPlacemark);


				// The centre placemark gets the same name as the polygon, so both child folders
				// list tiles in the same order.
				Kml_point monKmlpoint2 = new Kml_point(unAGN.GetCentre_longitude().Decimal, unAGN.GetCentre_latitude().Decimal, 0);
				Placemark monPlacemark2 = new Placemark(unAGN.numDalletostring(), 1, "#msn_ylw-pushpin0", monKmlpoint2);
				listPlaceMark_2.Add(monPlacemark2);


			}
			// Slot 0 holds the polygons and slot 1 the centre points; callers depend on this
			// order.
			listPlaceMark_array[0] = listPlaceMark_1;
			listPlaceMark_array[1] = listPlaceMark_2;
			toolStripProgressBar1.Value = 0; toolStripStatusLabel1.Text = "";
			this.Refresh();
			return listPlaceMark_array;

		}

		/// <summary>
		/// Box counterpart of Get_ListPlacemark_from_AGNobject: nom_dalles is read by the same
		/// index as list_Box and needs at least as many entries.
		/// </summary>
		private List<Placemark>[] Get_ListPlacemark_from_AGN_AABBOXD(List<ELVIRIA_AABBoxD> list_Box, List<string> nom_dalles)
		{
			List<Placemark> listPlaceMark_1 = new List<Placemark>();
			List<Placemark> listPlaceMark_2 = new List<Placemark>();
			List<Placemark>[] listPlaceMark_array = new List<Placemark>[2];


			toolStripProgressBar1.Maximum = list_Box.Count;
			toolStripProgressBar1.Value = 0;
			for (int i = 0; i < list_Box.Count; i++)
			{
				toolStripProgressBar1.Value += 1;
				toolStripStatusLabel3.Text = "" + toolStripProgressBar1.Value + "/" + toolStripProgressBar1.Maximum;
				this.Refresh();
				List<Kml_point> KmlPoint_list = new List<Kml_point>();

				// The four corners A to D become the polygon ring in that order, with X passed as
				// longitude and Y as latitude.
				KmlPoint_list.Add(new Kml_point(list_Box[i].A.X, list_Box[i].A.Y, 0));
				KmlPoint_list.Add(new Kml_point(list_Box[i].B.X, list_Box[i].B.Y, 0));
				KmlPoint_list.Add(new Kml_point(list_Box[i].C.X, list_Box[i].C.Y, 0));
				KmlPoint_list.Add(new Kml_point(list_Box[i].D.X, list_Box[i].D.Y, 0));




				Kml_coordinates monKmlCoord = new Kml_coordinates(KmlPoint_list);
				List<Kml_coordinates> monListKmlCoord = new List<Kml_coordinates>();
				monListKmlCoord.Add(monKmlCoord);

				Placemark monPlacemark = new Placemark(nom_dalles[i], 1, "#msn_ylw-pushpin0", monListKmlCoord, 1, "Polygon");
				listPlaceMark_1.Add(monPlacemark);
				// SetCenter runs before Centre is read, so the centre placemark uses the box's
				// current corners.
				list_Box[i].SetCenter();

				Kml_point monKmlpoint2 = new Kml_point(list_Box[i].Centre.X, list_Box[i].Centre.Y, 0);
				Placemark monPlacemark2 = new Placemark(nom_dalles[i], 1, "#msn_ylw-pushpin0", monKmlpoint2);
				listPlaceMark_2.Add(monPlacemark2);


			}
			listPlaceMark_array[0] = listPlaceMark_1;
			listPlaceMark_array[1] = listPlaceMark_2;
			toolStripProgressBar1.Value = 0; toolStripStatusLabel1.Text = "";
			this.Refresh();
			return listPlaceMark_array;

		}
		/// <summary>
		/// Builds four styles whose ids the style maps refer to with a leading "#".
		/// </summary>
		private List<Style> Get_List_Style()
		{
			List<Style> list_style = new List<Style>();
			// -------- Creation outil pour styles ------ SEULEMENT 4 STYLES UTILISES POUR L'INSTANT-----
			Style unStyle = new Style("sn_ylw-pushpin1", 0.5f, 0.0f, "", "4c0000aa", "997fffff", "", 0, 2, "");
			list_style.Add(unStyle);
			unStyle = new Style("sn_ylw-pushpin2", 1f, 0.0f, "", "4c0000aa", "997fffff", "", 0, 2, "");
			list_style.Add(unStyle);
			unStyle = new Style("sn_ylw-pushpin3", 0.5f, 0.9f, "ff00aaff", "4c0000aa", "997fffff", "fffefefe", 0, 2, "");
			list_style.Add(unStyle);
			unStyle = new Style("sn_ylw-pushpin4", 0.5f, 0.9f, "ff00aaff", "4c0000aa", "997fffff", "fffefefe", 0, 2, "");
			list_style.Add(unStyle);

			return list_style;
		}

		/// <summary>
		/// Builds two style maps, each naming two of the styles from Get_List_Style.
		/// </summary>
		private List<StyleMap> Get_List_StyleMap()
		{
			List<StyleMap> list_unStyleMap = new List<StyleMap>();
			StyleMap unStyleMap = new StyleMap("msn_ylw-pushpin0", "#sn_ylw-pushpin1", "#sn_ylw-pushpin2");
			list_unStyleMap.Add(unStyleMap);
			unStyleMap = new StyleMap("msn_ylw-pushpin1", "#sn_ylw-pushpin3", "#sn_ylw-pushpin4");
			list_unStyleMap.Add(unStyleMap);

			return list_unStyleMap;
		}
		/// <summary>
		/// Builds one AGN_location per entry from its Nom_Court, keeping the input order.
		/// </summary>
		private List<AGN_location> Get_AGN_location_from_info_mono(List<AGN_info_mono> list_AGN_info_mono)
		{
			List<AGN_location> monlist = new List<AGN_location>();
			AGN_location monlistloc;
			foreach (AGN_info_mono unlist in list_AGN_info_mono)
			{
				monlistloc = new AGN_location(unlist.Nom_Court);
				monlist.Add(monlistloc);
			}
			return monlist;
		}

		/// <summary>
		/// Only entries whose index is checked in chkListB_Fichiers_Conv are kept, so the given
		/// list must follow that box's item order.
		/// </summary>
		private List<AGN_location> Get_AGN_location_from_info_mono_oldNew(List<AGN_info_mono> list_AGN_info_mono)
		{
			List<AGN_location> monlist = new List<AGN_location>();
			AGN_location monlistloc;
			foreach (int i in chkListB_Fichiers_Conv.CheckedIndices)
			{
				monlistloc = new AGN_location(list_AGN_info_mono[i].Nom_Court);
				monlist.Add(monlistloc);
			}
			return monlist;
		}
		/// <summary>
		/// For each checked folder, lists the "*.agn" files under
		/// appPath\nom_Dossier\&lt;folder&gt; and wraps each one in an AGN_info_mono.
		/// </summary>
		private List<AGN_info_by_Folder> Get_FileList_from_DirList_old(CheckedListBox chkListB_en_cours, string nom_Dossier)
		{
			List<AGN_info_by_Folder> monlist = new List<AGN_info_by_Folder>();
			AGN_info_by_Folder monlistloc;
			foreach (string nom_dossier_en_cours in chkListB_en_cours.CheckedItems)
			{
				monlistloc = new AGN_info_by_Folder();
				monlistloc.Nom_Dossier = nom_dossier_en_cours;

				List<AGN_info_mono> list_AGN_info_mono = new List<AGN_info_mono>();
				// listNomfichiers receives the full folder path and the file pattern.
				foreach (string str_path in listNomfichiers(appPath + @"\" + nom_Dossier + @"\" + nom_dossier_en_cours, "*.agn"))
				{
					AGN_info_mono monAGN = new AGN_info_mono(str_path, nom_Dossier, nom_dossier_en_cours);
					list_AGN_info_mono.Add(monAGN);
				}
				monlistloc.list_Agn_info = list_AGN_info_mono;
				monlist.Add(monlistloc);
			}
			return monlist;
		}

		/// <summary>
		/// Groups the checked files by checked folder: each folder gets the checked entries of
		/// List_AGN_info_mono whose Dossiers_uniq contains its name.
		/// </summary>
		private List<AGN_info_by_Folder> Get_FileList_from_checked(CheckedListBox chkListB_en_cours, string nom_Dossier)
		{
			List<AGN_info_by_Folder> monlist = new List<AGN_info_by_Folder>();


			foreach (String nom_dossier_en_cours in chkListB_en_cours.CheckedItems)
			{
				AGN_info_by_Folder monlistloc = new AGN_info_by_Folder();
				monlistloc.Nom_Dossier = nom_dossier_en_cours;

				List<AGN_info_mono> list_AGN_info_mono = new List<AGN_info_mono>();

				// Indices from chkListB_Fichiers_Conv are used directly on List_AGN_info_mono, so
				// both must stay in the same order.
				foreach (int i in chkListB_Fichiers_Conv.CheckedIndices)
				{
					// A file whose Dossiers_uniq matches several checked folders is added to each
					// of them.
					if (List_AGN_info_mono[i].Dossiers_uniq.IndexOf(nom_dossier_en_cours) != -1)
					{
						AGN_info_mono monAGN = List_AGN_info_mono[i];
						list_AGN_info_mono.Add(monAGN);
					}
				}

				monlistloc.list_Agn_info = list_AGN_info_mono;
				monlist.Add(monlistloc);
			}

			return monlist;
		}

		/// <summary>
		/// Exports the checked folders as one KML document, with one parent folder per source
		/// folder holding tile outlines and tile numbers.
		/// </summary>
		private void Create_KML_map()
		{
			List<Style> list_style = Get_List_Style();


			List<StyleMap> list_unStyleMap = Get_List_StyleMap();
			//--------------------------------------------------

			List<AGN_info_by_Folder> list_folder = new List<AGN_info_by_Folder>();

			list_folder = Get_FileList_from_checked(chkListB_Dossier_Conv, rep_dalle);

			//-----------------------------------------

			List<Folder_Parent> list_Folder_Parent = new List<Folder_Parent>();

			// The dialog runs before any tile work, so Cancel returns with nothing built or
			// written.
			SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
			SaveFileDialog1.Filter = "Fichiers kml (*.kml)|*.kml|All files (*.*)|*.*";
			SaveFileDialog1.FilterIndex = 1;
			SaveFileDialog1.RestoreDirectory = true;
			SaveFileDialog1.Title = "Sauvegarde Fichier Kml";
			string val_Path_Export_Kml = appPath + @"\work\" + @"Export_map.kml";
			// The default path under \work is always replaced by the chosen file name when the
			// dialog returns OK.
			if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
			{

				val_Path_Export_Kml = SaveFileDialog1.FileName;
			}
			else
				return;


			// Each source folder yields a parent folder with two child folders, built from slots 0
			// and 1 of the placemark array.
			foreach (AGN_info_by_Folder un_folder in list_folder)
			{

				List<Folder> list_child_floder = new List<Folder>();


				// ---------------- Creation Coordonnees------- 
				List<AGN_location> monLlocanagn = new List<AGN_location>();
				monLlocanagn = Get_AGN_location_from_info_mono(un_folder.list_Agn_info);


				List<Placemark>[] list_pm = Get_ListPlacemark_from_AGNobject(monLlocanagn);

				Folder monfolder = new Folder("Contour Dalles AGN", 0, 1, list_pm[0]);
				list_child_floder.Add(monfolder);
				Folder monfolder2 = new Folder("Numeros Dalles", 0, 1, list_pm[1]);
				list_child_floder.Add(monfolder2);
				Folder_Parent monFolder_Parent = new Folder_Parent(un_folder.Nom_Dossier, 1, 0, list_child_floder);
				list_Folder_Parent.Add(monFolder_Parent);
			}
			//---- creation objet document---


			Document monDoc = new Document("AGN MERGE TOOL", 1, list_style, list_unStyleMap, list_Folder_Parent);

			// WriteAllText replaces any existing file at the chosen path.
			string val_out = monDoc.toTxt();

			System.IO.File.WriteAllText(val_Path_Export_Kml, val_out);



			toolStripProgressBar1.Value = 0; toolStripStatusLabel1.Text = "";
			if (frm_status_open == true) frm_status.textBox_status.Text += Phrases[79];
			if (frm_status_open == true) frm_status.textBox_status.Text += "\r\n";
			this.Refresh();


		}

		/// <summary>
		/// Exports BGL boxes as one parent folder, "Grille BGL", holding box outlines and box
		/// names; list_noms_dalles is matched to list_box by index.
		/// </summary>
		private void Create_KML_map_from_BGL(List<ELVIRIA_AABBoxD> list_box, List<string> list_noms_dalles)
		{
			List<Style> list_style = Get_List_Style();


			List<StyleMap> list_unStyleMap = Get_List_StyleMap();
			//--------------------------------------------------

			List<Folder_Parent> list_Folder_Parent = new List<Folder_Parent>();

			SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
			SaveFileDialog1.Filter = "Fichiers kml (*.kml)|*.kml|All files (*.*)|*.*";
			SaveFileDialog1.FilterIndex = 1;
			SaveFileDialog1.RestoreDirectory = true;
			SaveFileDialog1.Title = "Sauvegarde Fichier Kml";
			string val_Path_Export_Kml = appPath + @"\work\" + @"Export_bgl_Grid.kml";
			if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
			{

				val_Path_Export_Kml = SaveFileDialog1.FileName;
			}
			else
				return;


			List<Folder> list_child_floder = new List<Folder>();

			// ---------------- Creation Coordonnees depuuis list_box ------- 

			List<Placemark>[] list_pm = Get_ListPlacemark_from_AGN_AABBOXD(list_box, list_noms_dalles);


			// Slot 0 of the placemark array holds the box polygons and slot 1 holds their centre
			// points.
			Folder monfolder = new Folder("Scenery BGL", 0, 1, list_pm[0]);
			list_child_floder.Add(monfolder);
			Folder monfolder2 = new Folder("Noms BGL", 0, 1, list_pm[1]);
			list_child_floder.Add(monfolder2);
			Folder_Parent monFolder_Parent = new Folder_Parent("Grille BGL", 1, 0, list_child_floder);
			list_Folder_Parent.Add(monFolder_Parent);


			//---- creation objet document---


			Document monDoc = new Document("AGN MERGE TOOL GRID", 1, list_style, list_unStyleMap, list_Folder_Parent);

			string val_out = monDoc.toTxt();

			System.IO.File.WriteAllText(val_Path_Export_Kml, val_out);



			toolStripProgressBar1.Value = 0; toolStripStatusLabel1.Text = "";

			if (frm_status_open == true) frm_status.textBox_status.Text += Phrases[79];
			if (frm_status_open == true) frm_status.textBox_status.Text += "\r\n";
			this.Refresh();


		}

		/// <summary>
		/// Shows the export form modally, and builds the map only if it sets message_out to 0.
		/// </summary>
		private void btn_export_kml_map_Click(object sender, EventArgs e)
		{
			toolStripStatusLabel1.Text = Phrases[7];
			frm_export.ShowDialog();
			// Any other value of message_out skips the export, and the status text is cleared
			// either way.
			if (frm_export.message_out == 0)
				Create_KML_map();
			toolStripStatusLabel1.Text = "";
		}

		/// <summary>
		/// A right click opens the \work folder, where the default export file names point.
		/// </summary>
		private void btn_export_kml_map_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				Process.Start(appPath + @"\work");
			}
		}
	}
}
