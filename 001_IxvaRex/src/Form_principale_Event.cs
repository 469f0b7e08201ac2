/*
 * Keeps the application's settings in DefaultParametres, a structure of five sections (General,
 * Setup, GUID, FS9 Setup, Tree Setup), and moves them between that structure, this form's fields
 * and the controls of frm_pref, frm_Groupe01, frm_Groupe02 and frm_fs9. CreateParameters builds
 * the sections from current values, ApplyParameters copies stored strings back into controls and
 * fields, and MAJParameters and MAJFS9Params write the current state back, with the FS9 section
 * handled on its own. Every access is by position, so the order of sections, parameters and values
 * must match across these four methods. The rest wires frm_fs9's events, keeps a snapshot of the
 * FS9 values for reset, and turns slider positions into fractions.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Xml.XPath;
using System.Drawing.Imaging;

namespace IxvaRex
{    
	public partial class Form_principale : System.Windows.Forms.Form
	{
		/// <summary>
		/// Appends five sections in the order General, Setup, GUID, FS9 Setup, Tree Setup.
		/// ApplyParameters and the MAJ methods read them back as Sections[0] to Sections[4], so
		/// inserting or reordering a section or parameter here shifts every index used there.
		/// Values come from the current fields and controls, so frm_pref, frm_Groupe01 and
		/// frm_Groupe02 must already exist when this runs.
		/// </summary>
		private void CreateParameters()
		{
			// Section 0 holds the three folder strings in one parameter as Values 0 to 2, and the
			// autogen XML path as parameter 1.
			Zenreza.File.Section section1 = new Zenreza.File.Section("General");
			section1.Parametres.Add(new Zenreza.File.Parametre("Folder_Name",new string[]{rep_dalle,rep_merge,rep_convert}));
			section1.Parametres.Add(new Zenreza.File.Parametre("XmlFolder_path",new string[]{AutogenFolderPath}));			
			DefaultParametres.Sections.Add(section1);
			
			// Section 1 holds nine parameters, indexed 0 to 8 in the order they are added below.
			// Check boxes and radio buttons are stored as the text from bool.ToString(), which is
			// "True" or "False".
			Zenreza.File.Section section2 = new Zenreza.File.Section("Setup");
			section2.Parametres.Add(new Zenreza.File.Parametre("BuildingHeight",new string[]{frm_pref.txtB_buildH_1.Text,frm_pref.txtB_buildH_2.Text,frm_pref.txtB_buildH_3.Text,frm_pref.txtB_buildH_4.Text}));
			section2.Parametres.Add(new Zenreza.File.Parametre("Texture",new string[]{frm_pref.txtB_GenericBuildTexture.Text,frm_pref.txtB_RowHouseTexture.Text}));
			section2.Parametres.Add(new Zenreza.File.Parametre("WorkResolution",new string[]{frm_pref.txtB_resolution.Text}));
			// Thirteen flags, Values[0] to Values[12]. ApplyParameters reads the last two only
			// when the stored list is long enough, and MAJParameters pads the list to thirteen
			// before writing.
			section2.Parametres.Add(new Zenreza.File.Parametre("CheckBoxes",new string[]{frm_pref.chkB_buildheight_manuel.Checked.ToString(),frm_pref.chkB_fond_tga.Checked.ToString(),
				frm_pref.chkB_GenBuildTexture_manuel.Checked.ToString(),frm_pref.chkB_GUID_Auto_Veget.Checked.ToString(),frm_pref.chkB_GUID_Rempl.Checked.ToString(),
				frm_pref.chkB_optimise_Building.Checked.ToString(),frm_pref.chkB_optimise_doublons.Checked.ToString(),frm_pref.chkB_optimise_Masque.Checked.ToString(),
				frm_pref.chkB_optimise_Veget.Checked.ToString(),frm_pref.chkB_RowHouseTexture_manuel.Checked.ToString(),frm_pref.chkB_superpos_VegetOnBuilding.Checked.ToString(),
				frm_pref.chkB_preview.Checked.ToString(),frm_pref.chkB_Replace_Veget.Checked.ToString()}));		
			// Mixes two radio buttons of frm_pref with rdB_rassembler of this form. Only the
			// position of each flag ties it to its control on reload.
			section2.Parametres.Add(new Zenreza.File.Parametre("Radiobutton",new string[]{
				frm_pref.rdB_optimise_Building_big.Checked.ToString(),frm_pref.rdB_out_FS9.Checked.ToString(),
				rdB_rassembler.Checked.ToString()}));
			// Parameter 5 repeats the resolution text already stored at index 2. ApplyParameters
			// assigns txtB_resolution from both, and the later one, index 5, is what the text box
			// ends with.
			section2.Parametres.Add(new Zenreza.File.Parametre("WorkResolution",new string[]{frm_pref.txtB_resolution.Text}));
			// Slider positions are stored as integer text, and ApplyParameters reads them back
			// with int.Parse.
			section2.Parametres.Add(new Zenreza.File.Parametre("TrackBars",new string[]{frm_pref.trkB_Building.Value.ToString(),frm_pref.trkB_vegetation.Value.ToString()}));
			// Groups 1 and 2 list the same six check box names in the same order, so Values index
			// k means the same option in both.
			section2.Parametres.Add(new Zenreza.File.Parametre("Group1",new string[]{
				frm_Groupe01.chkB_inclure_GenBuilding.Checked.ToString(),
				frm_Groupe01.chkB_inclure_objects.Checked.ToString(),
				frm_Groupe01.chkB_inclure_PolyBuilding.Checked.ToString(),
				frm_Groupe01.chkB_inclure_Polyvegetation.Checked.ToString(),
				frm_Groupe01.chkB_inclure_RectVegetation.Checked.ToString(),
				frm_Groupe01.chkB_inclure_RowHouse.Checked.ToString()}));					
			section2.Parametres.Add(new Zenreza.File.Parametre("Group2",new string[]{
				frm_Groupe02.chkB_inclure_GenBuilding.Checked.ToString(),
				frm_Groupe02.chkB_inclure_objects.Checked.ToString(),
				frm_Groupe02.chkB_inclure_PolyBuilding.Checked.ToString(),
				frm_Groupe02.chkB_inclure_Polyvegetation.Checked.ToString(),
				frm_Groupe02.chkB_inclure_RectVegetation.Checked.ToString(),
				frm_Groupe02.chkB_inclure_RowHouse.Checked.ToString()}));							
			DefaultParametres.Sections.Add(section2);
			
			// Section 2 stores, for each of four object kinds, a name in Values[0] and its GUID
			// text in Values[1].
			Zenreza.File.Section section3 = new Zenreza.File.Section("GUID");
			section3.Parametres.Add(new Zenreza.File.Parametre("GenericBuilding",new string[]{txtB_Guid_GenericBuilding_Nom_Defaut.Text,txtB_Guid_GenericBuilding_guid_Defaut.Text}));
			section3.Parametres.Add(new Zenreza.File.Parametre("PolyBuilding",new string[]{txtB_Guid_PolyBuilding_Nom_Defaut.Text,txtB_Guid_PolyBuilding_guid_Defaut.Text}));
			section3.Parametres.Add(new Zenreza.File.Parametre("PolyVeget",new string[]{txtB_Guid_PolyVeget_Nom_Defaut.Text,txtB_Guid_PolyVeget_guid_Defaut.Text}));
			section3.Parametres.Add(new Zenreza.File.Parametre("RectangularVeget",new string[]{txtB_Guid_RectVeget_Nom_Defaut.Text,txtB_Guid_RectVeget_guid_Defaut.Text}));
			
			DefaultParametres.Sections.Add(section3);
			
			// Section 3 is the only section MAJFS9Params writes. Each class stores its type index,
			// minimum and maximum, and Density stores prcent_class1 first, then overall.
			Zenreza.File.Section section4 = new Zenreza.File.Section("FS9 Setup");
			section4.Parametres.Add(new Zenreza.File.Parametre("Class01",new string[]{class01_type.ToString(),class01_min.ToString(),class01_max.ToString()}));
			section4.Parametres.Add(new Zenreza.File.Parametre("Class02",new string[]{class02_type.ToString(),class02_min.ToString(),class02_max.ToString()}));
			section4.Parametres.Add(new Zenreza.File.Parametre("Density",new string[]{prcent_class1.ToString(),overall.ToString()}));
			
			DefaultParametres.Sections.Add(section4);
			
			// Section 4 has two parameters, each holding one value.
			Zenreza.File.Section section5 = new Zenreza.File.Section("Tree Setup");
			section5.Parametres.Add(new Zenreza.File.Parametre("Tree_width",new string[]{tree_width.ToString()}));
			section5.Parametres.Add(new Zenreza.File.Parametre("Density",new string[]{density.ToString()}));
			DefaultParametres.Sections.Add(section5);
		}
		
		/// <summary>
		/// Copies DefaultParametres into controls and fields by fixed position, the reverse of
		/// CreateParameters. Only the two check box entries at index 11 and 12 have a length check.
		/// Any stored list shorter than CreateParameters produces makes an index run past its end,
		/// and controls assigned before that point keep their new values.
		/// </summary>
		private void ApplyParameters()
		{
			//Section Folder
			this.rep_dalle=DefaultParametres.Sections[0].Parametres[0].Values[0];
			this.rep_merge=DefaultParametres.Sections[0].Parametres[0].Values[1];
			this.rep_convert=DefaultParametres.Sections[0].Parametres[0].Values[2];
			this.AutogenFolderPath=DefaultParametres.Sections[0].Parametres[1].Values[0];
			
			//Section preferences
			
			frm_pref.txtB_buildH_1.Text=DefaultParametres.Sections[1].Parametres[0].Values[0];
			frm_pref.txtB_buildH_2.Text=DefaultParametres.Sections[1].Parametres[0].Values[1];
			frm_pref.txtB_buildH_3.Text=DefaultParametres.Sections[1].Parametres[0].Values[2];
			frm_pref.txtB_buildH_4.Text=DefaultParametres.Sections[1].Parametres[0].Values[3];
			
			frm_pref.txtB_GenericBuildTexture.Text=DefaultParametres.Sections[1].Parametres[1].Values[0];
			frm_pref.txtB_RowHouseTexture.Text=DefaultParametres.Sections[1].Parametres[1].Values[1];
			
			frm_pref.txtB_resolution.Text=DefaultParametres.Sections[1].Parametres[2].Values[0];
			
			// A flag counts as set when its text contains "True" anywhere. The search is
			// case-sensitive, so "False" or "true" both leave the box unchecked.
			if(DefaultParametres.Sections[1].Parametres[3].Values[0].IndexOf("True")!=-1)
			{
				frm_pref.chkB_buildheight_manuel.Checked=true;
			}
			else {
				frm_pref.chkB_buildheight_manuel.Checked=false;
			}
			
			if(DefaultParametres.Sections[1].Parametres[3].Values[1].IndexOf("True")!=-1)
			{
				frm_pref.chkB_fond_tga.Checked=true;
			}
			else {
				frm_pref.chkB_fond_tga.Checked=false;
			}
			
			if(DefaultParametres.Sections[1].Parametres[3].Values[2].IndexOf("True")!=-1)
			{
				frm_pref.chkB_GenBuildTexture_manuel.Checked=true;
			}
			else {
				frm_pref.chkB_GenBuildTexture_manuel.Checked=false;
			}
			
			if(DefaultParametres.Sections[1].Parametres[3].Values[3].IndexOf("True")!=-1)
			{
				frm_pref.chkB_GUID_Auto_Veget.Checked=true;
			}
			else {
				frm_pref.chkB_GUID_Auto_Veget.Checked=false;
			}
			
			if(DefaultParametres.Sections[1].Parametres[3].Values[4].IndexOf("True")!=-1)
			{
				frm_pref.chkB_GUID_Rempl.Checked=true;
			}
			else {
				frm_pref.chkB_GUID_Rempl.Checked=false;
			}
			
			if(DefaultParametres.Sections[1].Parametres[3].Values[5].IndexOf("True")!=-1)
			{
				frm_pref.chkB_optimise_Building.Checked=true;
			}
			else {
				frm_pref.chkB_optimise_Building.Checked=false;
			}
			
			if(DefaultParametres.Sections[1].Parametres[3].Values[6].IndexOf("True")!=-1)
			{
				frm_pref.chkB_optimise_doublons.Checked=true;
			}
			else {
				frm_pref.chkB_optimise_doublons.Checked=false;
			}
			
			if(DefaultParametres.Sections[1].Parametres[3].Values[7].IndexOf("True")!=-1)
			{
				frm_pref.chkB_optimise_Masque.Checked=true;
			}
			else {
				frm_pref.chkB_optimise_Masque.Checked=false;
			}
			
			if(DefaultParametres.Sections[1].Parametres[3].Values[8].IndexOf("True")!=-1)
			{
				frm_pref.chkB_optimise_Veget.Checked=true;
			}
			else {
				frm_pref.chkB_optimise_Veget.Checked=false;
			}
			
			if(DefaultParametres.Sections[1].Parametres[3].Values[9].IndexOf("True")!=-1)
			{
				frm_pref.chkB_RowHouseTexture_manuel.Checked=true;
			}
			else {
				frm_pref.chkB_RowHouseTexture_manuel.Checked=false;
			}
			
			if(DefaultParametres.Sections[1].Parametres[3].Values[10].IndexOf("True")!=-1)
			{
				frm_pref.chkB_superpos_VegetOnBuilding.Checked=true;
			}
			else {
				frm_pref.chkB_superpos_VegetOnBuilding.Checked=false;
			}
			
			// Values[11] and Values[12] are read only when they exist. For a list of eleven
			// entries, Count>11 is false, so the box is cleared and the index is never read.
			if(DefaultParametres.Sections[1].Parametres[3].Values.Count>11 && DefaultParametres.Sections[1].Parametres[3].Values[11].IndexOf("True")!=-1)
			{
				frm_pref.chkB_preview.Checked=true;
			}
			else 
			{
				frm_pref.chkB_preview.Checked=false;
			}
			
			if(DefaultParametres.Sections[1].Parametres[3].Values.Count>12 && DefaultParametres.Sections[1].Parametres[3].Values[12].IndexOf("True")!=-1)
			{
				frm_pref.chkB_Replace_Veget.Checked=true;
			}
			else {
				frm_pref.chkB_Replace_Veget.Checked=false;
			}
			
			
			if(DefaultParametres.Sections[1].Parametres[4].Values[0].IndexOf("True")!=-1)
			{
				frm_pref.rdB_optimise_Building_big.Checked=true;
			}
			else {
				frm_pref.rdB_optimise_Building_big.Checked=false;
			}
			
			if(DefaultParametres.Sections[1].Parametres[4].Values[1].IndexOf("True")!=-1)
			{
				frm_pref.rdB_out_FS9.Checked=true;
			}
			else
			{
				frm_pref.rdB_out_FS9.Checked=false;
			}
			
			// rdB_rassembler belongs to this form, unlike the two radio buttons above, which
			// belong to frm_pref.
			if(DefaultParametres.Sections[1].Parametres[4].Values[2].IndexOf("True")!=-1)
			{
				this.rdB_rassembler.Checked=true;
			}
			else
			{
				this.rdB_rassembler.Checked=false;
			}
			
			// Overwrites the resolution set from parameter 2 with the text of parameter 5. Both
			// are written from the same text box, so they normally agree.
			frm_pref.txtB_resolution.Text=DefaultParametres.Sections[1].Parametres[5].Values[0];
			
			// int.Parse throws on text that is not an integer, and assigning TrackBar.Value
			// outside its Minimum to Maximum range also throws. There is no fallback here, unlike
			// the TryParse calls for the FS9 and tree values below.
			frm_pref.trkB_Building.Value=int.Parse(DefaultParametres.Sections[1].Parametres[6].Values[0]);
			frm_pref.trkB_vegetation.Value=int.Parse(DefaultParametres.Sections[1].Parametres[6].Values[1]);
			
			// Group 1 maps Values 0 to 5 to the same six check boxes, in the same order, as Group
			// 2 does below.
			if(DefaultParametres.Sections[1].Parametres[7].Values[0].IndexOf("True")!=-1)
			{
				frm_Groupe01.chkB_inclure_GenBuilding.Checked=true;
			}
			else {
				frm_Groupe01.chkB_inclure_GenBuilding.Checked=false;
			}

			if(DefaultParametres.Sections[1].Parametres[7].Values[1].IndexOf("True")!=-1)
			{
				frm_Groupe01.chkB_inclure_objects.Checked=true;
			}
			else {
				frm_Groupe01.chkB_inclure_objects.Checked=false;
			}

			if(DefaultParametres.Sections[1].Parametres[7].Values[2].IndexOf("True")!=-1)
			{
				frm_Groupe01.chkB_inclure_PolyBuilding.Checked=true;
			}
			else {
				frm_Groupe01.chkB_inclure_PolyBuilding.Checked=false;
			}

			if(DefaultParametres.Sections[1].Parametres[7].Values[3].IndexOf("True")!=-1)
			{
				frm_Groupe01.chkB_inclure_Polyvegetation.Checked=true;
			}
			else {
				frm_Groupe01.chkB_inclure_Polyvegetation.Checked=false;
			}

			if(DefaultParametres.Sections[1].Parametres[7].Values[4].IndexOf("True")!=-1)
			{
				frm_Groupe01.chkB_inclure_RectVegetation.Checked=true;
			}
			else {
				frm_Groupe01.chkB_inclure_RectVegetation.Checked=false;
			}

			if(DefaultParametres.Sections[1].Parametres[7].Values[5].IndexOf("True")!=-1)
			{
				frm_Groupe01.chkB_inclure_RowHouse.Checked=true;
			}
			else {
				frm_Groupe01.chkB_inclure_RowHouse.Checked=false;
			}

			if(DefaultParametres.Sections[1].Parametres[8].Values[0].IndexOf("True")!=-1)
			{
				frm_Groupe02.chkB_inclure_GenBuilding.Checked=true;
			}
			else {
				frm_Groupe02.chkB_inclure_GenBuilding.Checked=false;
			}

			if(DefaultParametres.Sections[1].Parametres[8].Values[1].IndexOf("True")!=-1)
			{
				frm_Groupe02.chkB_inclure_objects.Checked=true;
			}
			else {
				frm_Groupe02.chkB_inclure_objects.Checked=false;
			}

			if(DefaultParametres.Sections[1].Parametres[8].Values[2].IndexOf("True")!=-1)
			{
				frm_Groupe02.chkB_inclure_PolyBuilding.Checked=true;
			}
			else {
				frm_Groupe02.chkB_inclure_PolyBuilding.Checked=false;
			}

			if(DefaultParametres.Sections[1].Parametres[8].Values[3].IndexOf("True")!=-1)
			{
				frm_Groupe02.chkB_inclure_Polyvegetation.Checked=true;
			}
			else {
				frm_Groupe02.chkB_inclure_Polyvegetation.Checked=false;
			}

			if(DefaultParametres.Sections[1].Parametres[8].Values[4].IndexOf("True")!=-1)
			{
				frm_Groupe02.chkB_inclure_RectVegetation.Checked=true;
			}
			else {
				frm_Groupe02.chkB_inclure_RectVegetation.Checked=false;
			}

			if(DefaultParametres.Sections[1].Parametres[8].Values[5].IndexOf("True")!=-1)
			{
				frm_Groupe02.chkB_inclure_RowHouse.Checked=true;
			}
			else {
				frm_Groupe02.chkB_inclure_RowHouse.Checked=false;
			}

			// For each of the four kinds, in CreateParameters order, the name box takes Values[0]
			// and the GUID box takes Values[1].
			txtB_Guid_GenericBuilding_Nom_Defaut.Text=DefaultParametres.Sections[2].Parametres[0].Values[0];
			txtB_Guid_GenericBuilding_guid_Defaut.Text=DefaultParametres.Sections[2].Parametres[0].Values[1];
			
			txtB_Guid_PolyBuilding_Nom_Defaut.Text=DefaultParametres.Sections[2].Parametres[1].Values[0];
			txtB_Guid_PolyBuilding_guid_Defaut.Text=DefaultParametres.Sections[2].Parametres[1].Values[1];
			
			txtB_Guid_PolyVeget_Nom_Defaut.Text=DefaultParametres.Sections[2].Parametres[2].Values[0];
			txtB_Guid_PolyVeget_guid_Defaut.Text=DefaultParametres.Sections[2].Parametres[2].Values[1];
			
			txtB_Guid_RectVeget_Nom_Defaut.Text=DefaultParametres.Sections[2].Parametres[3].Values[0];
			txtB_Guid_RectVeget_guid_Defaut.Text=DefaultParametres.Sections[2].Parametres[3].Values[1];
			
			// TryParse puts 0 in the field when the text does not parse, so a damaged FS9 entry
			// becomes type index 0 or a fraction of 0 instead of stopping the load. Parsing uses
			// the current culture, which is the same one ToString uses when MAJFS9Params writes
			// the values.
			int.TryParse(DefaultParametres.Sections[3].Parametres[0].Values[0],out class01_type);
			double.TryParse(DefaultParametres.Sections[3].Parametres[0].Values[1],out class01_min);
			double.TryParse(DefaultParametres.Sections[3].Parametres[0].Values[2],out class01_max);			
			
			int.TryParse(DefaultParametres.Sections[3].Parametres[1].Values[0],out class02_type);
			double.TryParse(DefaultParametres.Sections[3].Parametres[1].Values[1],out class02_min);
			double.TryParse(DefaultParametres.Sections[3].Parametres[1].Values[2],out class02_max);
			
			// Values[0] of the Density parameter is the class-1 share and Values[1] is the overall
			// density, matching CreateParameters.
			float.TryParse(DefaultParametres.Sections[3].Parametres[2].Values[0],out prcent_class1);
			float.TryParse(DefaultParametres.Sections[3].Parametres[2].Values[1],out overall);	
			
			//Section Info Arbres
			float.TryParse(DefaultParametres.Sections[4].Parametres[0].Values[0],out tree_width);
			// Tree values follow the same TryParse rule and fall back to 0 on text that does not
			// parse.
			float.TryParse(DefaultParametres.Sections[4].Parametres[1].Values[0],out density);	
		}
		
		/// <summary>
		/// Writes current fields and controls back into sections 0, 1, 2 and 4 at the positions
		/// CreateParameters set. Section 3 is left to MAJFS9Params, so FS9 values change only when
		/// that method runs. Nothing is saved to disk here.
		/// </summary>
		private void MAJParameters()
		{
			//Section Folder
			DefaultParametres.Sections[0].Parametres[0].Values[0]=rep_dalle;
			DefaultParametres.Sections[0].Parametres[0].Values[1]=rep_merge;
			DefaultParametres.Sections[0].Parametres[0].Values[2]=rep_convert;
			DefaultParametres.Sections[0].Parametres[1].Values[0]=AutogenFolderPath;
			
			//Section preferences
			DefaultParametres.Sections[1].Parametres[0].Values[0]=frm_pref.txtB_buildH_1.Text;
			DefaultParametres.Sections[1].Parametres[0].Values[1]=frm_pref.txtB_buildH_2.Text;
			DefaultParametres.Sections[1].Parametres[0].Values[2]=frm_pref.txtB_buildH_3.Text;
			DefaultParametres.Sections[1].Parametres[0].Values[3]=frm_pref.txtB_buildH_4.Text;
			
			DefaultParametres.Sections[1].Parametres[1].Values[0]=frm_pref.txtB_GenericBuildTexture.Text;
			DefaultParametres.Sections[1].Parametres[1].Values[1]=frm_pref.txtB_RowHouseTexture.Text;
			
			DefaultParametres.Sections[1].Parametres[2].Values[0]=frm_pref.txtB_resolution.Text;
			
			DefaultParametres.Sections[1].Parametres[3].Values[0]=frm_pref.chkB_buildheight_manuel.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[3].Values[1]=frm_pref.chkB_fond_tga.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[3].Values[2]=frm_pref.chkB_GenBuildTexture_manuel.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[3].Values[3]=frm_pref.chkB_GUID_Auto_Veget.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[3].Values[4]=frm_pref.chkB_GUID_Rempl.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[3].Values[5]=frm_pref.chkB_optimise_Building.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[3].Values[6]=frm_pref.chkB_optimise_doublons.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[3].Values[7]=frm_pref.chkB_optimise_Masque.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[3].Values[8]=frm_pref.chkB_optimise_Veget.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[3].Values[9]=frm_pref.chkB_RowHouseTexture_manuel.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[3].Values[10]=frm_pref.chkB_superpos_VegetOnBuilding.Checked.ToString();
			// Pads the check box list with "False" up to thirteen entries, so Values[11] and
			// Values[12] exist before they are assigned. A list loaded with eleven entries gains
			// two; a list already at thirteen is left alone.
			while(DefaultParametres.Sections[1].Parametres[3].Values.Count<13)
			{
				DefaultParametres.Sections[1].Parametres[3].Values.Add(false.ToString());
			}
			DefaultParametres.Sections[1].Parametres[3].Values[11]=frm_pref.chkB_preview.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[3].Values[12]=frm_pref.chkB_Replace_Veget.Checked.ToString();
							
			DefaultParametres.Sections[1].Parametres[4].Values[0]=frm_pref.rdB_optimise_Building_big.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[4].Values[1]=frm_pref.rdB_out_FS9.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[4].Values[2]=rdB_rassembler.Checked.ToString();
			
			// Index 5 gets the same resolution text as index 2, so the two copies stay equal.
			DefaultParametres.Sections[1].Parametres[5].Values[0]=frm_pref.txtB_resolution.Text;
			
			DefaultParametres.Sections[1].Parametres[6].Values[0]=frm_pref.trkB_Building.Value.ToString();
			DefaultParametres.Sections[1].Parametres[6].Values[1]=frm_pref.trkB_vegetation.Value.ToString();
			
			DefaultParametres.Sections[1].Parametres[7].Values[0]=frm_Groupe01.chkB_inclure_GenBuilding.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[7].Values[1]=frm_Groupe01.chkB_inclure_objects.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[7].Values[2]=frm_Groupe01.chkB_inclure_PolyBuilding.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[7].Values[3]=frm_Groupe01.chkB_inclure_Polyvegetation.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[7].Values[4]=frm_Groupe01.chkB_inclure_RectVegetation.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[7].Values[5]=frm_Groupe01.chkB_inclure_RowHouse.Checked.ToString();
			
			DefaultParametres.Sections[1].Parametres[8].Values[0]=frm_Groupe02.chkB_inclure_GenBuilding.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[8].Values[1]=frm_Groupe02.chkB_inclure_objects.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[8].Values[2]=frm_Groupe02.chkB_inclure_PolyBuilding.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[8].Values[3]=frm_Groupe02.chkB_inclure_Polyvegetation.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[8].Values[4]=frm_Groupe02.chkB_inclure_RectVegetation.Checked.ToString();
			DefaultParametres.Sections[1].Parametres[8].Values[5]=frm_Groupe02.chkB_inclure_RowHouse.Checked.ToString();

			//Section GUID
			DefaultParametres.Sections[2].Parametres[0].Values[0]=txtB_Guid_GenericBuilding_Nom_Defaut.Text;
			DefaultParametres.Sections[2].Parametres[0].Values[1]=txtB_Guid_GenericBuilding_guid_Defaut.Text;
			
			DefaultParametres.Sections[2].Parametres[1].Values[0]=txtB_Guid_PolyBuilding_Nom_Defaut.Text;
			DefaultParametres.Sections[2].Parametres[1].Values[1]=txtB_Guid_PolyBuilding_guid_Defaut.Text;
			
			DefaultParametres.Sections[2].Parametres[2].Values[0]=txtB_Guid_PolyVeget_Nom_Defaut.Text;
			DefaultParametres.Sections[2].Parametres[2].Values[1]=txtB_Guid_PolyVeget_guid_Defaut.Text;
			
			DefaultParametres.Sections[2].Parametres[3].Values[0]=txtB_Guid_RectVeget_Nom_Defaut.Text;
			DefaultParametres.Sections[2].Parametres[3].Values[1]=txtB_Guid_RectVeget_guid_Defaut.Text;
			
			//Section Info Arbres
			DefaultParametres.Sections[4].Parametres[0].Values[0]=tree_width.ToString();
			DefaultParametres.Sections[4].Parametres[1].Values[0]=density.ToString();
		}
		
		/// <summary>
		/// Writes only section 3 from the FS9 fields, so the FS9 window can update its part of
		/// DefaultParametres without touching the sections MAJParameters handles. Class minimum and
		/// maximum are written as fractions, for example 0.6 for a slider at 60.
		/// </summary>
		private void MAJFS9Params()
		{
			//Section FS9
			DefaultParametres.Sections[3].Parametres[0].Values[0]=class01_type.ToString();
			DefaultParametres.Sections[3].Parametres[0].Values[1]=class01_min.ToString();
			DefaultParametres.Sections[3].Parametres[0].Values[2]=class01_max.ToString();
			
			DefaultParametres.Sections[3].Parametres[1].Values[0]=class02_type.ToString();
			DefaultParametres.Sections[3].Parametres[1].Values[1]=class02_min.ToString();
			DefaultParametres.Sections[3].Parametres[1].Values[2]=class02_max.ToString();
			
			DefaultParametres.Sections[3].Parametres[2].Values[0]=prcent_class1.ToString();
			DefaultParametres.Sections[3].Parametres[2].Values[1]=overall.ToString();	

		}
		
		//Method aims to create events for the Form_FS9
		private void InitEvenementFS9()
		{
			// Both combo boxes share one handler, which reads both selections on every change.
			frm_fs9.cmB_vegclass1.SelectedIndexChanged += new System.EventHandler(this.cmB_vegclass_SelectedIndexChanged);
			frm_fs9.cmB_vegclass2.SelectedIndexChanged += new System.EventHandler(this.cmB_vegclass_SelectedIndexChanged);
			// Every slider raises trkB_Scroll while it moves and trkB_MouseUp when the mouse is
			// released, and the fields are recomputed in trkB_MouseUp. Form_FS9's designer also
			// attaches its own Scroll handlers to trkB_class01_max and trkB_class02_max, so both
			// sets of handlers run for those two sliders.
			frm_fs9.trkB_class01_min.Scroll += new System.EventHandler(this.trkB_Scroll);
			frm_fs9.trkB_class01_max.Scroll += new System.EventHandler(this.trkB_Scroll);
			frm_fs9.trkB_class02_min.Scroll += new System.EventHandler(this.trkB_Scroll);
			frm_fs9.trkB_class02_max.Scroll += new System.EventHandler(this.trkB_Scroll);
			frm_fs9.trkB_overall.Scroll += new System.EventHandler(this.trkB_Scroll);
			frm_fs9.trkB_relative.Scroll += new System.EventHandler(this.trkB_Scroll);
			frm_fs9.trkB_class01_min.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkB_MouseUp);
			frm_fs9.trkB_class01_max.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkB_MouseUp);
			frm_fs9.trkB_class02_min.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkB_MouseUp);
			frm_fs9.trkB_class02_max.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkB_MouseUp);
			frm_fs9.trkB_overall.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkB_MouseUp);
			frm_fs9.trkB_relative.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkB_MouseUp);
			// The FS9 window is hidden rather than destroyed when the user closes it, so frm_fs9
			// can be shown again with its controls as they were.
			frm_fs9.FormClosing += new FormClosingEventHandler(this.frm_fs9_FormClosing);
			// Form_FS9's designer already attaches its own Click handlers to btn_save_fs9 and
			// btn_default. The handlers of this form are added alongside them, and each click runs
			// both.
			frm_fs9.btn_save_fs9.Click += new System.EventHandler(this.btn_save_fs9_Click);
			frm_fs9.btn_default.Click += new System.EventHandler(this.btn_default_Click);
		}
		
		/// <summary>
		/// Only section 3 is refreshed from the fields before Save is called on DefaultParametres.
		/// The other sections are saved with whatever they last held in memory.
		/// </summary>
		private void btn_save_fs9_Click(object sender, EventArgs e)
		{
			MAJFS9Params();
			DefaultParametres.Save();
		}
		
		
		/// <summary>
		/// Copies the current FS9 fields into the default_* fields that btn_default_Click restores.
		/// The snapshot is whatever these fields hold at call time, so calling this after
		/// ApplyParameters captures the loaded values.
		/// </summary>
		private void InitDefaultParam()
		{
			default_class01_type=class01_type;
			default_class01_min=class01_min;
			default_class01_max=class01_max;
			
			default_class02_type=class02_type;
			default_class02_min=class02_min;
			default_class02_max=class02_max;
			
			default_overall=overall;
			default_prcent_class1=prcent_class1;
		}
			
		/// <summary>
		/// Restores the snapshot taken by InitDefaultParam and writes it into section 3 in memory.
		/// Nothing reaches disk until btn_save_fs9_Click runs.
		/// </summary>
		private void btn_default_Click(object sender, EventArgs e)
		{
			class01_type=default_class01_type;
			class01_min=default_class01_min;
			class01_max=default_class01_max;
						
			class02_type=default_class02_type;
			class02_min=default_class02_min;
			class02_max=default_class02_max;
			
			overall=default_overall;
			prcent_class1=default_prcent_class1;

			FS9_MAJ_trackBar();
			FS9_MAJ_label();
			MAJFS9Params();
		}
		
		#region FS9events
		private void cmB_vegclass_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when a combo box has no selection, and in that case the stored
			// type is left unchanged. The position of the item in the list is stored, not its
			// text.
			if(frm_fs9.cmB_vegclass1.SelectedIndex>=0)
			{
				class01_type=frm_fs9.cmB_vegclass1.SelectedIndex;
			}
			if(frm_fs9.cmB_vegclass2.SelectedIndex>=0)
			{
				class02_type=frm_fs9.cmB_vegclass2.SelectedIndex;
			}
		}
		
		private void frm_fs9_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only a close started by the user is cancelled; for any other close reason the close
			// goes ahead. Hide runs in both cases.
			if(e.CloseReason==CloseReason.UserClosing)
			{
				e.Cancel=true;
			}
			frm_fs9.Hide();
		}
		
		/// <summary>
		/// Turns each slider position from 0 to 100 into a fraction by dividing by 100 in float
		/// arithmetic. For example, trkB_class01_max at 60 gives class01_max 0.6, and trkB_overall
		/// at 20 gives overall 0.2. All six fields are recomputed whichever slider was released.
		/// </summary>
		private void trkB_MouseUp(object sender, EventArgs e)
		{
			class01_min=(float)(frm_fs9.trkB_class01_min.Value)/100;
			class02_min=(float)(frm_fs9.trkB_class02_min.Value)/100;
			
			class01_max=(float)(frm_fs9.trkB_class01_max.Value)/100;
			class02_max=(float)(frm_fs9.trkB_class02_max.Value)/100;
			
			overall=(float)(frm_fs9.trkB_overall.Value)/100;
			// trkB_relative feeds prcent_class1, the share stored first in the Density parameter
			// of section 3.
			prcent_class1=(float)(frm_fs9.trkB_relative.Value)/100;
		}
		#endregion
	}
}
