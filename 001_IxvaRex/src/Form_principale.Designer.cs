using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection.Emit;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;

using System.Xml.XPath;

using QuareLor;
using EvviRex.Autogen;
using EvviRex.ObjectModel3D;

namespace IxvaRex
{
    /// <summary>
    /// La class Form_principale contient le formulaire contenant l'ensemble des features pour le MOD
    /// </summary>
    public partial class Form_principale : Form
    {
        /// <summary>
        /// Creation d'un objet AGN (interne) à partir d'un fichier AGN venant de la librairie EvviRex
        /// </summary>
        /// <param name="EvmetorAGNTile">fichier AGN venant de la librairie EvviRex</param>
        /// <returns>objet AGN interne</returns>
        private AGN_objet Create_ZenrezaAGNObjet(AGNTile EvmetorAGNTile)
        {
            AGN_objet ZenrezaAGNObjet = new AGN_objet();
            ZenrezaAGNObjet.AGNGenericBuildingTexture = EvmetorAGNTile.GenericBuildingTexture;
            ZenrezaAGNObjet.AGNRowHouseTexture = EvmetorAGNTile.RowHouseTexture;

            ZenrezaAGNObjet.BuildingHeight = new BuildingHeight();
            ZenrezaAGNObjet.BuildingHeight.A = EvmetorAGNTile.Percentage12Floor.ToString();
            ZenrezaAGNObjet.BuildingHeight.B = EvmetorAGNTile.Percentage35Floor.ToString();
            ZenrezaAGNObjet.BuildingHeight.C = EvmetorAGNTile.Percentage68Floor.ToString();
            ZenrezaAGNObjet.BuildingHeight.D = EvmetorAGNTile.Percentage912Floor.ToString();
            ZenrezaAGNObjet.Variant = EvmetorAGNTile.Variant.ToString();

            ZenrezaAGNObjet.VegetationClasses = new Vegetation();
            ZenrezaAGNObjet.VegetationDensity = new Vegetation();
            ZenrezaAGNObjet.VegetationHeights = new VegetationHeights();

            ZenrezaAGNObjet.VegetationClasses.A = EvmetorAGNTile.VegetationClass1.ToString();
            ZenrezaAGNObjet.VegetationClasses.B = EvmetorAGNTile.VegetationClass2.ToString();

            ZenrezaAGNObjet.VegetationDensity.A = EvmetorAGNTile.PercentageVegetationClass1.ToString();
            ZenrezaAGNObjet.VegetationDensity.B = EvmetorAGNTile.MaximumVegetationDensity.ToString();

            ZenrezaAGNObjet.VegetationHeights.A = EvmetorAGNTile.VegetationClass1MinHeight.ToString();
            ZenrezaAGNObjet.VegetationHeights.B = EvmetorAGNTile.VegetationClass1MaxHeight.ToString();
            ZenrezaAGNObjet.VegetationHeights.C = EvmetorAGNTile.VegetationClass2MinHeight.ToString();
            ZenrezaAGNObjet.VegetationHeights.D = EvmetorAGNTile.VegetationClass2MaxHeight.ToString();

            ZenrezaAGNObjet.Location = EvmetorAGNTile.LOD;

            //RectangularVegetation
            //----------------
            foreach (AGNObject EvmetorRectVeg in EvmetorAGNTile.GetObjects<AGNRectangularVegetation>())
            {
                ligne_AGNRectangularVegetation ligne = new ligne_AGNRectangularVegetation();
                ligne.GUID = EvmetorRectVeg.GUID.ToString();
                if (ligne.GUID == "00000000-0000-0000-0000-000000000000")
                {
                    ligne.GUID = txtB_Guid_RectVeget_guid_Defaut.Text.Substring(1, txtB_Guid_RectVeget_guid_Defaut.Text.Length - 2);
                }
                AGNRectangularVegetation RectVeg = EvmetorRectVeg as AGNRectangularVegetation;
                ligne.Coord = new point_coord();
                ligne.Coord.X = RectVeg.Position.x.ToString();
                ligne.Coord.Y = RectVeg.Position.y.ToString();
                ligne.Width = RectVeg.Offset.x.ToString();
                ligne.Depth = RectVeg.Offset.y.ToString();
                ligne.Type = "AGNRectangularVegetation";
                ligne.ID = ligne.Type + ligne.GUID + ligne.Coord.X + ligne.Coord.Y + ligne.Width + ligne.Depth;
                ZenrezaAGNObjet.list_RectangularVegetation.Add(ligne);
            }

            //PolyVegetation
            //----------------
            foreach (AGNObject EvmetorPolyVeget in EvmetorAGNTile.GetObjects<AGNPolyVegetation>())
            {
                ligne_AGNPolyVegetation ligne = new ligne_AGNPolyVegetation();
                ligne.GUID = EvmetorPolyVeget.GUID.ToString();
                AGNPolyVegetation PolyVeg = EvmetorPolyVeget as AGNPolyVegetation;
                ligne.Type = "AGNPolyVegetation";
                ligne.ID = ligne.Type;
                ligne.List_Coord = new List<point_coord>();
                foreach (Vector3d location in PolyVeg.Vertices)
                {
                    point_coord pt = new point_coord();
                    pt.X = location.x.ToString();
                    pt.Y = location.y.ToString();
                    ligne.List_Coord.Add(pt);
                    if (ligne.ID.Length < 30)
                    {
                        ligne.ID = ligne.ID + pt.X + pt.Y;
                    }
                }
                ZenrezaAGNObjet.list_PolyVegetation.Add(ligne);
            }

            //Generic Building
            //----------------
            foreach (AGNObject EvmetorBuild in EvmetorAGNTile.GetObjects<AGNGenericBuilding>())
            {
                ligne_AGNGenericBuilding ligne = new ligne_AGNGenericBuilding();
                ligne.GUID = EvmetorBuild.GUID.ToString();
                AGNGenericBuilding GenericBuild = EvmetorBuild as AGNGenericBuilding;
                ligne.Coord = new point_coord();
                ligne.Norm = new point_coord();
                ligne.Coord.X = GenericBuild.Position.x.ToString();
                ligne.Coord.Y = GenericBuild.Position.y.ToString();
                ligne.Width = GenericBuild.Offset.x.ToString();
                ligne.Depth = GenericBuild.Offset.y.ToString();
                ligne.Norm.X = GenericBuild.Direction.x.ToString();
                ligne.Norm.Y = GenericBuild.Direction.y.ToString();
                ligne.Type = "AGNGenericBuilding";
                ligne.ID = ligne.Type + ligne.GUID + ligne.Coord.X + ligne.Coord.Y + ligne.Norm.X + ligne.Norm.Y + ligne.Width + ligne.Depth;
                ZenrezaAGNObjet.list_GenericBuilding.Add(ligne);
            }

            //PolyBuilding
            //----------------
            foreach (AGNObject EvmetorPolyBuild in EvmetorAGNTile.GetObjects<AGNPolyBuilding>())
            {
                ligne_AGNPolyBuilding ligne = new ligne_AGNPolyBuilding();
                ligne.GUID = EvmetorPolyBuild.GUID.ToString();
                AGNPolyBuilding PolyBuild = EvmetorPolyBuild as AGNPolyBuilding;
                ligne.Type = "AGNPolyBuilding";
                ligne.ID = ligne.Type;
                ligne.List_Coord = new List<point_coord>();
                foreach (Vector3d location in PolyBuild.Vertices)
                {
                    point_coord pt = new point_coord();
                    pt.X = location.x.ToString();
                    pt.Y = location.y.ToString();
                    ligne.List_Coord.Add(pt);
                    if (ligne.ID.Length < 30)
                    {
                        ligne.ID = ligne.ID + pt.X + pt.Y;
                    }
                }
                ligne.WallWidth = PolyBuild.ExtrusionDepth.ToString();
                if (PolyBuild.Closed) { ligne.IsClosed = "1"; } else { ligne.IsClosed = "0"; }
               
                ZenrezaAGNObjet.list_PolyBuilding.Add(ligne);
            }

            //Library Object
            //----------------
            foreach (AGNObject EvmetorLibObj in EvmetorAGNTile.GetObjects<AGNLibraryObject>())
            {
                ligne_AGNLibraryObject ligne = new ligne_AGNLibraryObject();
                ligne.GUID = EvmetorLibObj.GUID.ToString();
                AGNLibraryObject LibObj = EvmetorLibObj as AGNLibraryObject;
                ligne.Coord = new point_coord();
                ligne.Norm = new point_coord();
                ligne.Coord.X = LibObj.Position.x.ToString();
                ligne.Coord.Y = LibObj.Position.y.ToString();
                ligne.Width = LibObj.Offset.x.ToString();
                ligne.Depth = LibObj.Offset.y.ToString();
                ligne.Norm.X = LibObj.Direction.x.ToString();
                ligne.Norm.Y = LibObj.Direction.y.ToString();
                ligne.Type = "AGNLibraryObject";
                ligne.ID = ligne.Type + ligne.GUID + ligne.Coord.X + ligne.Coord.Y + ligne.Norm.X + ligne.Norm.Y + ligne.Width + ligne.Depth;
                ZenrezaAGNObjet.list_LibraryObject.Add(ligne);
            }

            //RowHouse
            //----------------
            foreach (AGNObject EvmetorBuild in EvmetorAGNTile.GetObjects<AGNRowHouse>())
            {
                ligne_AGNRowHouse ligne = new ligne_AGNRowHouse();
                AGNRowHouse GenericBuild = EvmetorBuild as AGNRowHouse;
                ligne.Coord = new point_coord();
                ligne.Norm = new point_coord();
                ligne.Coord.X = GenericBuild.Position.x.ToString();
                ligne.Coord.Y = GenericBuild.Position.y.ToString();
                ligne.Width = GenericBuild.Offset.x.ToString();
                ligne.Depth = GenericBuild.Offset.y.ToString();
                ligne.Norm.X = GenericBuild.Direction.x.ToString();
                ligne.Norm.Y = GenericBuild.Direction.y.ToString();
                ligne.Type = "AGNRowHouse";
                ligne.ID = ligne.Type + ligne.Coord.X + ligne.Coord.Y + ligne.Norm.X + ligne.Norm.Y + ligne.Width + ligne.Depth;
                ZenrezaAGNObjet.list_RowHouse.Add(ligne);
            }
            return ZenrezaAGNObjet;
        }
        /// <summary>
        /// Fonction de création d'un fichier AGN (format EvviRex) à partir d'un fichier AGN interne.
        /// </summary>
        /// <param name="ZenrezaAGNObjet">fichier AGN interne</param>
        /// <returns>fichier AGN venant de la librairie EvviRex</returns>
        private AGNTile Create_EvmetorAGNObject(AGN_objet ZenrezaAGNObjet)
        {
            AGNTile EvmetorAGNTile = new AGNTile();
            EvmetorAGNTile.LOD = ZenrezaAGNObjet.Location;
            EvmetorAGNTile.GenericBuildingTexture = ZenrezaAGNObjet.AGNGenericBuildingTexture;
            EvmetorAGNTile.RowHouseTexture = ZenrezaAGNObjet.AGNRowHouseTexture;
            EvmetorAGNTile.Variant = int.Parse(ZenrezaAGNObjet.Variant);

            EvmetorAGNTile.Percentage12Floor = double.Parse(ZenrezaAGNObjet.BuildingHeight.A);
            EvmetorAGNTile.Percentage35Floor = double.Parse(ZenrezaAGNObjet.BuildingHeight.B);
            EvmetorAGNTile.Percentage68Floor = double.Parse(ZenrezaAGNObjet.BuildingHeight.C);
            EvmetorAGNTile.Percentage912Floor = double.Parse(ZenrezaAGNObjet.BuildingHeight.D);

            EvmetorAGNTile.VegetationClass1 = int.Parse(ZenrezaAGNObjet.VegetationClasses.A);
            EvmetorAGNTile.VegetationClass2 = int.Parse(ZenrezaAGNObjet.VegetationClasses.B);
            EvmetorAGNTile.VegetationClass1MinHeight = double.Parse(ZenrezaAGNObjet.VegetationHeights.A);
            EvmetorAGNTile.VegetationClass1MaxHeight = double.Parse(ZenrezaAGNObjet.VegetationHeights.B);
            EvmetorAGNTile.VegetationClass2MinHeight = double.Parse(ZenrezaAGNObjet.VegetationHeights.C);
            EvmetorAGNTile.VegetationClass2MaxHeight = double.Parse(ZenrezaAGNObjet.VegetationHeights.D);
            EvmetorAGNTile.PercentageVegetationClass1 = double.Parse(ZenrezaAGNObjet.VegetationDensity.A);
            EvmetorAGNTile.MaximumVegetationDensity = double.Parse(ZenrezaAGNObjet.VegetationDensity.B);

            //______________________________________________
            foreach (ligne_AGNRectangularVegetation ligne in ZenrezaAGNObjet.list_RectangularVegetation)
            {
                AGNRectangularVegetation ZenrezaRectV = new AGNRectangularVegetation();
                Guid guid = new Guid(ligne.GUID);
                ZenrezaRectV.GUID = guid;
                ZenrezaRectV.Position = new Vector3d();
                ZenrezaRectV.Offset = new Vector3d();
                ZenrezaRectV.Position.x = double.Parse(ligne.Coord.X);
                ZenrezaRectV.Position.y = double.Parse(ligne.Coord.Y);
                ZenrezaRectV.Offset.x = double.Parse(ligne.Width);
                ZenrezaRectV.Offset.y = double.Parse(ligne.Depth);
                EvmetorAGNTile.AddObject(ZenrezaRectV);
            }
            //______________________________________________
            foreach (ligne_AGNPolyVegetation ligne in ZenrezaAGNObjet.list_PolyVegetation)
            {
                AGNPolyVegetation ZenrezaPolV = new AGNPolyVegetation();
                Guid guid = new Guid(ligne.GUID);
                ZenrezaPolV.GUID = guid;
                foreach (point_coord pt in ligne.List_Coord)
                {
                    Vector3d Vect = new Vector3d();
                    Vect.x = double.Parse(pt.X);
                    Vect.y = double.Parse(pt.Y);
                    ZenrezaPolV.Vertices.Add(Vect);
                }
                EvmetorAGNTile.AddObject(ZenrezaPolV);
            }
            //______________________________________________
            foreach (ligne_AGNGenericBuilding ligne in ZenrezaAGNObjet.list_GenericBuilding)
            {
                AGNGenericBuilding ZenrezaBuild = new AGNGenericBuilding();
                Guid guid = new Guid(ligne.GUID);
                ZenrezaBuild.GUID = guid;
                ZenrezaBuild.Position = new Vector3d();
                ZenrezaBuild.Offset = new Vector3d();
                ZenrezaBuild.Direction = new Vector3d();
                ZenrezaBuild.Position.x = double.Parse(ligne.Coord.X);
                ZenrezaBuild.Position.y = double.Parse(ligne.Coord.Y);
                ZenrezaBuild.Offset.x = double.Parse(ligne.Width);
                ZenrezaBuild.Offset.y = double.Parse(ligne.Depth);
                ZenrezaBuild.Direction.x = double.Parse(ligne.Norm.X);
                ZenrezaBuild.Direction.y = double.Parse(ligne.Norm.Y);
                EvmetorAGNTile.AddObject(ZenrezaBuild);
            }
            //______________________________________________
            foreach (ligne_AGNPolyBuilding ligne in ZenrezaAGNObjet.list_PolyBuilding)
            {
                AGNPolyBuilding ZenrezaPolB = new AGNPolyBuilding();
                Guid guid = new Guid(ligne.GUID);
                ZenrezaPolB.GUID = guid;
                foreach (point_coord pt in ligne.List_Coord)
                {
                    Vector3d Vect = new Vector3d();
                    Vect.x = double.Parse(pt.X);
                    Vect.y = double.Parse(pt.Y);
                    ZenrezaPolB.Vertices.Add(Vect);
                }
                if (ligne.IsClosed == "1") { ZenrezaPolB.Closed = true; } else { ZenrezaPolB.Closed = false; }
                ZenrezaPolB.ExtrusionDepth = double.Parse(ligne.WallWidth);
                EvmetorAGNTile.AddObject(ZenrezaPolB);
            }
            //______________________________________________
            foreach (ligne_AGNLibraryObject ligne in ZenrezaAGNObjet.list_LibraryObject)
            {
                AGNLibraryObject ZenrezaLib = new AGNLibraryObject();
                Guid guid = new Guid(ligne.GUID);
                ZenrezaLib.GUID = guid;
                ZenrezaLib.Position = new Vector3d();
                ZenrezaLib.Offset = new Vector3d();
                ZenrezaLib.Direction = new Vector3d();
                ZenrezaLib.Position.x = double.Parse(ligne.Coord.X);
                ZenrezaLib.Position.y = double.Parse(ligne.Coord.Y);
                ZenrezaLib.Offset.x = double.Parse(ligne.Width);
                ZenrezaLib.Offset.y = double.Parse(ligne.Depth);
                ZenrezaLib.Direction.x = double.Parse(ligne.Norm.X);
                ZenrezaLib.Direction.y = double.Parse(ligne.Norm.Y);
                EvmetorAGNTile.AddObject(ZenrezaLib);
            }
            //______________________________________________
            foreach (ligne_AGNRowHouse ligne in ZenrezaAGNObjet.list_RowHouse)
            {
                AGNRowHouse ZenrezaRowH = new AGNRowHouse();
                ZenrezaRowH.Position = new Vector3d();
                ZenrezaRowH.Offset = new Vector3d();
                ZenrezaRowH.Direction = new Vector3d();
                ZenrezaRowH.Position.x = double.Parse(ligne.Coord.X);
                ZenrezaRowH.Position.y = double.Parse(ligne.Coord.Y);
                ZenrezaRowH.Offset.x = double.Parse(ligne.Width);
                ZenrezaRowH.Offset.y = double.Parse(ligne.Depth);
                ZenrezaRowH.Direction.x = double.Parse(ligne.Norm.X);
                ZenrezaRowH.Direction.y = double.Parse(ligne.Norm.Y);
                EvmetorAGNTile.AddObject(ZenrezaRowH);
            }
            return EvmetorAGNTile;
        }
        /// <summary>
        /// Fonction de lecture d'un fichier AGN (venant d'EvviRex)
        /// </summary>
        /// <param name="filepath">chemin d'accès complet d'un fichier AGN</param>
        /// <returns>objet AGN interne remplit avec les infos du fichier AGN</returns>
        private AGN_objet Load_ZenrezaAGNobjet(string filepath)
        {
            AGN_objet ZenrezaAGNObjet = new AGN_objet(); //AGNObjet interne

            AGNTile EvmetorAGNTile; //AGNObjet format EvviRex
            // Create an AGN decoder to handle AGN decompression
            var agnDecoder = new AGNDecoder();
            EvmetorAGNTile = agnDecoder.Decode(filepath); //conversion .AGN ----------> .ATF --> objet
            ZenrezaAGNObjet = Create_ZenrezaAGNObjet(EvmetorAGNTile);
            FileInfo f = new FileInfo(filepath);
            ZenrezaAGNObjet.Folder = f.Directory.ToString();
            return ZenrezaAGNObjet;
        }
        /// <summary>
        /// Evenement lorsqu'on passe du fond blanc au fond transparent, affichage du preview suivant le fond
        /// </summary>
        private void chkB_fond_tga_Click(Object sender, EventArgs e)
        {
            //onglet 'Converter'
            //------------------
            if (tabCtrl_principale.SelectedIndex == 0 && frm_pref.chkB_preview.Checked)
            {
                if (conversion_en_cours || mixage_en_cours)
                {
                    MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01);
                }
            }
            //onglet 'Mixer'
            //-------------- 
            if (tabCtrl_principale.SelectedIndex == 1 && frm_pref.chkB_preview.Checked)
            {
                if (conversion_en_cours || mixage_en_cours)
                {
                    Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_Poly_en_cours1, frm_Mixage);
                }
            }
        }
        /// <summary>
        /// Fonction lancer lorsqu'on appuie sur le bouton Preview
        /// Lancement de la conversion en mode preview 
        /// </summary>
        private void btn_preview_Click(Object sender, EventArgs e)
        {
            if (tabCtrl_principale.SelectedIndex == 1 && chkListB_Fichiers_Mixage.CheckedItems.Count < 1)
            {
                return;
            }
            //preview onglet 'Converter'
            //------------------
            if (tabCtrl_principale.SelectedIndex == 0)
            {
                if ((_filtre_doublons_OK == false && frm_pref.chkB_optimise_doublons.Checked == true))
                {
                    Filtrage_Doublons(AGN_Poly_initial1);
                    AGN_Poly_en_cours1 = (AGN_objet)AGN_Poly_initial1.Clone();
                    _filtre_doublons_OK = true;
                }
                if (_filtre_building_OK == false || (slide_build_value != frm_pref.trkB_Building.Value))
                {
                    AGN_Poly_en_cours1.list_GenericBuilding = new List<ligne_AGNGenericBuilding>(AGN_Poly_initial1.list_GenericBuilding);
                    Filtrage_Building(AGN_Poly_en_cours1);
                    AGN_Poly_intermed1.list_GenericBuilding = new List<ligne_AGNGenericBuilding>(AGN_Poly_en_cours1.list_GenericBuilding);
                    _filtre_building_OK = true;
                }
                Filtrage_Veget(AGN_Poly_en_cours1);
                Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);
                Filtrage_RectVeget_from_Poly(AGN_Poly_en_cours1);
                Filtrage_Masque(AGN_Poly_en_cours1);
                Filtrage_limit(AGN_Poly_en_cours1);
                ReplaceGUID(AGN_Poly_en_cours1);

                if (frm_pref.chkB_preview.Checked)
                {
                    if (conversion_en_cours || mixage_en_cours)
                    {
                        MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01);
                    }
                }
                toolStripProgressBar1.Value = 0;
                toolStripStatusLabel1.Text = "";
            }
            //preview onglet 'Mixer'
            //------------------
            if (tabCtrl_principale.SelectedIndex == 1)
            {
                if (tabCtrl_principale.SelectedIndex == 2) { return; }
                if ((_filtre_doublons_OK == false && frm_pref.chkB_optimise_doublons.Checked == true))
                {
                    Filtrage_Doublons(AGN_Poly_initial1);
                    AGN_Poly_en_cours1 = (AGN_objet)AGN_Poly_initial1.Clone();
                    _filtre_doublons_OK = true;
                }
                if (_filtre_building_OK == false || (slide_build_value != frm_pref.trkB_Building.Value))
                {
                    AGN_Poly_en_cours1.list_GenericBuilding = new List<ligne_AGNGenericBuilding>(AGN_Poly_initial1.list_GenericBuilding);
                    Filtrage_Building(AGN_Poly_en_cours1);
                    AGN_Poly_intermed1.list_GenericBuilding = new List<ligne_AGNGenericBuilding>(AGN_Poly_en_cours1.list_GenericBuilding);
                    _filtre_building_OK = true;
                }
                // OK on récupère les.AGN sélectionnés -- on crée une liste des fichiers AGN à convertire--
                if (_chkB_group_OK == false)
                {
                    List<AGN_objet> AGNobj_List = CreateAGNobjets_List(AGN_fichier_selected);
                    AGN_Poly_initial1 = Mixage_AGN_par_couches(AGNobj_List);
                    for (int x = 0; x < AGNobj_List.Count; x++)
                    {
                        AGNobj_List[x].Dispose();
                    }
                    AGNobj_List.Clear();
                    AGN_Poly_intermed1 = (AGN_objet)AGN_Poly_initial1.Clone();
                    AGN_Poly_en_cours1 = (AGN_objet)AGN_Poly_initial1.Clone();
                    AGN_valide = true;
                    AGN_Poly_en_cours1 = RUNConversion_2AGNobj_avec_filtre_simple(AGN_Poly_initial1);
                    _chkB_group_OK = true;
                }
                Filtrage_Veget(AGN_Poly_en_cours1);
                Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);
                Filtrage_RectVeget_from_Poly(AGN_Poly_en_cours1);
                Filtrage_Masque(AGN_Poly_en_cours1);
                Filtrage_limit(AGN_Poly_en_cours1);
                ReplaceGUID(AGN_Poly_en_cours1);

                if (tabCtrl_principale.SelectedIndex == 0 && frm_pref.chkB_preview.Checked)
                {
                    MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01); //on l'affiche
                }
                if (tabCtrl_principale.SelectedIndex == 1 && frm_pref.chkB_preview.Checked)
                {
                    Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_Poly_en_cours1, frm_Mixage);

                    // affichage des fichiers masques
                    //---------------------------------
                    if (AGNobj01.Folder != null)
                    {
                        Affichage_mini_picture_AGN_frm(pictB_preview_mix01, AGNobj01, GetFormGroup(AGNobj01));
                    }
                    if (AGNobj02.Folder != null)
                    {
                        Affichage_mini_picture_AGN_frm(pictB_preview_mix02, AGNobj02, GetFormGroup(AGNobj02));
                    }
                    if (AGNobj03.Folder != null)
                    {
                        Affichage_mini_picture_AGN_frm(pictB_preview_mix03, AGNobj03, GetFormGroup(AGNobj03));
                    }
                    if (AGNobj04.Folder != null)
                    {
                        Affichage_mini_picture_AGN_frm(pictB_preview_mix04, AGNobj04, GetFormGroup(AGNobj04));
                    }
                }

                toolStripProgressBar1.Value = 0;
                toolStripStatusLabel1.Text = "";
            }
        }
        /// <summary>
        /// Fonction lancer lorsqu'on appuie sur le bouton Convert
        /// Controle si conversion en cours , annulation si besoin
        /// Controle que 1 fichier est selectionné, si oui lancement de la conversion
        /// Affichage du temps de calcul de la fonction
        /// </summary>
        private void Convert_auto_Click(object sender, EventArgs e)
        {
            DateTime dateD = System.DateTime.Now;
            // *******************
            //cette partie ci-dessous ne sert que si la conversion est en cours de calcul la cpu,
            //le fait d'appuyer sur le bouton convertir-abandonner, annule la conversion et nous place à l'état initial.
            if (btn_Convert_auto.Text == Phrases[71])
            {
                DialogResult Err = MessageBox.Show(Phrases[75], Phrases[74], MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (Err == DialogResult.Yes)
                {
                    _annuller = true;
                    if (frm_status_open)
                    {
                        frm_status.textBox_status.Text += Phrases[76];
                    }
                    if (frm_status_open)
                    {
                        frm_status.textBox_status.Text += "\r\n";
                    }
                    stg_compteur = "";
                    conversion_en_cours = false;
                }
                if (Err == DialogResult.No)
                {
                    _annuller = false;
                }
                return;
            }
            if ((chkListB_Fichiers_Conv.Items.Count != 0 && chkListB_Fichiers_Conv.SelectedIndices != null))
            {
                conversion_en_cours = true;
                btn_Convert_auto.Text = Phrases[71];
                stg_compteur = "";
                Convert_AGN2txt_multi(frm_Groupe01);
                frm_status.textBox_status.ScrollToCaret();
                frm_status.textBox_status.Focus();
                TimeSpan ts = System.DateTime.Now - dateD;
                string sts_hours;
                if (ts.Hours < 10) { sts_hours = "0" + ts.Hours; } else { sts_hours = ts.Hours.ToString(); }
                string sts_min;
                if (ts.Minutes < 10) { sts_min = "0" + ts.Minutes; } else { sts_min = ts.Minutes.ToString(); }
                string sts_sec;
                if (ts.Seconds < 10) { sts_sec = "0" + ts.Seconds; } else { sts_sec = ts.Seconds.ToString(); }
                toolStripStatusLabel3.Text = "";
                toolStripStatusLabel1.Text = string.Format(Phrases[67], sts_hours, sts_min, sts_sec);
                stg_compteur = "";
            }
            btn_Convert_auto.Text = Phrases[68];
            _annuller = false;
            conversion_en_cours = false;
            _conserve_old = -1;
        }
        /// <summary>
        /// Fonction lancer lorsqu'on appuie sur le bouton Check All qui a pour but de sélectionner
        /// tous les fichiers .AGN du dossier sélectionné
        /// </summary>
        private void btn_fichier_checkAll_Click(Object sender, EventArgs e)
        {
            CheckAll_conv_files();
        }
        private void btn_fichier_checkNone_Click(Object sender, EventArgs e)
        {
            chkListB_Fichiers_Conv.Items.Clear();
            foreach (AGN_par_dossier AGNdossier in list_Fichiers_AGN_en_cours)
            {
                chkListB_Fichiers_Conv.Items.Add(AGNdossier.Nom_Court);
            }
            checked_file_all = false;
            lbl_nb_fichiers.Text = chkListB_Fichiers_Conv.CheckedItems.Count + " / " + chkListB_Fichiers_Conv.Items.Count + " " + Phrases[92];
        }
        /// <summary>
        /// Action si on sélectionne Check All en contexte d'un Dossier et une Région.
        /// </summary>
        private void btn_dossier_checkAll_Click(Object sender, EventArgs e)
        {
            for (int i = 0; i < (chkListB_Dossier_Conv.Items.Count); i++)
            {
                chkListB_Dossier_Conv.SetItemChecked(i, true);
            }

            btn_fichier_checkAll_Click(btn_dossier_checkAll, e);
            MAJ_fichiers_conv(rep_en_cours);
        }
    }
}
