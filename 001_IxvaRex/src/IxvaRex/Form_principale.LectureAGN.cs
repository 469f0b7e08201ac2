/*
 * Reads AGN autogen tiles and summarizes them. AGNFile2AGNobj_by_evmetor decodes one tile file
 * with the EvviRex decoder, splits its objects by kind and copies each one into a
 * QuareLor.AGN_objet that holds coordinates, sizes and flags as strings. GetGUIDListFiles walks
 * the files checked in chkListB_Fichiers_Conv and loads each one through Load_ZenrezaAGNobjet.
 * Across all of them it counts how often each GUID appears for each object kind. It then looks up
 * a display name for each GUID in the form's catalog lists and, when the status window is open,
 * appends a report per kind with counts and percentages. Both methods use form state shared across
 * the partial class, such as Phrases, appPath, rep_en_cours, list_Fichiers_AGN_en_cours,
 * frm_status and the catalog lists.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

using System.Windows;

using SharpKml.Base;
using SharpKml.Dom;
using SharpKml.Engine;
using SharpKml;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Compression;
using QuareLor;
using Autogen = EvviRex.Autogen;



namespace IxvaRex
{
    public partial class Form_principale : Form
    {
        
        /// <summary>
        /// Decodes the AGN file at chem_fichier and returns a new AGN_objet with one list for each
        /// of the six object kinds, plus the tile's LOD and its floor percentages; every numeric
        /// value is stored as text.
        /// </summary>
        public QuareLor.AGN_objet AGNFile2AGNobj_by_evmetor(string chem_fichier)
        {
            // This empty tile is always replaced, because the loop below ends only after Decode
            // succeeds or by throwing.
            EvviRex.Autogen.AGNTile agn_tuile_evmetor = new EvviRex.Autogen.AGNTile();
            bool AGN_decodee_ok = false;
            int AGN_tentatives = 0;
            Autogen.AGNDecoder agn_decode = new Autogen.AGNDecoder();

            QuareLor.AGN_objet agn_tuile_zenreza = new QuareLor.AGN_objet();
            ////////////////////////////////////////////////////////////////////

            while (!AGN_decodee_ok)
            {
                // Only InvalidCastException triggers a retry; any other exception from Decode
                // leaves the method at once.
                try
                {
                    agn_tuile_evmetor = agn_decode.Decode(chem_fichier);
                    AGN_decodee_ok = true;
                }
                catch (InvalidCastException)
                {
                    // Decode is called at most three times: after the first and second failures
                    // the counter is 1 and 2 and the loop runs again, and the third failure brings
                    // it to 3 and rethrows the original exception.
                    AGN_tentatives++;
                    if (AGN_tentatives >= 3)
                        throw;
                }
            }

            // These initial lists are discarded when the GetObjects results are assigned below.
            List<EvviRex.Autogen.AGNObject> list_PolyVegetation = new List<EvviRex.Autogen.AGNObject>();
            List<EvviRex.Autogen.AGNObject> list_RectangularVegetation = new List<EvviRex.Autogen.AGNObject>();
            List<EvviRex.Autogen.AGNObject> list_GenericBuilding = new List<EvviRex.Autogen.AGNObject>();
            List<EvviRex.Autogen.AGNObject> list_PolyBuilding = new List<EvviRex.Autogen.AGNObject>();
            List<EvviRex.Autogen.AGNObject> list_LibraryObject = new List<EvviRex.Autogen.AGNObject>();
            List<EvviRex.Autogen.AGNObject> list_RowHouse = new List<EvviRex.Autogen.AGNObject>();

            List<EvviRex.Autogen.AGNObject> list_SubTexture = new List<EvviRex.Autogen.AGNObject>();


            // GetObjects returns lists typed as the base AGNObject, so each foreach below declares
            // its concrete type and C# casts every element to it.
            list_PolyVegetation = agn_tuile_evmetor.GetObjects<Autogen.AGNPolyVegetation>();
            list_RectangularVegetation = agn_tuile_evmetor.GetObjects<Autogen.AGNRectangularVegetation>();
            list_GenericBuilding = agn_tuile_evmetor.GetObjects<Autogen.AGNGenericBuilding>();
            list_PolyBuilding = agn_tuile_evmetor.GetObjects<Autogen.AGNPolyBuilding>();
            list_LibraryObject = agn_tuile_evmetor.GetObjects<Autogen.AGNLibraryObject>();
            list_RowHouse = agn_tuile_evmetor.GetObjects<Autogen.AGNRowHouse>();
            ////////////////////////////////////////////////////////////////////


            ///////////////////////End List Autogen/////////////////////////////
            
            agn_tuile_zenreza.Location = agn_tuile_evmetor.LOD;
            // Fixed value written to every converted tile, whatever file was read.
            agn_tuile_zenreza.Version = "1091777331";
            
            // A fresh BuildingHeight is created here so that its four members can be filled from
            // the decoded tile.
            agn_tuile_zenreza.BuildingHeight = new BuildingHeight();
            // In order, the 1-2, 3-5, 6-8 and 9-12 floor percentages go into A, B, C and D;
            // ToString uses the current culture, so the decimal separator follows the machine's
            // locale.
            agn_tuile_zenreza.BuildingHeight.A = agn_tuile_evmetor.Percentage12Floor.ToString();
            agn_tuile_zenreza.BuildingHeight.B = agn_tuile_evmetor.Percentage35Floor.ToString();
            agn_tuile_zenreza.BuildingHeight.C = agn_tuile_evmetor.Percentage68Floor.ToString();
            agn_tuile_zenreza.BuildingHeight.D = agn_tuile_evmetor.Percentage912Floor.ToString();

            // One output list per kind; each one is attached to the result at the end, so a kind
            // with no objects gives an empty list, not null.
            List <ligne_AGNGenericBuilding> list_genericbuilding = new List<ligne_AGNGenericBuilding> ();
            List<ligne_AGNPolyBuilding> list_polybuilding = new List<ligne_AGNPolyBuilding> ();
            List<ligne_AGNPolyVegetation> list_polyvegetation = new List<ligne_AGNPolyVegetation> ();
            List<ligne_AGNRectangularVegetation> list_rectvegetation = new List<ligne_AGNRectangularVegetation> ();
            List<ligne_AGNLibraryObject> list_libobj = new List<ligne_AGNLibraryObject> ();
            List<ligne_AGNRowHouse> list_rowhouse = new List<ligne_AGNRowHouse> ();

            foreach (Autogen.AGNGenericBuilding obj in list_GenericBuilding)
            {
                ligne_AGNGenericBuilding ligne = new ligne_AGNGenericBuilding ();
                // Coord and Norm must be created before their X and Y are set, or the assignments
                // below would dereference null.
                ligne.Coord = new point_coord ();
                ligne.Norm = new point_coord ();
                ligne.Type = "AGNGenericBuilding";
                ligne.GUID = obj.GUID.ToString();
                ligne.Coord.X = obj.Position.x.ToString();
                ligne.Coord.Y = obj.Position.y.ToString();
                // The direction vector is copied into Norm component by component.
                ligne.Norm.X = obj.Direction.x.ToString();
                ligne.Norm.Y = obj.Direction.y.ToString();
                // Offset.y becomes Depth and Offset.x becomes Width; the rectangular vegetation,
                // library object and row house loops use the same mapping.
                ligne.Depth = obj.Offset.y.ToString();
                ligne.Width = obj.Offset.x.ToString();

                list_genericbuilding.Add (ligne);
            }


            foreach (Autogen.AGNPolyBuilding obj in list_PolyBuilding)
            {
                ligne_AGNPolyBuilding ligne = new ligne_AGNPolyBuilding();
                ligne.List_Coord = new List<point_coord>();
                ligne.Type = "AGNPolyBuilding"; 
                ligne.GUID = obj.GUID.ToString();

                // Closed is written as its ToString text, for example "True", and ExtrusionDepth
                // is stored as WallWidth.
                ligne.IsClosed = obj.Closed.ToString();
                ligne.WallWidth = obj.ExtrusionDepth.ToString();
                

                // Exactly NumVertices points are read, so Vertices must hold at least that many
                // entries or indexing throws; a footprint with 4 vertices gives 4 points in
                // List_Coord, in file order.
                for (int i = 0; i < obj.NumVertices; i++)
                {
                    point_coord point = new point_coord();
                    point.X = obj.Vertices[i].x.ToString();
                    point.Y = obj.Vertices[i].y.ToString();
                    ligne.List_Coord.Add(point);
                }

                list_polybuilding.Add(ligne);
            }
    
            foreach (Autogen.AGNPolyVegetation obj in list_PolyVegetation)
            {
                ligne_AGNPolyVegetation ligne = new ligne_AGNPolyVegetation();
                ligne.List_Coord = new List<point_coord>();
                ligne.Type = "AGNPolyVegetation";
                ligne.GUID = obj.GUID.ToString();

                // Same vertex copy as for poly buildings; polygon vegetation carries no closed
                // flag or wall width.
                for (int i = 0; i < obj.NumVertices; i++)
                {
                    point_coord point = new point_coord();
                    point.X = obj.Vertices[i].x.ToString();
                    point.Y = obj.Vertices[i].y.ToString();
                    ligne.List_Coord.Add(point);
                }

                list_polyvegetation.Add(ligne);
            }
                

            // Rectangular vegetation has a position and a size but no direction, so Norm is not
            // created here.
            foreach (Autogen.AGNRectangularVegetation obj in list_RectangularVegetation)
            {
                ligne_AGNRectangularVegetation ligne = new ligne_AGNRectangularVegetation();
                ligne.Coord = new point_coord();
                ligne.Type = "AGNRectangularVegetation";
                ligne.GUID = obj.GUID.ToString();

                ligne.Coord.X = obj.Position.x.ToString();
                ligne.Coord.Y = obj.Position.y.ToString();
                ligne.Depth = obj.Offset.y.ToString();
                ligne.Width = obj.Offset.x.ToString();

                list_rectvegetation.Add(ligne);
            }

            foreach (Autogen.AGNLibraryObject obj in list_LibraryObject)
            {
                ligne_AGNLibraryObject ligne = new ligne_AGNLibraryObject();
                ligne.Coord = new point_coord();
                ligne.Norm = new point_coord();
                ligne.Type = "AGNLibraryObject";
                ligne.GUID = obj.GUID.ToString();

                ligne.Coord.X = obj.Position.x.ToString();
                ligne.Coord.Y = obj.Position.y.ToString();
                ligne.Norm.X = obj.Direction.x.ToString();
                ligne.Norm.Y = obj.Direction.y.ToString();
                ligne.Depth = obj.Offset.y.ToString();
                ligne.Width = obj.Offset.x.ToString();

                list_libobj.Add(ligne);
            }
                

            // Unlike the other kinds, this loop sets no GUID on the row house line.
            foreach (Autogen.AGNRowHouse obj in list_RowHouse)
            {
                ligne_AGNRowHouse ligne = new ligne_AGNRowHouse();
                ligne.Coord = new point_coord();
                ligne.Norm = new point_coord();
                ligne.Type = "AGNRowHouse";

                ligne.Coord.X = obj.Position.x.ToString();
                ligne.Coord.Y = obj.Position.y.ToString();
                ligne.Norm.X = obj.Direction.x.ToString();
                ligne.Norm.Y = obj.Direction.y.ToString();
                ligne.Width = obj.Offset.x.ToString();
                ligne.Depth = obj.Offset.y.ToString();

                list_rowhouse.Add(ligne);
            }
    
            // The six lists are attached only after every loop has filled them.
            agn_tuile_zenreza.list_GenericBuilding = list_genericbuilding;
            agn_tuile_zenreza.list_LibraryObject = list_libobj;
            agn_tuile_zenreza.list_PolyBuilding = list_polybuilding;
            agn_tuile_zenreza.list_PolyVegetation = list_polyvegetation;
            agn_tuile_zenreza.list_RectangularVegetation = list_rectvegetation;
            agn_tuile_zenreza.list_RowHouse = list_rowhouse;


            ////////////////////////////////////////////////////////////////////

            return (agn_tuile_zenreza);
        }

        /// <summary>
        /// Builds per-kind GUID statistics for every checked file of the current folder and writes
        /// them to the status window when it is open; the lists it fills are local and are emptied
        /// before it returns.
        /// </summary>
        private void GetGUIDListFiles()
        {
            // The four _tmp lists build up across every checked file and hold one entry per
            // distinct GUID, with the number of times it was seen.
            List<Autogen_GUID> GUID_GenBuilding_tmp = new List<Autogen_GUID>();
            List<Autogen_GUID> GUID_PolyBuilding_tmp = new List<Autogen_GUID>();
            List<Autogen_GUID> GUID_RectangularVeget_tmp = new List<Autogen_GUID>();
            List<Autogen_GUID> list_GenBuilding = new List<Autogen_GUID>();
            List<Autogen_GUID> list_PolyBuilding = new List<Autogen_GUID>();
            List<Autogen_GUID> list_PolyVeget = new List<Autogen_GUID>();


            List<Autogen_GUID> GUID_RectangularVeget = new List<Autogen_GUID>();
            List<Autogen_GUID> GUID_PolyVeget_tmp = new List<Autogen_GUID>();
            float pourcentage_ocurrences;
            int nb_ocur_totales;

            // The bar's maximum is the number of checked files, and it advances by one per file,
            // so it is full after the last one.
            this.toolStripProgressBar1.Maximum = chkListB_Fichiers_Conv.CheckedItems.Count;
            this.toolStripProgressBar1.Value = 0;

            // index is the item's position in the full checklist, not among the checked items
            // only, and it also indexes list_Fichiers_AGN_en_cours, so both lists must stay in the
            // same order.
            foreach (int index in chkListB_Fichiers_Conv.CheckedIndices)
            {
                this.toolStripProgressBar1.Value = this.toolStripProgressBar1.Value + 1;
                // Phrases[8] is formatted with the checklist index, the number of checked files
                // and the file's short name.
                toolStripStatusLabel1.Text = string.Format(Phrases[8], index, chkListB_Fichiers_Conv.CheckedItems.Count.ToString(), list_Fichiers_AGN_en_cours[index].Nom_Court);
                // Repaints the form so the new label and bar value are shown before the file is
                // loaded.
                this.Refresh();
                // Path is appPath, then rep_en_cours, then the first entry of List_Dossiers, then
                // Nom_Long, so List_Dossiers must have at least one entry.
                string chem_fichier_evmetor = appPath + "\\" + rep_en_cours + "\\" + list_Fichiers_AGN_en_cours[index].List_Dossiers[0] + "\\" + list_Fichiers_AGN_en_cours[index].Nom_Long;
                QuareLor.AGN_objet obj_agn = Load_ZenrezaAGNobjet(chem_fichier_evmetor);
                /////////AGNGenericBuilding////////////
                foreach (var ligne in obj_agn.list_GenericBuilding)
                {
                    // The candidate entry is built before the search but added only when no stored
                    // GUID matches.
                    Autogen_GUID item = new Autogen_GUID();
                    item.GUID = ligne.GUID;

                    bool GUID_exist = false;
                    for (int i = 0; i < GUID_GenBuilding_tmp.Count; i++)
                    {
                        // Contains is an ordinal, case-sensitive substring test: a stored GUID
                        // that contains this one counts as a match, and its count rises; seeing
                        // "x" twice leaves one entry with occurrences 2.
                        if (GUID_GenBuilding_tmp[i].GUID.Contains(ligne.GUID))
                        {
                            GUID_GenBuilding_tmp[i].occurrences = GUID_GenBuilding_tmp[i].occurrences + 1;
                            GUID_exist = true;
                            break;
                        }
                    }
                    if (!GUID_exist)
                    {
                        item.occurrences = 1;
                        GUID_GenBuilding_tmp.Add(item);
                    }
                }
                /////////AGNPolyBuilding////////////
                foreach (var ligne in obj_agn.list_PolyBuilding)
                {
                    // Poly building GUIDs are counted by the same find-or-add scheme, in their own
                    // list.
                    Autogen_GUID item = new Autogen_GUID();
                    item.GUID = ligne.GUID;

                    bool GUID_exist = false;
                    for (int i = 0; i < GUID_PolyBuilding_tmp.Count; i++)
                    {
                        if (GUID_PolyBuilding_tmp[i].GUID.Contains(ligne.GUID))
                        {
                            GUID_PolyBuilding_tmp[i].occurrences = GUID_PolyBuilding_tmp[i].occurrences + 1;
                            GUID_exist = true;
                            break;
                        }
                    }
                    if (!GUID_exist)
                    {
                        item.occurrences = 1;
                        GUID_PolyBuilding_tmp.Add(item);
                    }
                }

                /////////AGNPolyVegetation////////////
                foreach (var ligne in obj_agn.list_PolyVegetation)
                {
                    // Polygon vegetation GUIDs are counted by the same scheme.
                    Autogen_GUID item = new Autogen_GUID();
                    item.GUID = ligne.GUID;

                    bool GUID_exist = false;
                    for (int i = 0; i < GUID_PolyVeget_tmp.Count; i++)
                    {
                        if (GUID_PolyVeget_tmp[i].GUID.Contains(ligne.GUID))
                        {
                            GUID_PolyVeget_tmp[i].occurrences = GUID_PolyVeget_tmp[i].occurrences + 1;
                            GUID_exist = true;
                            break;
                        }
                    }
                    if (!GUID_exist)
                    {
                        item.occurrences = 1;
                        GUID_PolyVeget_tmp.Add(item);
                    }
                }
                /////////AGNRectangularVegetation////////////
                foreach (var ligne in obj_agn.list_RectangularVegetation)
                {
                    // Rectangular vegetation GUIDs are counted by the same scheme; row houses and
                    // library objects are not counted.
                    Autogen_GUID item = new Autogen_GUID();
                    item.GUID = ligne.GUID;

                    bool GUID_exist = false;
                    for (int i = 0; i < GUID_RectangularVeget_tmp.Count; i++)
                    {
                        if (GUID_RectangularVeget_tmp[i].GUID.Contains(ligne.GUID))
                        {
                            GUID_RectangularVeget_tmp[i].occurrences = GUID_RectangularVeget_tmp[i].occurrences + 1;
                            GUID_exist = true;
                            break;
                        }
                    }
                    if (!GUID_exist)
                    {
                        item.occurrences = 1;
                        GUID_RectangularVeget_tmp.Add(item);
                    }
                }

                // Each loaded tile is disposed once its GUIDs are counted, before the next file is
                // loaded.
                obj_agn.Dispose();
            }
            // Clears the progress display once all files are read.
            toolStripStatusLabel1.Text = "";
            this.toolStripProgressBar1.Value = 0;


            /////////////STATUS///////////////
            if (frm_status_open)
            {
                // Report header, formatted from Phrases[9] with the current folder name.
                frm_status.textBox_status.Text += string.Format(Phrases[9], rep_en_cours);
            }
            if (frm_status_open)
            {
                frm_status.textBox_status.Text += "\r\n";
            }
            ///Generic Building///
            if (GUID_GenBuilding_tmp.Count > 0)
            {
                // A section is written only for kinds that had at least one GUID.
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text += "\r\n";
                }
                if (frm_status_open)
                {
                    // Phrases[10] is formatted with the number of distinct generic building GUIDs.
                    frm_status.textBox_status.Text += string.Format(Phrases[10], GUID_GenBuilding_tmp.Count);
                }
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text += "\r\n";
                }
                ///////////STATUS///////////////
                
                nb_ocur_totales = 0;
                // Every entry has occurrences of at least 1 and the list is not empty, so the
                // total is at least 1 and the percentage division below never divides by zero.
                foreach (Autogen_GUID coco in GUID_GenBuilding_tmp)
                {
                    nb_ocur_totales += coco.occurrences;
                }
                
                foreach (Autogen_GUID coco in GUID_GenBuilding_tmp)
                {
                    Autogen_GUID item = new Autogen_GUID();
                    item.GUID = coco.GUID;
                    // Phrases[87] is the name kept when no catalog entry matches.
                    item.Nom = Phrases[87];
                    foreach (Autogen_GUID toto in list_GenBuilding_Grouping)
                    {
                        // IndexOf here ignores case, unlike the counting step; it matches when the
                        // catalog GUID contains the tile GUID, and since later matches overwrite
                        // earlier ones, a match in the region list wins over one in the grouping
                        // list.
                        if (toto.GUID.IndexOf(coco.GUID, 0, StringComparison.OrdinalIgnoreCase) != -1) //Ordinal
                        {
                            item.Nom = toto.Nom;
                        }
                    }
                    foreach (Autogen_GUID toto in list_GenBuilding_Region)
                    {
                        if (toto.GUID.IndexOf(coco.GUID, 0, StringComparison.OrdinalIgnoreCase) != -1) //Ordinal
                        {
                            item.Nom = toto.Nom;
                        }
                    }

                    list_GenBuilding.Add(item);

                    // The multiplication is done in integers before the float division; with
                    // counts 2 and 1 the total is 3, giving 66.67 and 33.33 after rounding to two
                    // decimals.
                    pourcentage_ocurrences = (float)Math.Round((float)(coco.occurrences * 100) / (float)nb_ocur_totales, 2);

                    ///////////////STATUS/////////////////
                    if (frm_status_open)
                    {
                        // Each report line shows name, braced GUID, raw count and percentage.
                        frm_status.textBox_status.Text += " - " + item.Nom + " {" + item.GUID + "} - occurrences: " + coco.occurrences + " - " + pourcentage_ocurrences + "%\r\n";
                    }

                    item = null;
                    ////////////////////////////////////
                }
            }
            ///Poly Building///
            if (GUID_PolyBuilding_tmp.Count > 0)
            {
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text += "\r\n";
                }
                ///////////STATUS///////////////
                if (frm_status_open)
                {
                    // Phrases[11] is joined with the count by concatenation rather than formatted,
                    // as are Phrases[12] and Phrases[13] below.
                    frm_status.textBox_status.Text += Phrases[11] + GUID_PolyBuilding_tmp.Count;
                }
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text += "\r\n";
                }
                /////////////////////////////////
                nb_ocur_totales = 0;
                foreach (Autogen_GUID coco in GUID_PolyBuilding_tmp)
                {
                    nb_ocur_totales += coco.occurrences;
                }

                foreach (Autogen_GUID coco in GUID_PolyBuilding_tmp)
                {
                    Autogen_GUID item = new Autogen_GUID();
                    item.GUID = coco.GUID;
                    item.Nom = Phrases[87];
                    // Poly building names are looked up only in list_PolyBuilding_Region.
                    foreach (Autogen_GUID toto in list_PolyBuilding_Region)
                    {
                        if (toto.GUID.IndexOf (coco.GUID, 0, StringComparison.OrdinalIgnoreCase) != -1) //Ordinal
                        {
                            item.Nom = toto.Nom;
                        }
                    }

                    list_PolyBuilding.Add(item);
                    pourcentage_ocurrences = (float)Math.Round((float)(coco.occurrences * 100) / (float)nb_ocur_totales,2);

                    /////////////////STATUS////////////////
                    if (frm_status_open)
                    {
                        frm_status.textBox_status.Text += " - " + item.Nom + " {" + item.GUID + "} - occurrences: " + coco.occurrences + " - " + pourcentage_ocurrences + "%\r\n";
                    }

                    item = null;
                    ///////////////////////////////////////
                }
            }

            ///Poly Vegetation///
            if (GUID_PolyVeget_tmp.Count > 0)
            {
                ///////////STATUS///////////////
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text += "\r\n";
                }
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text += Phrases[12] + GUID_PolyVeget_tmp.Count;
                }
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text += "\r\n";
                }
                /////////////////////////////////
                nb_ocur_totales = 0;
                foreach (Autogen_GUID coco in GUID_PolyVeget_tmp)
                {
                    nb_ocur_totales += coco.occurrences;
                }

                foreach (Autogen_GUID coco in GUID_PolyVeget_tmp)
                {
                    Autogen_GUID item = new Autogen_GUID();
                    item.GUID = coco.GUID;
                    item.Nom = Phrases[87];
                    // Vegetation searches the region list first and then the grouping list, so
                    // here a grouping match overrides a region match, the reverse of the generic
                    // building order.
                    foreach (Autogen_GUID toto in list_Vegetaux_Region)
                    {
                        if (toto.GUID.IndexOf(coco.GUID, 0, StringComparison.OrdinalIgnoreCase) != -1) //Ordinal
                        {
                            item.Nom = toto.Nom;
                        }
                    }
                    foreach (Autogen_GUID toto in list_Vegetaux_Grouping)
                    {
                        if (toto.GUID.IndexOf(coco.GUID, 0, StringComparison.OrdinalIgnoreCase) != -1) //Ordinal
                        {
                            item.Nom = toto.Nom;
                        }
                    }

                    list_PolyVeget.Add(item);
                    pourcentage_ocurrences = (float)Math.Round((float)(coco.occurrences * 100) / (float)nb_ocur_totales,2);

                    /////////////////STATUS////////////////
                    if (frm_status_open)
                    {
                        frm_status.textBox_status.Text += " - " + item.Nom + " {" + item.GUID + "} - occurrences: " + coco.occurrences + " - " + pourcentage_ocurrences + "%\r\n";
                    }

                    item = null;
                    ///////////////////////////////////////
                }
            }

            ///RectangularVegetation///
            if (GUID_RectangularVeget_tmp.Count > 0)
            {
                ///////////STATUS///////////////
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text += "\r\n";
                }
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text += Phrases[13] + GUID_RectangularVeget_tmp.Count;
                }
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text += "\r\n";
                }
                /////////////////////////////////
                nb_ocur_totales = 0;
                foreach (Autogen_GUID coco in GUID_RectangularVeget_tmp)
                {
                    nb_ocur_totales += coco.occurrences;
                }

                foreach (Autogen_GUID coco in GUID_RectangularVeget_tmp)
                {
                    Autogen_GUID item = new Autogen_GUID();
                    item.GUID = coco.GUID;
                    item.Nom = Phrases[87];
                    // Rectangular vegetation uses the same two vegetation catalogs, in the same
                    // order, as polygon vegetation.
                    foreach (Autogen_GUID toto in list_Vegetaux_Region)
                    {
                        if (toto.GUID.IndexOf(coco.GUID, 0, StringComparison.OrdinalIgnoreCase) != -1) //Ordinal
                        {
                            item.Nom = toto.Nom;
                        }
                    }
                    foreach (Autogen_GUID toto in list_Vegetaux_Grouping)
                    {
                        if (toto.GUID.IndexOf(coco.GUID, 0, StringComparison.OrdinalIgnoreCase) != -1) //Ordinal
                        {
                            item.Nom = toto.Nom;
                        }
                    }

                    GUID_RectangularVeget.Add(item);
                    // Same rounding as above; for a single GUID the result is 100.
                    pourcentage_ocurrences = (float)Math.Round((float)(coco.occurrences * 100) / (float)nb_ocur_totales,2);

                    /////////////////STATUS////////////////
                    if (frm_status_open)
                    {
                        frm_status.textBox_status.Text += " - " + item.Nom + " {" + item.GUID + "} - occurrences: " + coco.occurrences + " - " + pourcentage_ocurrences + "%\r\n";
                    }

                    item = null;
                    ///////////////////////////////////////
                }
            }


            // Ends the folder's report with a blank line so the next report is separated from it.
            if (frm_status_open)
            {
                frm_status.textBox_status.Text += "\r\n\r\n";
            }

            // Every working list, including the named result lists, is emptied before the method
            // returns.
            GUID_GenBuilding_tmp.Clear();
            GUID_PolyBuilding_tmp.Clear();
            GUID_RectangularVeget_tmp.Clear();
            list_GenBuilding.Clear();
            list_PolyBuilding.Clear();
            list_PolyVeget.Clear();
            GUID_RectangularVeget.Clear();
            GUID_PolyVeget_tmp.Clear();
        }
    }
}
