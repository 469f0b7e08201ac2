/*
 * Loads one set of placement records from either a space-separated text listing or an XML
 * description: generic and row-house buildings, library objects, polygon buildings, and
 * rectangular and polygon vegetation. Every numeric field is kept as the string it was read as.
 * Several filters then thin the lists: some rasterize shapes onto a white bitmap and keep a record
 * only when four sampled corner pixels still have green 255, others compute rectangle overlap
 * areas or random keep chances inside polygons, and the deduplicators keep the first record per
 * ID. Most filters install a new list, so later calls work on the survivors of earlier ones.
 * Write2txt turns the header values and lists back into text lines in the layouts the text parser
 * reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using SharpKml.Base;
using SharpKml.Dom;
using SharpKml.Engine;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace QuareLor
{
    /// <summary>
    /// Marked serializable because Clone copies the whole object through BinaryFormatter. Every
    /// field type reachable from an instance, including the record types held in the lists, must
    /// also be serializable, or the copy throws SerializationException.
    /// </summary>
    [Serializable]
    public class AGN_objet : ICloneable, IDisposable
    {

        #region IClonable Members

        /// <summary>
        /// Returns a deep copy by writing the whole object graph to an in-memory stream and reading
        /// it back. The copy's lists and records are new instances, so later edits to either object
        /// do not reach the other. The result is typed object and needs a cast, and each call pays
        /// for a full serialize and deserialize.
        /// </summary>
        public object Clone()
        {
            BinaryFormatter BF = new BinaryFormatter();
            object copiedobj = null ;

            using (MemoryStream ms = new MemoryStream())
            {
                BF.Serialize(ms, this);
                // Serialize leaves the position at the end of the stream, where Deserialize would
                // find no data, so the stream is rewound first.
                ms.Position = 0;
                copiedobj = BF.Deserialize(ms);
            }

            return copiedobj;
        }

        #endregion
        #region IDisposable Members

        /// <summary>
        /// Public entry of the dispose pattern: it releases resources, then tells the garbage
        /// collector not to run a finalizer. No finalizer is declared in this class, so the private
        /// overload is reached only from here, with disposing true.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unmanaged resources are released first, and managed ones only when the call comes from
        /// Dispose. In this class the unmanaged hook is empty unless a subclass overrides it.
        /// </summary>
        private void Dispose(bool disposing)
        {

            ReleaseUnmanagedResources();
            if (disposing)
            {
                ReleaseManagedResources();
            }
        }

        /// <summary>
        /// Override point for subclasses that own unmanaged handles; the base version does nothing.
        /// </summary>
        protected virtual void ReleaseUnmanagedResources()
        {
        }

        /// <summary>
        /// Empties each list, then drops every reference the object holds. Clear acts on the list
        /// instances themselves, so any other holder of the same list sees it emptied. Afterwards
        /// the lists are null, so any later call that touches them, including a second Dispose,
        /// throws NullReferenceException.
        /// </summary>
        protected virtual void ReleaseManagedResources()
        {
            this.Location = null;
            this.Version = null;
            this.Variant = null;
            this.Folder = null;
            this.AGNGenericBuildingTexture = null;
            this.AGNRowHouseTexture = null;
            this.BuildingHeight = null;
            this.VegetationClasses = null;
            this.VegetationDensity = null;
            this.VegetationHeights = null;
            this.list_PolyVegetation.Clear();
            this.list_RectangularVegetation.Clear();
            this.list_GenericBuilding.Clear();
            this.list_LibraryObject.Clear();
            this.list_PolyBuilding.Clear();
            this.list_RowHouse.Clear();
            this.list_GenericBuilding = null;
            this.list_LibraryObject = null;
            this.list_PolyBuilding = null;
            this.list_PolyVegetation = null;
            this.list_RectangularVegetation = null;
            this.list_RowHouse = null;
        }
        #endregion
        /// <summary>
        /// Marker GUID. The generic-building and rectangular-vegetation parsers swap it for a GUID
        /// the caller supplies. AGN_objet2String leaves out every GUID-bearing record whose GUID
        /// contains it.
        /// </summary>
        public string GUID_nul = "00000000-1111-1111-1111-000000000000";

        /// <summary>
        /// Creates an empty object: all six lists and the four header value holders are allocated
        /// and Variant is "0". Location, Version, Folder and both texture names stay null until
        /// assigned.
        /// </summary>
        public AGN_objet()
        {
            this.BuildingHeight = new BuildingHeight();
            this.VegetationClasses = new Vegetation();
            this.VegetationDensity = new Vegetation();
            this.VegetationHeights = new VegetationHeights();
            this.list_GenericBuilding = new List<ligne_AGNGenericBuilding>();
            this.list_LibraryObject = new List<ligne_AGNLibraryObject>();
            this.list_PolyBuilding = new List<ligne_AGNPolyBuilding>();
            this.list_PolyVegetation = new List<ligne_AGNPolyVegetation>();
            this.list_RectangularVegetation = new List<ligne_AGNRectangularVegetation>();
            this.list_RowHouse = new List<ligne_AGNRowHouse>();
            this.Variant = "0";          

        }
        /// <summary>
        /// Reads the text listing at chem_dossier_txt + "\" + nom_fichier_txt. Header keyword lines
        /// are parsed until the first record line appears. After that, each line is routed by its
        /// record keyword to the matching parser and the result is appended to that list.
        /// Guid_GenBuilding and Guid_Rectveget replace the marker GUID in generic building and
        /// rectangular vegetation lines. If the file is missing, the object keeps its empty lists
        /// and Folder stays unset.
        /// </summary>
        public AGN_objet(string nom_fichier_txt, string chem_dossier_txt, string nom_dossier, string Guid_GenBuilding, string Guid_Rectveget)
        {
            this.BuildingHeight = new BuildingHeight();
            this.VegetationClasses = new Vegetation();
            this.VegetationDensity = new Vegetation();
            this.VegetationHeights = new VegetationHeights();
            this.list_PolyVegetation = new List<ligne_AGNPolyVegetation>();
            this.list_RectangularVegetation = new List<ligne_AGNRectangularVegetation>();
            this.list_GenericBuilding = new List<ligne_AGNGenericBuilding>();
            this.list_PolyBuilding = new List<ligne_AGNPolyBuilding>();
            this.list_RowHouse = new List<ligne_AGNRowHouse>();
            this.list_LibraryObject = new List<ligne_AGNLibraryObject>();
            this.Variant = "0";
            // Becomes true at the first record line. From then on header keywords are no longer
            // checked, so a record line that happens to contain a word such as "Location" is not
            // read as a header.
            bool written = false;
            if (!File.Exists(chem_dossier_txt + "\\" + nom_fichier_txt))
            {
                return;
            }
            StreamReader reader = new StreamReader(chem_dossier_txt + "\\" + nom_fichier_txt, System.Text.Encoding.Default);
            string line = "";
            int indexDebut, indexFin;

            while ((line = reader.ReadLine()) != null)
            {
                if (!written)
                {
                    // A line containing this text stops reading at once. The lists keep whatever
                    // was parsed so far and Folder is not set.
                    if (line.IndexOf("is not a supported") != -1)
                    {
                        return;
                    }
                    // Takes everything after the first space: indexFin is the last index, so the
                    // length indexFin - indexDebut covers the rest of the line. Example: "Location
                    // 1234" gives indexDebut 8 and indexFin 12, so Substring(9, 4) returns "1234".
                    if (line.IndexOf("Location") != -1)
                    {
                        indexDebut = line.IndexOf(" ", 0);
                        indexFin = line.Length - 1;
                        this.Location = line.Substring(indexDebut + 1, indexFin - indexDebut);
                    }
                    // Version and Variant use the same rest-of-line extraction as Location, so the
                    // keyword is expected to be followed by exactly one separating space.
                    if (line.IndexOf("Version") != -1)
                    {
                        indexDebut = line.IndexOf(" ", 0);
                        indexFin = line.Length - 1;
                        this.Version = line.Substring(indexDebut + 1, indexFin - indexDebut);
                    }
                    if (line.IndexOf("Variant") != -1)
                    {
                        indexDebut = line.IndexOf(" ", 0);
                        indexFin = line.Length - 1;
                        this.Variant = line.Substring(indexDebut + 1, indexFin - indexDebut);
                    }
                    // Skips a fixed 23 characters, the length of "GenericBuildingTexture" plus one
                    // space. The keyword must therefore start the line, which is the layout
                    // AGN_objet2String writes.
                    if (line.IndexOf("GenericBuildingTexture", 0) != -1)
                    {
                        AGNGenericBuildingTexture = line.Substring(23, line.Length - 23);
                    }
                    // 16 is the length of "RowHouseTexture" plus one space; the keyword must
                    // likewise start the line.
                    if (line.IndexOf("RowHouseTexture", 0) != -1)
                    {
                        AGNRowHouseTexture = line.Substring(16, line.Length - 16);
                    }
                    // Reads four space-separated values. Each value starts one past a space and
                    // ends before the next space, and the fourth takes the rest of the line.
                    // Example: "BuildingHeights 10 20 30 40" gives A "10", B "20", C "30" and D
                    // "40". With fewer than four values an end search returns -1, the Substring
                    // length goes negative, and the call throws ArgumentOutOfRangeException.
                    if (line.IndexOf("BuildingHeights", 0) != -1)
                    {
                        indexDebut = line.IndexOf(" ", 0);
                        indexFin = line.IndexOf(" ", indexDebut + 1);
                        this.BuildingHeight.A = line.Substring(indexDebut + 1, indexFin - indexDebut - 1);
                        indexDebut = line.IndexOf(" ", indexFin);
                        indexFin = line.IndexOf(" ", indexDebut + 1);
                        this.BuildingHeight.B = line.Substring(indexDebut + 1, indexFin - indexDebut - 1);
                        indexDebut = line.IndexOf(" ", indexFin);
                        indexFin = line.IndexOf(" ", indexDebut + 1);
                        this.BuildingHeight.C = line.Substring(indexDebut + 1, indexFin - indexDebut - 1);
                        indexDebut = line.IndexOf(" ", indexFin);
                        indexFin = line.IndexOf(" ", indexDebut + 1);
                        this.BuildingHeight.D = line.Substring(indexDebut + 1, line.Length - indexDebut - 1);
                    }
                    // Two values: the first ends at the next space and the second runs to the end
                    // of the line.
                    if (line.IndexOf("VegetationClasses", 0) != -1)
                    {
                        indexDebut = line.IndexOf(" ", 0);
                        indexFin = line.IndexOf(" ", indexDebut + 1);
                        this.VegetationClasses.A = line.Substring(indexDebut + 1, indexFin - indexDebut - 1);
                        indexDebut = line.IndexOf(" ", indexFin);
                        indexFin = line.IndexOf(" ", indexDebut + 1);
                        this.VegetationClasses.B = line.Substring(indexDebut + 1, line.Length - indexDebut - 1);
                    }
                    if (line.IndexOf("VegetationDensity", 0) != -1)
                    {
                        indexDebut = line.IndexOf(" ", 0);
                        indexFin = line.IndexOf(" ", indexDebut + 1);
                        this.VegetationDensity.A = line.Substring(indexDebut + 1, indexFin - indexDebut - 1);
                        indexDebut = line.IndexOf(" ", indexFin);
                        indexFin = line.IndexOf(" ", indexDebut + 1);
                        this.VegetationDensity.B = line.Substring(indexDebut + 1, line.Length - indexDebut - 1);
                    }
                    // Four values, read the same way as BuildingHeights, with D taking the rest of
                    // the line.
                    if (line.IndexOf("VegetationHeights", 0) != -1)
                    {
                        indexDebut = line.IndexOf(" ", 0);
                        indexFin = line.IndexOf(" ", indexDebut + 1);
                        this.VegetationHeights.A = line.Substring(indexDebut + 1, indexFin - indexDebut - 1);
                        indexDebut = line.IndexOf(" ", indexFin);
                        indexFin = line.IndexOf(" ", indexDebut + 1);
                        this.VegetationHeights.B = line.Substring(indexDebut + 1, indexFin - indexDebut - 1);
                        indexDebut = line.IndexOf(" ", indexFin);
                        indexFin = line.IndexOf(" ", indexDebut + 1);
                        this.VegetationHeights.C = line.Substring(indexDebut + 1, indexFin - indexDebut - 1);
                        indexDebut = line.IndexOf(" ", indexFin);
                        indexFin = line.IndexOf(" ", indexDebut + 1);
                        this.VegetationHeights.D = line.Substring(indexDebut + 1, line.Length - indexDebut - 1);
                    }
                }
                // Record keywords are tested independently, so a line containing two of them would
                // be parsed by both parsers and added to both lists. Setting written ends header
                // parsing for the rest of the file.
                if (line.IndexOf("AGNGenericBuilding", 0) != -1)
                {
                    // Only the marker GUID is replaced by Guid_GenBuilding; any other GUID in the
                    // line is kept as read.
                    this.list_GenericBuilding.Add(GenericBuilding_Rect2obj(line, Guid_GenBuilding));
                    written = true;
                }
                if (line.IndexOf("AGNPolyBuilding", 0) != -1)
                {
                    this.list_PolyBuilding.Add(PolyBuilding_PolyBuild2obj(line));
                    written = true;
                }
                if (line.IndexOf("AGNRowHouse", 0) != -1)
                {
                    this.list_RowHouse.Add(RowHouse_Rect2obj(line));
                    written = true;
                }
                if (line.IndexOf("AGNLibraryObject", 0) != -1)
                {
                    this.list_LibraryObject.Add(LibraryObject_Rect2obj(line));
                    written = true;
                }
                // This test also matches lines whose keyword carries the FS9 suffix.
                // RectVeget_Rect2obj tells the two layouts apart itself.
                if (line.IndexOf("AGNRectangularVegetation", 0) != -1)
                {
                    this.list_RectangularVegetation.Add(RectVeget_Rect2obj(line, Guid_Rectveget));
                    written = true;
                }
                if (line.IndexOf("AGNPolyVegetation", 0) != -1)
                {
                    this.list_PolyVegetation.Add(PolyVeget_Poly2obj(line));
                    written = true;
                }
            }
            // Folder is assigned only after the whole file has been read.
            Folder = nom_dossier;
            reader.Close();
            reader.Dispose();
        }

        /// <summary>
        /// Builds the object from the XML file at nom_dossier + "\" + nom_fichier_xml. The file is
        /// read into one string and the four list sections are cut out by tag name. The text range
        /// of each child element is located, and its child tags are copied into new records.
        /// Building heights come from tab_buildingheight rather than the file, and Location comes
        /// from the file name.
        /// </summary>
        public AGN_objet(string nom_fichier_xml, string nom_dossier, string[] tab_buildingheight, string Guid_GenBuilding, string Guid_Rectveget)
        {

            BuildingHeight = new BuildingHeight();
            VegetationClasses = new Vegetation();
            VegetationDensity = new Vegetation();
            VegetationHeights = new VegetationHeights();
            list_PolyVegetation = new List<ligne_AGNPolyVegetation>();
            list_RectangularVegetation = new List<ligne_AGNRectangularVegetation>();
            list_GenericBuilding = new List<ligne_AGNGenericBuilding>();
            list_PolyBuilding = new List<ligne_AGNPolyBuilding>();
            list_RowHouse = new List<ligne_AGNRowHouse>();
            list_LibraryObject = new List<ligne_AGNLibraryObject>();
            Variant = "0";
            // verifi existance fichier xml
            if (!File.Exists(nom_dossier + "\\" + nom_fichier_xml))
            {
                return;
            }
            else
            {
                // lance la lecture du fichier xml
                Folder = nom_dossier;
                // The file is read into memory once. Every later lookup is a plain substring
                // search on this string, not an XML parse, so a tag is found only in the exact
                // form "<name>" with no attributes or whitespace inside the brackets.
                StreamReader reader = new StreamReader(nom_dossier + "\\" + nom_fichier_xml, System.Text.Encoding.Default);
                string str_xml_reader = reader.ReadToEnd();
                reader.Close();
                reader.Dispose();

                // ca peut etre long

                if (str_xml_reader.IndexOf("<BuildingHeightData>") != -1)
                {
                    list_balises(str_xml_reader, "BuildingHeightData");
                }

                // list ligne de chaque elementt du .xml
                List<index_balise> list_ligne_vegetationList_vegetation = new List<index_balise>();
                List<index_balise> list_ligne_BuildingList_Building = new List<index_balise>();
                List<index_balise> list_ligne_Autogen2_Autogen2Rect = new List<index_balise>();
                List<index_balise> list_ligne_RowHouseList_RowHouse = new List<index_balise>();

                // electe les structures du xml
                string str_vegetationList = "";
                string str_BuildingList = "";
                string str_RowHouseList = "";
                string str_Autogen2Rect = "";

                // Inner text of the first vegetationList element, or an empty string when the tag
                // is absent. A section of four characters or fewer is treated as empty and not
                // scanned for elements.
                str_vegetationList = xml_balise2string(str_xml_reader, "vegetationList");
                if (str_vegetationList.Length > 4)
                {
                    list_ligne_vegetationList_vegetation = list_balises(str_vegetationList, "vegetation");
                }
                str_BuildingList = xml_balise2string(str_xml_reader, "BuildingList");
                // Building elements are searched only inside the BuildingList text, so Building
                // tags elsewhere in the file are not picked up.
                if (str_BuildingList.Length > 4)
                {
                    list_ligne_BuildingList_Building = list_balises(str_BuildingList, "Building");
                }

                str_RowHouseList = xml_balise2string(str_xml_reader, "RowHouseList");
                if (str_RowHouseList.Length > 4)
                {
                    list_ligne_RowHouseList_RowHouse = list_balises(str_RowHouseList, "RowHouse");
                }
                // Library object records come from the Autogen2Objects section, one per
                // Autogen2Rect element.
                str_Autogen2Rect = xml_balise2string(str_xml_reader, "Autogen2Objects");
                if (str_Autogen2Rect.Length > 4)
                {
                    list_ligne_Autogen2_Autogen2Rect = list_balises(str_Autogen2Rect, "Autogen2Rect");
                }

                // execute la copie des données xml vers le format AGN objet

                BuildingHeight.A = tab_buildingheight[0];
                BuildingHeight.B = tab_buildingheight[1];
                BuildingHeight.C = tab_buildingheight[2];
                BuildingHeight.D = tab_buildingheight[3];
                // Drops the last six characters of the file name. A name shorter than six
                // characters makes Substring throw. Example: a 14-character name keeps its first
                // eight characters.
                Location = nom_fichier_xml.Substring(0, nom_fichier_xml.Length - 6);
                // Every object built from XML gets this fixed version string.
                Version = "1091777331";

                if (list_ligne_vegetationList_vegetation.Count > 0)
                {
                    // Each vegetation element becomes one rectangular vegetation record with the
                    // caller's GUID. Its position and size strings are copied from the element's
                    // child tags without any numeric check.
                    foreach (index_balise index_ligne in list_ligne_vegetationList_vegetation)
                    {
                        ligne_AGNRectangularVegetation vegetation_rect_en_cours = new ligne_AGNRectangularVegetation();
                        vegetation_rect_en_cours.Coord = new point_coord();
                        vegetation_rect_en_cours.Type = "AGNRectangularVegetation";
                        vegetation_rect_en_cours.GUID = Guid_Rectveget;
                        // Text from the element's opening tag up to, not including, its closing
                        // tag. Searching this slice for child tags keeps each lookup inside one
                        // element.
                        string temp_stg = xml_index2string(str_vegetationList, index_ligne.index_debut, index_ligne.index_fin);
                        vegetation_rect_en_cours.Coord.Y = xml_balise2string(temp_stg, "X");
                        vegetation_rect_en_cours.Coord.X = xml_balise2string(temp_stg, "Y");
                        vegetation_rect_en_cours.Width = xml_balise2string(temp_stg, "Width");
                        vegetation_rect_en_cours.Depth = xml_balise2string(temp_stg, "Depth");
                        this.list_RectangularVegetation.Add(vegetation_rect_en_cours);
                    }
                }

                if (list_ligne_BuildingList_Building.Count > 0)
                {
                    foreach (index_balise index_ligne in list_ligne_BuildingList_Building)
                    {
                        // Each Building element becomes a generic building carrying
                        // Guid_GenBuilding. The Anchor and Normal sections are cut out first, so
                        // their X and Y children are not confused with other X or Y tags in the
                        // same element.
                        ligne_AGNGenericBuilding building_rect_en_cours = new ligne_AGNGenericBuilding();
                        building_rect_en_cours.Coord = new point_coord();
                        building_rect_en_cours.Norm = new point_coord();
                        string temp_stg = xml_index2string(str_BuildingList, index_ligne.index_debut, index_ligne.index_fin);
                        building_rect_en_cours.Type = "AGNGenericBuilding";
                        building_rect_en_cours.GUID = Guid_GenBuilding;
                        // The nested X and Y tags are searched only within the Anchor slice; if
                        // Anchor is missing, the slice is empty and both values come back as empty
                        // strings.
                        string temp_stg_coord = xml_balise2string(temp_stg, "Anchor");
                        building_rect_en_cours.Width = xml_balise2string(temp_stg_coord, "X");
                        building_rect_en_cours.Depth = xml_balise2string(temp_stg_coord, "Y");
                        string temp_stg_norm = xml_balise2string(temp_stg, "Normal");
                        building_rect_en_cours.Norm.Y = xml_balise2string(temp_stg_norm, "X");
                        building_rect_en_cours.Norm.X = xml_balise2string(temp_stg_norm, "Y");
                        building_rect_en_cours.Coord.Y = xml_balise2string(temp_stg, "Width");
                        building_rect_en_cours.Coord.X = xml_balise2string(temp_stg, "Depth");
                        this.list_GenericBuilding.Add(building_rect_en_cours);
                    }
                }

                if (list_ligne_RowHouseList_RowHouse.Count > 0)
                {
                    foreach (index_balise index_ligne in list_ligne_RowHouseList_RowHouse)
                    {
                        // Row house records get no GUID here, which matches the text layout, where
                        // row house lines carry none.
                        ligne_AGNRowHouse RowHouse_rect_en_cours = new ligne_AGNRowHouse();
                        RowHouse_rect_en_cours.Coord = new point_coord();
                        RowHouse_rect_en_cours.Norm = new point_coord();
                        string temp_stg = xml_index2string(str_RowHouseList, index_ligne.index_debut, index_ligne.index_fin);
                        RowHouse_rect_en_cours.Type = "AGNRowHouse";
                        string temp_stg_coord = xml_balise2string(temp_stg, "Anchor");
                        RowHouse_rect_en_cours.Width = xml_balise2string(temp_stg_coord, "X");
                        RowHouse_rect_en_cours.Depth = xml_balise2string(temp_stg_coord, "Y");
                        string temp_stg_norm = xml_balise2string(temp_stg, "Normal");
                        RowHouse_rect_en_cours.Norm.Y = xml_balise2string(temp_stg_norm, "X");
                        RowHouse_rect_en_cours.Norm.X = xml_balise2string(temp_stg_norm, "Y");
                        RowHouse_rect_en_cours.Coord.Y = xml_balise2string(temp_stg, "Width");
                        RowHouse_rect_en_cours.Coord.X = xml_balise2string(temp_stg, "Depth");
                        this.list_RowHouse.Add(RowHouse_rect_en_cours);
                    }
                }

                if (list_ligne_Autogen2_Autogen2Rect.Count > 0)
                {
                    foreach (index_balise index_ligne in list_ligne_Autogen2_Autogen2Rect)
                    {
                        // Each Autogen2Rect element becomes a library object whose GUID comes from
                        // its own Autogen2RectGuid tag, not from the caller.
                        ligne_AGNLibraryObject Techmesh_rect_en_cours = new ligne_AGNLibraryObject();
                        Techmesh_rect_en_cours.Coord = new point_coord();
                        Techmesh_rect_en_cours.Norm = new point_coord();
                        string temp_stg = xml_index2string(str_Autogen2Rect, index_ligne.index_debut, index_ligne.index_fin);
                        Techmesh_rect_en_cours.Type = "AGNLibraryObject";
                        string temp_stg_guid = xml_balise2string(temp_stg, "Autogen2RectGuid");
                        // Drops the first and last character of the tag text, so for a value
                        // wrapped in braces only the content between them remains. Text shorter
                        // than two characters makes Substring throw.
                        Techmesh_rect_en_cours.GUID = temp_stg_guid.Substring(1, temp_stg_guid.Length - 2);
                        string temp_stg_coord = xml_balise2string(temp_stg, "Anchor");
                        Techmesh_rect_en_cours.Width = xml_balise2string(temp_stg_coord, "X");
                        Techmesh_rect_en_cours.Depth = xml_balise2string(temp_stg_coord, "Y");
                        string temp_stg_norm = xml_balise2string(temp_stg, "Normal");
                        Techmesh_rect_en_cours.Norm.Y = xml_balise2string(temp_stg_norm, "X");
                        Techmesh_rect_en_cours.Norm.X = xml_balise2string(temp_stg_norm, "Y");
                        Techmesh_rect_en_cours.Coord.Y = xml_balise2string(temp_stg, "Width");
                        Techmesh_rect_en_cours.Coord.X = xml_balise2string(temp_stg, "Depth");
                        this.list_LibraryObject.Add(Techmesh_rect_en_cours);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the text between the first "&lt;balise&gt;" and the next "&lt;/balise&gt;" after
        /// it, or "" when the opening tag is absent. Example: balise "X" on
        /// "&lt;A&gt;&lt;X&gt;5&lt;/X&gt;&lt;/A&gt;" returns "5". If the closing tag is missing,
        /// indexend is -1 and Substring throws.
        /// </summary>
        private string xml_balise2string(string stgAtrier, string balise)
        {
            int indexstart = 0;
            int indexend = 0;
            string returnstg = "";
            indexstart = stgAtrier.IndexOf("<" + balise + ">", indexstart);
            if (indexstart == -1) return returnstg;
            indexend = stgAtrier.IndexOf("</" + balise + ">", indexstart);
            // Moves past "<", the tag name and ">", which is the tag name length plus two
            // characters.
            indexstart = indexstart + balise.Length + 2;
            returnstg = stgAtrier.Substring(indexstart, indexend - indexstart);
            return returnstg;
        }
        /// <summary>
        /// Plain substring from index_debut up to, not including, index_fin; both must lie inside
        /// the string, with index_fin not before index_debut.
        /// </summary>
        private string xml_index2string(string stgAtrier, int index_debut, int index_fin)
        {
            string returnstg = stgAtrier.Substring(index_debut, index_fin - index_debut);
            return returnstg;
        }
        /// <summary>
        /// Locates one element. index_debut is the position of "&lt;balise&gt;" at or after
        /// index_recherche, and index_fin is the position of the following "&lt;/balise&gt;".
        /// index_next is the next "&lt;balise&gt;" after that, or -1 when none follows.
        /// </summary>
        private index_balise xml_balise2index(string stgAtrier, string balise, int index_recherche)
        {
            index_balise returnidx = new index_balise();
            if (balise == "RowHouse")
            {
                returnidx.nom = balise;
                returnidx.index_debut = stgAtrier.IndexOf("<" + balise + ">", index_recherche);
                returnidx.index_debut = stgAtrier.IndexOf("<" + balise + ">", returnidx.index_debut);
                returnidx.index_fin = stgAtrier.IndexOf("</" + balise + ">", returnidx.index_debut);
                returnidx.index_next = stgAtrier.IndexOf("</" + balise + ">", returnidx.index_fin);
                returnidx.index_next = stgAtrier.IndexOf("<" + balise + ">", returnidx.index_fin);
            }
            else
            {
                returnidx.nom = balise;
                returnidx.index_debut = stgAtrier.IndexOf("<" + balise + ">", index_recherche);
                returnidx.index_fin = stgAtrier.IndexOf("</" + balise + ">", returnidx.index_debut);
                returnidx.index_next = stgAtrier.IndexOf("<" + balise + ">", returnidx.index_fin);
            }
            return returnidx;
        }
        /// <summary>
        /// Collects the position of each "&lt;balise&gt;" element in document order. Each search
        /// restarts at the previous element's closing tag. The loop stops after adding the element
        /// whose index_next is -1, so the last element is included.
        /// </summary>
        private List<index_balise> list_balises(string stg_inter_balise, string balise)
        {
            int indexstart = 0;
            List<index_balise> returnlistidx = new List<index_balise>();
            index_balise idx = new index_balise();
            for (; idx.index_next != -1;)
            {
                idx = xml_balise2index(stg_inter_balise, balise, indexstart);
                returnlistidx.Add(idx);
                indexstart = idx.index_fin;
            }
            return returnlistidx;
        }

        /// <summary>
        /// Draws the selected record kinds of Agn_en_cours onto bmp_en_cours in place and returns
        /// that same bitmap. The drawing colour has green 5, so every covered pixel fails the
        /// green-255 test the filters use to call a spot free.
        /// </summary>
        private Bitmap AddAGNLigne2bitmap(AGN_objet Agn_en_cours, Bitmap bmp_en_cours, bool Genbuilding, bool PolyBuilding, bool LibrayObject, bool RowHouse, bool PolyVegetation, bool RectVegetation)
        {
            Color _col_dessin = Color.FromArgb(5, 5, 5);
            Brush brush_dessin = new SolidBrush(_col_dessin);
            Pen pen_dessin = new Pen(_col_dessin);
            // The bitmap width is the scale: each normalised coordinate is multiplied by it to get
            // pixels.
            int maxImgSize = bmp_en_cours.Width;
            Graphics g = Graphics.FromImage(bmp_en_cours);

            if (Genbuilding)
            {
                foreach (ligne_AGNGenericBuilding ligne_en_cours in Agn_en_cours.list_GenericBuilding)
                {
                    // Building2Poly already adds the half-width offset and clamps the corners into
                    // the image, so the polygon can be filled directly.
                    PointF[] points_array = Building2Poly(ligne_en_cours, maxImgSize);
                    g.FillPolygon(brush_dessin, points_array);
                }
            }
            if (PolyBuilding)
            {
                foreach (ligne_AGNPolyBuilding ligne_poly_en_cours in Agn_en_cours.list_PolyBuilding)
                {
                    // Polygon building vertices are multiplied by the width with no offset. The
                    // shape is only outlined, so its interior stays white and still counts as
                    // free.
                    PointF[] points_array = new PointF[ligne_poly_en_cours.List_Coord.Count];
                    int idx2 = 0;
                    foreach (point_coord pnt_en_cours in ligne_poly_en_cours.List_Coord)
                    {
                        // float.Parse without a format provider uses the current culture.
                        // Coordinate strings written with "." as the decimal mark parse as
                        // intended only where "." is the decimal separator; other cultures may
                        // misread or reject them.
                        float fx = float.Parse(pnt_en_cours.X) * maxImgSize;
                        float fy = float.Parse(pnt_en_cours.Y) * maxImgSize;
                        points_array[idx2].X = fx;
                        points_array[idx2].Y = fy;
                        idx2++;
                    }
                    g.DrawPolygon(pen_dessin, points_array);
                }
            }
            if (RowHouse)
            {
                foreach (ligne_AGNRowHouse ligne_en_cours in Agn_en_cours.list_RowHouse)
                {
                    PointF[] points_array = RowHouse2Poly(ligne_en_cours, maxImgSize);
                    g.FillPolygon(brush_dessin, points_array);
                }
            }
            if (LibrayObject)
            {
                foreach (ligne_AGNLibraryObject ligne_en_cours in Agn_en_cours.list_LibraryObject)
                {
                    PointF[] points_array = LibraryObject2Poly(ligne_en_cours, maxImgSize);
                    g.FillPolygon(brush_dessin, points_array);
                }
            }
            if (RectVegetation)
            {
                foreach (ligne_AGNRectangularVegetation ligne_rect_en_cours in Agn_en_cours.list_RectangularVegetation)
                {
                    // The rectangle's corner is the coordinate times the width plus half the
                    // width, and its size is Width and Depth times the width. Example: with width
                    // 1000, X -0.2, Y 0.1, Width 0.01 and Depth 0.02, the rectangle starts at
                    // (300, 600) and is 10 by 20 pixels.
                    float fx = float.Parse(ligne_rect_en_cours.Coord.X) * maxImgSize;
                    float fy = float.Parse(ligne_rect_en_cours.Coord.Y) * maxImgSize;
                    float fwith = float.Parse(ligne_rect_en_cours.Width) * maxImgSize;
                    float fdepth = float.Parse(ligne_rect_en_cours.Depth) * maxImgSize;
                    RectangleF rect_veget = new RectangleF(fx + maxImgSize / 2, fy + maxImgSize / 2, fwith, fdepth);
                    g.FillRectangle(brush_dessin, rect_veget);
                }
            }
            if (PolyVegetation)
            {
                foreach (ligne_AGNPolyVegetation ligne_poly_en_cours in Agn_en_cours.list_PolyVegetation)
                {
                    // Polygon vegetation is filled, with vertices scaled by the width only and no
                    // offset.
                    PointF[] points_array = new PointF[ligne_poly_en_cours.List_Coord.Count];
                    int idx2 = 0;
                    foreach (point_coord pnt_en_cours in ligne_poly_en_cours.List_Coord)
                    {
                        float fx = float.Parse(pnt_en_cours.X) * maxImgSize;
                        float fy = float.Parse(pnt_en_cours.Y) * maxImgSize;
                        points_array[idx2].X = fx;
                        points_array[idx2].Y = fy;
                        idx2++;
                    }
                    g.FillPolygon(brush_dessin, points_array);
                }
            }
            // Only the Graphics is released; the bitmap remains owned by the caller, who receives
            // the same instance back.
            g.Dispose();
            return bmp_en_cours;
        }

        /// <summary>
        /// Used as the file-name stem in Write2txt. From a text file it is the rest of the
        /// "Location" header line; from XML it is the file name minus six characters.
        /// </summary>
        public string Location { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// Starts at "0" in every constructor and is overwritten only by a Variant header line in
        /// the text file.
        /// </summary>
        public string Variant { get; set; }
        public string Folder { get; set; }
        public BuildingHeight BuildingHeight { get; set; }
        public string AGNGenericBuildingTexture { get; set; }
        public string AGNRowHouseTexture { get; set; }
        public Vegetation VegetationClasses { get; set; }
        public Vegetation VegetationDensity { get; set; }
        public VegetationHeights VegetationHeights { get; set; }
        /// <summary>
        /// Each list holds records in the order they were read. Most filters and deduplicators
        /// assign a fresh list here, so a reference taken before such a call may keep the old
        /// contents.
        /// </summary>
        public List<ligne_AGNPolyVegetation> list_PolyVegetation { get; set; }
        public List<ligne_AGNRectangularVegetation> list_RectangularVegetation { get; set; }
        public List<ligne_AGNGenericBuilding> list_GenericBuilding { get; set; }
        public List<ligne_AGNPolyBuilding> list_PolyBuilding { get; set; }
        public List<ligne_AGNRowHouse> list_RowHouse { get; set; }
        public List<ligne_AGNLibraryObject> list_LibraryObject { get; set; }

        #region convertion ligne AGN en objet
        /// <summary>
        /// Parses a generic building line whose values follow the GUID in the order Width, Depth,
        /// Norm.Y, Norm.X, Coord.Y, Coord.X. Tokenising and marker replacement work as in
        /// GenericBuilding_Rect2obj, but the raw line is not kept in Initial.
        /// </summary>
        private ligne_AGNGenericBuilding GenericBuilding_Rect2obj_FS9(string Stg_a_Trier, string Guid_Building)
        {
            ligne_AGNGenericBuilding building_rect_en_cours = new ligne_AGNGenericBuilding();
            building_rect_en_cours.Coord = new point_coord();
            building_rect_en_cours.Norm = new point_coord();
            int debut = 0;
            int fin = 0;

            if ((debut = Stg_a_Trier.IndexOf("AGNGenericBuilding", 0)) != -1)
            {
                fin = Stg_a_Trier.IndexOf(" ", debut);
                building_rect_en_cours.Type = Stg_a_Trier.Substring(debut, fin - debut);
                debut = Stg_a_Trier.IndexOf("{", fin);
                fin = Stg_a_Trier.IndexOf("}", debut);
                building_rect_en_cours.GUID = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);
                if (building_rect_en_cours.GUID == this.GUID_nul)
                {
                    building_rect_en_cours.GUID = Guid_Building;
                }

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                building_rect_en_cours.Width = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                building_rect_en_cours.Depth = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                building_rect_en_cours.Norm.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                building_rect_en_cours.Norm.X = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                building_rect_en_cours.Coord.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                building_rect_en_cours.Coord.X = Stg_a_Trier.Substring(debut + 1, Stg_a_Trier.Length - debut - 1);
            }

            return building_rect_en_cours;
        }
        /// <summary>
        /// Parses "Type {GUID} X Y NormX NormY Width Depth" into a record and stores the raw line
        /// in Initial. Example: "AGNGenericBuilding {g} 0.1 0.2 1 0 0.02 0.01" gives GUID "g",
        /// Coord (0.1, 0.2), Norm (1, 0), Width "0.02" and Depth "0.01". A line without the keyword
        /// returns a record with empty Coord and Norm and no other field set.
        /// </summary>
        private ligne_AGNGenericBuilding GenericBuilding_Rect2obj(string Stg_a_Trier, string Guid_Building)
        {
            ligne_AGNGenericBuilding building_rect_en_cours = new ligne_AGNGenericBuilding();
            building_rect_en_cours.Coord = new point_coord();
            building_rect_en_cours.Norm = new point_coord();
            int debut = 0;
            int fin = 0;

            if ((debut = Stg_a_Trier.IndexOf("AGNGenericBuilding", 0)) != -1)
            {
                building_rect_en_cours.Initial = Stg_a_Trier;
                // The type is the keyword up to the next space.
                fin = Stg_a_Trier.IndexOf(" ", debut);
                building_rect_en_cours.Type = Stg_a_Trier.Substring(debut, fin - debut);
                // The GUID is the text between the first "{" after the type and the next "}".
                debut = Stg_a_Trier.IndexOf("{", fin);
                fin = Stg_a_Trier.IndexOf("}", debut);
                building_rect_en_cours.GUID = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);
                if (building_rect_en_cours.GUID == this.GUID_nul)
                {
                    building_rect_en_cours.GUID = Guid_Building;
                }

                // Each field starts one past the space found from the previous field's end and
                // stops before the next space. A missing space gives -1, which makes the Substring
                // length negative and throws ArgumentOutOfRangeException.
                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                building_rect_en_cours.Coord.X = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                building_rect_en_cours.Coord.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                building_rect_en_cours.Norm.X = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                building_rect_en_cours.Norm.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                building_rect_en_cours.Width = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                // The last field runs to the end of the line, so any trailing characters become
                // part of Depth.
                debut = Stg_a_Trier.IndexOf(" ", fin);
                building_rect_en_cours.Depth = Stg_a_Trier.Substring(debut + 1, Stg_a_Trier.Length - debut - 1);
            }

            return building_rect_en_cours;
        }
        /// <summary>
        /// Same layout and tokenising as GenericBuilding_Rect2obj, applied to library object lines.
        /// The GUID is kept as read, even when it is the marker.
        /// </summary>
        private ligne_AGNLibraryObject LibraryObject_Rect2obj(string Stg_a_Trier)
        {
            ligne_AGNLibraryObject Techmesh_rect_en_cours = new ligne_AGNLibraryObject();
            Techmesh_rect_en_cours.Coord = new point_coord();
            Techmesh_rect_en_cours.Norm = new point_coord();
            int debut = 0;
            int fin = 0;

            if ((debut = Stg_a_Trier.IndexOf("AGNLibraryObject", 0)) != -1)
            {
                Techmesh_rect_en_cours.Initial = Stg_a_Trier;
                fin = Stg_a_Trier.IndexOf(" ", debut);
                Techmesh_rect_en_cours.Type = Stg_a_Trier.Substring(debut, fin - debut);
                debut = Stg_a_Trier.IndexOf("{", fin);
                fin = Stg_a_Trier.IndexOf("}", debut);
                Techmesh_rect_en_cours.GUID = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Techmesh_rect_en_cours.Coord.X = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Techmesh_rect_en_cours.Coord.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Techmesh_rect_en_cours.Norm.X = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Techmesh_rect_en_cours.Norm.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Techmesh_rect_en_cours.Width = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                Techmesh_rect_en_cours.Depth = Stg_a_Trier.Substring(debut + 1, Stg_a_Trier.Length - debut - 1);
            }
            return Techmesh_rect_en_cours;
        }
        /// <summary>
        /// Library object line whose values follow the GUID in the order Width, Depth, Norm.Y,
        /// Norm.X, Coord.Y, Coord.X; the raw line is kept in Initial.
        /// </summary>
        private ligne_AGNLibraryObject LibraryObject_Rect2obj_FS9(string Stg_a_Trier)
        {
            ligne_AGNLibraryObject Techmesh_rect_en_cours = new ligne_AGNLibraryObject();
            Techmesh_rect_en_cours.Coord = new point_coord();
            Techmesh_rect_en_cours.Norm = new point_coord();
            int debut = 0;
            int fin = 0;

            if ((debut = Stg_a_Trier.IndexOf("AGNLibraryObject", 0)) != -1)
            {
                Techmesh_rect_en_cours.Initial = Stg_a_Trier;
                fin = Stg_a_Trier.IndexOf(" ", debut);
                Techmesh_rect_en_cours.Type = Stg_a_Trier.Substring(debut, fin - debut);
                debut = Stg_a_Trier.IndexOf("{", fin);
                fin = Stg_a_Trier.IndexOf("}", debut);
                Techmesh_rect_en_cours.GUID = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Techmesh_rect_en_cours.Width = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Techmesh_rect_en_cours.Depth = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Techmesh_rect_en_cours.Norm.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Techmesh_rect_en_cours.Norm.X = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Techmesh_rect_en_cours.Coord.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                Techmesh_rect_en_cours.Coord.X = Stg_a_Trier.Substring(debut + 1, Stg_a_Trier.Length - debut - 1);
            }
            return Techmesh_rect_en_cours;
        }
        /// <summary>
        /// Row house lines carry no GUID: the six values follow the type directly in the order X,
        /// Y, NormX, NormY, Width, Depth. This matches what AGN_objet2String writes for row houses.
        /// </summary>
        private ligne_AGNRowHouse RowHouse_Rect2obj(string Stg_a_Trier)
        {            
            ligne_AGNRowHouse RowHouse_rect_en_cours = new ligne_AGNRowHouse();
            RowHouse_rect_en_cours.Coord = new point_coord();
            RowHouse_rect_en_cours.Norm = new point_coord();
            int debut = 0;
            int fin = 0;

            if ((debut = Stg_a_Trier.IndexOf("AGNRowHouse", 0)) != -1)
            {
                RowHouse_rect_en_cours.Initial = Stg_a_Trier;
                fin = Stg_a_Trier.IndexOf(" ", debut);
                RowHouse_rect_en_cours.Type = Stg_a_Trier.Substring(debut, fin - debut);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                RowHouse_rect_en_cours.Coord.X = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                RowHouse_rect_en_cours.Coord.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                RowHouse_rect_en_cours.Norm.X = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                RowHouse_rect_en_cours.Norm.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                RowHouse_rect_en_cours.Width = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                RowHouse_rect_en_cours.Depth = Stg_a_Trier.Substring(debut + 1, Stg_a_Trier.Length - debut - 1);
            }
            return RowHouse_rect_en_cours;
        }
        /// <summary>
        /// Row house line whose values follow the type in the order Width, Depth, Norm.Y, Norm.X,
        /// Coord.Y, Coord.X.
        /// </summary>
        private ligne_AGNRowHouse RowHouse_Rect2obj_FS9(string Stg_a_Trier)
        {
            ligne_AGNRowHouse RowHouse_rect_en_cours = new ligne_AGNRowHouse();
            RowHouse_rect_en_cours.Coord = new point_coord();
            RowHouse_rect_en_cours.Norm = new point_coord();
            int debut = 0;
            int fin = 0;

            if ((debut = Stg_a_Trier.IndexOf("AGNRowHouse", 0)) != -1)
            {
                RowHouse_rect_en_cours.Initial = Stg_a_Trier;
                fin = Stg_a_Trier.IndexOf(" ", debut);
                RowHouse_rect_en_cours.Type = Stg_a_Trier.Substring(debut, fin - debut);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                RowHouse_rect_en_cours.Width = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                RowHouse_rect_en_cours.Depth = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                RowHouse_rect_en_cours.Norm.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                RowHouse_rect_en_cours.Norm.X = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                RowHouse_rect_en_cours.Coord.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                RowHouse_rect_en_cours.Coord.X = Stg_a_Trier.Substring(debut + 1, Stg_a_Trier.Length - debut - 1);
            }
            return RowHouse_rect_en_cours;
        }
        /// <summary>
        /// Parses "Type {GUID} x1 y1 x2 y2 ..." into a list of points. Example: "AGNPolyVegetation
        /// {g} 0.1 0.2 0.3 0.4 " yields (0.1, 0.2) and (0.3, 0.4); after the last Y, the search for
        /// another space fails and the loop ends. A line without the keyword returns an empty point
        /// list.
        /// </summary>
        private ligne_AGNPolyVegetation PolyVeget_Poly2obj(string Stg_a_Trier)
        {
            ligne_AGNPolyVegetation Poly_Veget = new ligne_AGNPolyVegetation();
            Poly_Veget.List_Coord = new List<point_coord>();
            int debut = 0;
            int fin = 0;

            if ((debut = Stg_a_Trier.IndexOf("AGNPolyVegetation", 0)) != -1)
            {
                List<point_coord> liste_point_en_cours = new List<point_coord>();
                Poly_Veget.Initial = Stg_a_Trier;
                fin = Stg_a_Trier.IndexOf(" ", debut);
                Poly_Veget.Type = Stg_a_Trier.Substring(debut, fin - debut);
                debut = Stg_a_Trier.IndexOf("{", fin);
                fin = Stg_a_Trier.IndexOf("}", debut);
                Poly_Veget.GUID = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                // fin starts at the closing brace, and each pass reads one X and then one Y. The
                // loop ends when no space follows an X start, or when the last Y was taken to the
                // end of the line.
                while (fin != -1)
                {
                    point_coord NewPoint = new point_coord();
                    debut = Stg_a_Trier.IndexOf(" ", fin);
                    fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                    // A final lone value with no space after it is dropped, so no point is ever
                    // added without a Y.
                    if (fin == -1)
                        break;
                    NewPoint.X = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);
                    if (fin != -1)
                    {
                        debut = Stg_a_Trier.IndexOf(" ", fin);
                    }
                    if (fin != -1)
                    {
                        fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                    }
                    // When a space follows, Y ends there. Otherwise Y is the rest of the line and
                    // fin stays -1, which ends the loop on the next check.
                    if (fin != -1)
                    {
                        NewPoint.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);
                    }
                    else
                    {
                        NewPoint.Y = Stg_a_Trier.Substring(debut + 1, Stg_a_Trier.Length - debut - 1);
                    }
                    liste_point_en_cours.Add(NewPoint);
                }
                Poly_Veget.List_Coord = liste_point_en_cours;
            }
            return Poly_Veget;
        }
        /// <summary>
        /// Parses polygon vegetation lines with exactly the same token walk as PolyVeget_Poly2obj.
        /// </summary>
        private ligne_AGNPolyVegetation PolyVeget_Poly2obj_FS9(string Stg_a_Trier)
        {
            ligne_AGNPolyVegetation Poly_Veget = new ligne_AGNPolyVegetation();
            Poly_Veget.List_Coord = new List<point_coord>();
            int debut = 0;
            int fin = 0;

            if ((debut = Stg_a_Trier.IndexOf("AGNPolyVegetation", 0)) != -1)
            {
                List<point_coord> liste_point_en_cours = new List<point_coord>();
                Poly_Veget.Initial = Stg_a_Trier;
                fin = Stg_a_Trier.IndexOf(" ", debut);
                Poly_Veget.Type = Stg_a_Trier.Substring(debut, fin - debut);
                debut = Stg_a_Trier.IndexOf("{", fin);
                fin = Stg_a_Trier.IndexOf("}", debut);
                Poly_Veget.GUID = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);
                while (fin != -1)
                {
                    point_coord NewPoint = new point_coord();
                    debut = Stg_a_Trier.IndexOf(" ", fin);
                    fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                    if (fin == -1)
                        break;
                    NewPoint.X = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);
                    if (fin != -1)
                    {
                        debut = Stg_a_Trier.IndexOf(" ", fin);
                    }
                    if (fin != -1)
                    {
                        fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                    }
                    if (fin != -1)
                    {
                        NewPoint.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);
                    }
                    else
                    {
                        NewPoint.Y = Stg_a_Trier.Substring(debut + 1, Stg_a_Trier.Length - debut - 1);
                    }
                    liste_point_en_cours.Add(NewPoint);
                }
                Poly_Veget.List_Coord = liste_point_en_cours;
            }
            return Poly_Veget;
        }
        /// <summary>
        /// Handles two layouts. "AGNRectangularVegetation {GUID} X Y Width Depth" has the marker
        /// GUID replaced by Guid_RectVeget. The FS9-suffixed form "AGNRectangularVegetationFS9 X Y
        /// Width Depth" has no GUID: its type is normalised and the caller's GUID is used.
        /// </summary>
        private ligne_AGNRectangularVegetation RectVeget_Rect2obj(string Stg_a_Trier, string Guid_RectVeget)
        {
            ligne_AGNRectangularVegetation Rect_Veget = new ligne_AGNRectangularVegetation();
            Rect_Veget.Coord = new point_coord();
            int debut = 0;
            int fin = 0;

            // The trailing space in the search text keeps the FS9-suffixed keyword from matching
            // this block.
            if ((debut = Stg_a_Trier.IndexOf("AGNRectangularVegetation ", 0)) != -1)
            {
                Rect_Veget.Initial = Stg_a_Trier;
                fin = Stg_a_Trier.IndexOf(" ", debut);
                Rect_Veget.Type = Stg_a_Trier.Substring(debut, fin - debut);
                debut = Stg_a_Trier.IndexOf("{", fin);
                fin = Stg_a_Trier.IndexOf("}", debut);
                Rect_Veget.GUID = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);
                if (Rect_Veget.GUID == this.GUID_nul)
                {
                    Rect_Veget.GUID = Guid_RectVeget;
                }

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Rect_Veget.Coord.X = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Rect_Veget.Coord.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Rect_Veget.Width = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                Rect_Veget.Depth = Stg_a_Trier.Substring(debut + 1, Stg_a_Trier.Length - debut - 1);
            }

            // In this layout the values follow the type directly, and Initial is not set.
            if ((debut = Stg_a_Trier.IndexOf("AGNRectangularVegetationFS9", 0)) != -1)
            {
                fin = Stg_a_Trier.IndexOf(" ", debut);
                Rect_Veget.Type = "AGNRectangularVegetation";
                Rect_Veget.GUID = Guid_RectVeget;

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Rect_Veget.Coord.X = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Rect_Veget.Coord.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Rect_Veget.Width = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                Rect_Veget.Depth = Stg_a_Trier.Substring(debut + 1, Stg_a_Trier.Length - debut - 1);
            }
            return Rect_Veget;
        }
        /// <summary>
        /// Accepts only the FS9-suffixed layout, with the same field order and GUID handling as the
        /// second block of RectVeget_Rect2obj, and also keeps the raw line in Initial.
        /// </summary>
        private ligne_AGNRectangularVegetation RectVeget_Rect2obj_FS9(string Stg_a_Trier, string Guid_RectVeget)
        {
            ligne_AGNRectangularVegetation Rect_Veget = new ligne_AGNRectangularVegetation();
            Rect_Veget.Coord = new point_coord();
            int debut = 0;
            int fin = 0;

            if ((debut = Stg_a_Trier.IndexOf("AGNRectangularVegetationFS9", 0)) != -1)
            {
                Rect_Veget.Initial = Stg_a_Trier;
                fin = Stg_a_Trier.IndexOf(" ", debut);
                Rect_Veget.Type = "AGNRectangularVegetation";
                Rect_Veget.GUID = Guid_RectVeget;

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Rect_Veget.Coord.X = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Rect_Veget.Coord.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                Rect_Veget.Width = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                Rect_Veget.Depth = Stg_a_Trier.Substring(debut + 1, Stg_a_Trier.Length - debut - 1);
            }
            return Rect_Veget;
        }
        /// <summary>
        /// Parses "Type {GUID} IsClosed WallWidth x1 y1 x2 y2 ...". The two flags come first as
        /// single tokens, then coordinate pairs are read with the same loop as PolyVeget_Poly2obj.
        /// The point list stays empty when the keyword is absent.
        /// </summary>
        private ligne_AGNPolyBuilding PolyBuilding_PolyBuild2obj(string Stg_a_Trier)
        {
            ligne_AGNPolyBuilding PolyBuilding = new ligne_AGNPolyBuilding();
            PolyBuilding.List_Coord = new List<point_coord>();
            int debut = 0;
            int fin = 0;

            if ((debut = Stg_a_Trier.IndexOf("AGNPolyBuilding", 0)) != -1)
            {
                List<point_coord> liste_point_en_cours = new List<point_coord>();
                PolyBuilding.Initial = Stg_a_Trier;
                fin = Stg_a_Trier.IndexOf(" ", debut);
                PolyBuilding.Type = Stg_a_Trier.Substring(debut, fin - debut);
                debut = Stg_a_Trier.IndexOf("{", fin);
                fin = Stg_a_Trier.IndexOf("}", debut);
                PolyBuilding.GUID = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                PolyBuilding.IsClosed = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                debut = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                PolyBuilding.WallWidth = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);
                while (fin != -1)
                {
                    point_coord NewPoint = new point_coord();
                    debut = Stg_a_Trier.IndexOf(" ", fin);
                    fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                    if (fin == -1)
                        break;
                    NewPoint.X = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);

                    if (fin != -1)
                    {
                        debut = Stg_a_Trier.IndexOf(" ", fin);
                    }
                    if (fin != -1)
                    {
                        fin = Stg_a_Trier.IndexOf(" ", debut + 1);
                    }
                    if (fin != -1)
                    {
                        NewPoint.Y = Stg_a_Trier.Substring(debut + 1, fin - debut - 1);
                    }
                    else
                    {
                        NewPoint.Y = Stg_a_Trier.Substring(debut + 1, Stg_a_Trier.Length - debut - 1);
                    }
                    liste_point_en_cours.Add(NewPoint);
                }
                PolyBuilding.List_Coord = liste_point_en_cours;
            }
            return PolyBuilding;
        }
        #endregion

        #region Suppr doublons d'un objet building
        /// <summary>
        /// Removes generic buildings whose six position, normal and size strings equal another's,
        /// keeping the first of each group. For every entry, the earliest equal entry found only
        /// sets the counter, and each later equal entry is queued. Example: with equal A then B,
        /// scanning A queues B, and scanning B finds A first and queues B again. Removing B twice
        /// leaves A, since the second Remove finds nothing.
        /// </summary>
        public void SuprDoublons_GenericBuilding_old()
        {
            List<ligne_AGNGenericBuilding> liste_a_suppr = new List<ligne_AGNGenericBuilding>();

            foreach (ligne_AGNGenericBuilding ligne1 in this.list_GenericBuilding)
            {
                int doublons = 0;
                foreach (ligne_AGNGenericBuilding ligne2 in this.list_GenericBuilding)
                {
                    if ((doublons > 0) && (Compar_ligne_RectBuilding(ligne1, ligne2)))
                    {
                        doublons++;
                        liste_a_suppr.Add(ligne2);
                    }
                    if ((doublons==0) && (Compar_ligne_RectBuilding(ligne1, ligne2)))
                    {
                        doublons = 1;
                    }

                }
            }
            foreach (ligne_AGNGenericBuilding ligne in liste_a_suppr)
            {
                this.list_GenericBuilding.Remove(ligne);
            }
        }
        /// <summary>
        /// Keeps the first generic building per ID and drops later ones, preserving order.
        /// List.Contains is a linear search, so the cost grows with the square of the record count.
        /// Clear empties the old list instance before the new one is installed, so anyone still
        /// holding the old list sees it empty.
        /// </summary>
        public void SuprDoublons_GenericBuilding()
        {
            List<ligne_AGNGenericBuilding> list_retour = new List<ligne_AGNGenericBuilding>();
            List<string> list_guids = new List<string>();


            foreach (ligne_AGNGenericBuilding ligne_en_cours in this.list_GenericBuilding)
            {
                if ( ! list_guids.Contains(ligne_en_cours.ID))
                {
                    list_retour.Add(ligne_en_cours);
                    list_guids.Add(ligne_en_cours.ID);
                }
            }
            this.list_GenericBuilding.Clear();
            this.list_GenericBuilding = list_retour;
        }
        /// <summary>
        /// Same first-per-ID rule for rectangular vegetation; here the old list instance is
        /// replaced without being cleared.
        /// </summary>
        public void SuprDoublons_RectVegetation()
        {
            List<ligne_AGNRectangularVegetation> list_retour = new List<ligne_AGNRectangularVegetation>();
            List<string> list_guids = new List<string>();


            foreach (ligne_AGNRectangularVegetation ligne_en_cours in this.list_RectangularVegetation)
            {
                if (!list_guids.Contains(ligne_en_cours.ID))
                {
                    list_retour.Add(ligne_en_cours);
                    list_guids.Add(ligne_en_cours.ID);
                }
            }
            this.list_RectangularVegetation = list_retour;
        }
        /// <summary>
        /// Same first-per-ID rule for polygon vegetation, with order preserved.
        /// </summary>
        public void SuprDoublons_PolyVegetation()
        {
            List<ligne_AGNPolyVegetation> list_retour = new List<ligne_AGNPolyVegetation>();
            List<string> list_guids = new List<string>();


            foreach (ligne_AGNPolyVegetation ligne_en_cours in this.list_PolyVegetation)
            {
                if (!list_guids.Contains(ligne_en_cours.ID))
                {
                    list_retour.Add(ligne_en_cours);
                    list_guids.Add(ligne_en_cours.ID);
                }
            }
            this.list_PolyVegetation = list_retour;
        }
        /// <summary>
        /// Same first-per-ID rule for row houses.
        /// </summary>
        public void SuprDoublons_RowHouse()
        {
            List<ligne_AGNRowHouse> list_retour = new List<ligne_AGNRowHouse>();
            List<string> list_guids = new List<string>();


            foreach (ligne_AGNRowHouse ligne_en_cours in this.list_RowHouse)
            {
                if (!list_guids.Contains(ligne_en_cours.ID))
                {
                    list_retour.Add(ligne_en_cours);
                    list_guids.Add(ligne_en_cours.ID);
                }
            }
            this.list_RowHouse = list_retour;
        }
        /// <summary>
        /// Same first-per-ID rule for library objects.
        /// </summary>
        public void SuprDoublons_LibraryObject()
        {
            List<ligne_AGNLibraryObject> list_retour = new List<ligne_AGNLibraryObject>();
            List<string> list_guids = new List<string>();


            foreach (ligne_AGNLibraryObject ligne_en_cours in this.list_LibraryObject)
            {
                if (!list_guids.Contains(ligne_en_cours.ID))
                {
                    list_retour.Add(ligne_en_cours);
                    list_guids.Add(ligne_en_cours.ID);
                }
            }
            this.list_LibraryObject = list_retour;
        }
        /// <summary>
        /// Same first-per-ID rule for polygon buildings.
        /// </summary>
        public void SuprDoublons_PolyBuilding()
        {
            List<ligne_AGNPolyBuilding> list_retour = new List<ligne_AGNPolyBuilding>();
            List<string> list_guids = new List<string>();


            foreach (ligne_AGNPolyBuilding ligne_en_cours in this.list_PolyBuilding)
            {
                if (!list_guids.Contains(ligne_en_cours.ID))
                {
                    list_retour.Add(ligne_en_cours);
                    list_guids.Add(ligne_en_cours.ID);
                }
            }
            this.list_PolyBuilding = list_retour;
        }

        #endregion
        #region comparaison deux lignes rect building
        /// <summary>
        /// Returns true only when the Coord, Norm, Depth and Width strings all match exactly; the
        /// first mismatch returns false. Values are compared as text, so "1.0" and "1" count as
        /// different.
        /// </summary>
        private bool Compar_ligne_RectBuilding(ligne_AGNGenericBuilding ligne1, ligne_AGNGenericBuilding ligne2)
        {
            bool identique = false;
            int idexact = 0;
            if (ligne1.Coord.X == ligne2.Coord.X) { idexact++; } else { return identique; }
            if (ligne1.Coord.Y == ligne2.Coord.Y) { idexact++; } else { return identique; }
            if (ligne1.Norm.X == ligne2.Norm.X) { idexact++; } else { return identique; }
            if (ligne1.Norm.Y == ligne2.Norm.Y) { idexact++; } else { return identique; }
            if (ligne1.Depth == ligne2.Depth) { idexact++; } else { return identique; }
            if (ligne1.Width == ligne2.Width) { idexact++; } else { return identique; }
            if (idexact == 6) identique = true;
            return identique;
        }
        /// <summary>
        /// Same six-field text comparison for row houses.
        /// </summary>
        private bool Compar_ligne_RowHouse(ligne_AGNRowHouse ligne1, ligne_AGNRowHouse ligne2)
        {
            bool identique = false;
            int idexact = 0;
            if (ligne1.Coord.X == ligne2.Coord.X) { idexact++; } else { return identique; }
            if (ligne1.Coord.Y == ligne2.Coord.Y) { idexact++; } else { return identique; }
            if (ligne1.Norm.X == ligne2.Norm.X) { idexact++; } else { return identique; }
            if (ligne1.Norm.Y == ligne2.Norm.Y) { idexact++; } else { return identique; }
            if (ligne1.Depth == ligne2.Depth) { idexact++; } else { return identique; }
            if (ligne1.Width == ligne2.Width) { idexact++; } else { return identique; }
            if (idexact == 6) identique = true;
            return identique;
        }
        /// <summary>
        /// Same six-field text comparison for library objects.
        /// </summary>
        private bool Compar_ligne_LibraryObject(ligne_AGNLibraryObject ligne1, ligne_AGNLibraryObject ligne2)
        {
            bool identique = false;
            int idexact = 0;
            if (ligne1.Coord.X == ligne2.Coord.X) { idexact++; } else { return identique; }
            if (ligne1.Coord.Y == ligne2.Coord.Y) { idexact++; } else { return identique; }
            if (ligne1.Norm.X == ligne2.Norm.X) { idexact++; } else { return identique; }
            if (ligne1.Norm.Y == ligne2.Norm.Y) { idexact++; } else { return identique; }
            if (ligne1.Depth == ligne2.Depth) { idexact++; } else { return identique; }
            if (ligne1.Width == ligne2.Width) { idexact++; } else { return identique; }
            if (idexact == 6) identique = true;
            return identique;
        }
        /// <summary>
        /// Counts one for equal vertex counts plus one for each index whose X strings match, and
        /// returns false at the first X mismatch. The result is true when the count exceeds the
        /// vertex number; two records with no vertices compare equal.
        /// </summary>
        private bool Compar_ligne_PolyBuilding(ligne_AGNPolyBuilding ligne1, ligne_AGNPolyBuilding ligne2)
        {
            bool identique = false;
            int idexact = 0;
            if (ligne1.List_Coord.Count == ligne2.List_Coord.Count)
            {
                idexact++;
                for (int x = 0; x < ligne1.List_Coord.Count;x++)
                {
                    if (ligne1.List_Coord[x].X == ligne2.List_Coord[x].X)
                    { idexact++; } else { return identique; }
                }
            }

            if (idexact > ligne1.List_Coord.Count) identique = true;
            return identique;
        }
        /// <summary>
        /// Four-field text comparison of position and size; vegetation records carry no normal.
        /// </summary>
        private bool Compar_ligne_rectVeget(ligne_AGNRectangularVegetation ligne1, ligne_AGNRectangularVegetation ligne2)
        {
            bool identique = false;
            int idexact = 0;
            if (ligne1.Coord.X == ligne2.Coord.X) { idexact++; } else { return identique; }
            if (ligne1.Coord.Y == ligne2.Coord.Y) { idexact++; } else { return identique; }
            if (ligne1.Depth == ligne2.Depth) { idexact++; } else { return identique; }
            if (ligne1.Width == ligne2.Width) { idexact++; } else { return identique; }
            if (idexact == 4) identique = true;
            return identique;
        }
        /// <summary>
        /// Polygon vegetation comparison built the same way as Compar_ligne_PolyBuilding.
        /// </summary>
        private bool Compar_ligne_PolyVeget(ligne_AGNPolyVegetation ligne1, ligne_AGNPolyVegetation ligne2)
        {
            bool identique = false;
            int idexact = 0;
            if (ligne1.List_Coord.Count == ligne2.List_Coord.Count)
            {
                idexact++;
                for (int x = 0; x < ligne1.List_Coord.Count; x++)
                {
                    if (ligne1.List_Coord[x].X == ligne2.List_Coord[x].X)
                    { idexact++; } else { return identique; }
                }
            }

            if (idexact > ligne1.List_Coord.Count) identique = true;
            return identique;
        }
        #endregion

        #region supprime les lignes incluses dans un polygone vegetation
        /// <summary>
        /// Removes rectangular vegetation that touches polygon vegetation. Polygons are filled
        /// black on a white square of _resolution+1 pixels, and a rectangle whose four sampled
        /// corners are all still white is kept. A touching rectangle survives only at random, one
        /// time in _inv_tolerance-1; when _inv_tolerance is 100, touching rectangles are always
        /// dropped. Polygon vegetation itself is left unchanged.
        /// </summary>
        public void Trie_Vegetation(int _resolution, int _inv_tolerance)
        {
            //create mask
            Color _col_white = Color.FromArgb(255, 255, 255);
            Color _col_black = Color.FromArgb(0, 0, 0);
            Brush Black_brush = new SolidBrush(_col_black);
            List<ligne_AGNRectangularVegetation> __list_Rect_vegetation = this.list_RectangularVegetation;
            List<ligne_AGNPolyVegetation> __list_Poly_vegetation = this.list_PolyVegetation;
            List<ligne_AGNRectangularVegetation> __list_Rect_vegetation_FINAL = new List<ligne_AGNRectangularVegetation>();
            int maxImgSize = _resolution;
            // The extra pixel keeps the clamped sample indices, which reach at most _resolution-1,
            // inside the image.
            Bitmap bmp_en_cours = new Bitmap(maxImgSize + 1, maxImgSize + 1, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(bmp_en_cours);
            g.Clear(_col_white);


            foreach (ligne_AGNPolyVegetation ligne_poly_en_cours in __list_Poly_vegetation)
            {

                // Each polygon becomes a PointF array with one entry per stored vertex; an
                // unparsable coordinate makes float.Parse throw FormatException.
                PointF[] points_array = new PointF[ligne_poly_en_cours.List_Coord.Count];
                int idx2 = 0;
                foreach (point_coord pnt_en_cours in ligne_poly_en_cours.List_Coord)
                {
                    // Polygon vertices are multiplied by the resolution only, with no half-size
                    // offset.
                    float fx = float.Parse(pnt_en_cours.X) * maxImgSize;
                    float fy = float.Parse(pnt_en_cours.Y) * maxImgSize;
                    points_array[idx2].X = fx;
                    points_array[idx2].Y = fy;
                    idx2++;
                }
                g.FillPolygon(Black_brush, points_array);

            }

            // One generator serves the whole pass, so each rectangle gets its own draw from the
            // same sequence.
            Random rnd_repeat = new Random();
            foreach (ligne_AGNRectangularVegetation ligne_rect_en_cours in __list_Rect_vegetation)
            {
                float fx = float.Parse(ligne_rect_en_cours.Coord.X) * maxImgSize;
                float fy = float.Parse(ligne_rect_en_cours.Coord.Y) * maxImgSize;
                float fwith = float.Parse(ligne_rect_en_cours.Width) * maxImgSize;
                float fdepth = float.Parse(ligne_rect_en_cours.Depth) * maxImgSize;
                // point centre
                int itmpx = (int)Math.Ceiling(fx) + (maxImgSize / 2);
                int itmpy = (int)Math.Ceiling(fy) + (maxImgSize / 2);
                int itmpwith = (int)Math.Ceiling(fwith);
                int itmpdepth = (int)Math.Ceiling(fdepth);

                int rectx = (int)Math.Ceiling(fx + ((maxImgSize / 2) + fwith));
                int recty = (int)Math.Ceiling(fy + ((maxImgSize / 2) + fdepth));
                // Clamps every sample into 1 to _resolution-1 so GetPixel stays inside the image.
                // A rectangle lying wholly outside is therefore tested at border pixels.
                if (itmpx >= maxImgSize) itmpx = maxImgSize - 1;
                if (rectx >= maxImgSize) rectx = maxImgSize - 1;
                if (itmpy >= maxImgSize) itmpy = maxImgSize - 1;
                if (recty >= maxImgSize) recty = maxImgSize - 1;
                if (itmpx <= 0) itmpx = 1;
                if (rectx <= 0) rectx = 1;
                if (itmpy <= 0) itmpy = 1;
                if (recty <= 0) recty = 1;
                // The checks are nested, so the first non-free corner stops sampling. Green 255
                // marks a pixel still at the white clear colour.
                Color _coltmp = bmp_en_cours.GetPixel(itmpx, itmpy);
                if (_coltmp.G == 255)
                {
                    Color _coltmp1 = bmp_en_cours.GetPixel(rectx, itmpy);
                    if (_coltmp1.G == 255)
                    {
                        Color _coltmp2 = bmp_en_cours.GetPixel(itmpx, recty);
                        if (_coltmp2.G == 255)
                        {
                            Color _coltmp3 = bmp_en_cours.GetPixel(rectx, recty);
                            if (_coltmp3.G == 255)
                            {
                                __list_Rect_vegetation_FINAL.Add(ligne_rect_en_cours);
                                continue;
                            }
                        }
                    }
                }
                // Random.Next(1, n) returns 1 to n-1, so the keep chance is 1 in n-1. Example:
                // _inv_tolerance 10 keeps about one touching rectangle in nine. A value below 1
                // makes Next throw ArgumentOutOfRangeException, and 1 keeps every one.
                if (_inv_tolerance != 100)
                {
                    int itmp = rnd_repeat.Next(1, _inv_tolerance);
                    if (itmp == 1)
                    {
                        __list_Rect_vegetation_FINAL.Add(ligne_rect_en_cours);
                    }
                }
            }
            g.Dispose();
            bmp_en_cours.Dispose();
            // The graphics and bitmap are released before the list is replaced by the survivors.
            list_RectangularVegetation = __list_Rect_vegetation_FINAL;
        }
        #endregion
        #region remplace les lignes d'un poly veget par les elts du tree grid
        /// <summary>
        /// Fills polygon vegetation with cells from tree_grid. Polygons are sorted by GUID and
        /// handled in groups of equal GUID: each group is drawn black on a cleared mask. Every grid
        /// cell touching the group may then be added, at a 1 in _inv_tolerance-1 chance, as a copy
        /// carrying the group's GUID. The new cells are appended to rectangular vegetation and
        /// polygon vegetation is emptied. With no polygons, nothing changes.
        /// </summary>
        public void Replace_Vegetation(List<ligne_AGNRectangularVegetation> tree_grid, int _resolution, int _inv_tolerance)
        {
            if (this.list_PolyVegetation.Count < 1) { return; }
            //create mask
            Color _col_white = Color.FromArgb(255, 255, 255);
            Color _col_black = Color.FromArgb(0, 0, 0);
            Brush Black_brush = new SolidBrush(_col_black);
            List<ligne_AGNRectangularVegetation> __list_Rect_vegetation_FINAL = new List<ligne_AGNRectangularVegetation>();
            // Sorting makes polygons with the same GUID adjacent, which the group-end test below
            // relies on. The sort installs a new list instance.
            list_PolyVegetation = Enumerable.ToList(Enumerable.OrderBy(list_PolyVegetation, c => c.GUID));
            int idl = 0;
            int maxImgSize = _resolution;
            Bitmap bmp_en_cours = new Bitmap(maxImgSize + 1, maxImgSize + 1, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(bmp_en_cours);
            g.Clear(_col_white);
            // GUID of the group currently being drawn; it starts as the first polygon's GUID.
            string guidtmp = list_PolyVegetation[idl].GUID;
            for (int idwhile = idl; idwhile< this.list_PolyVegetation.Count; idwhile++)
            {
                if (this.list_PolyVegetation[idwhile].GUID == guidtmp)
                {
                    // Polygon vertices are scaled by the resolution without offset, as in
                    // Trie_Vegetation.
                    PointF[] points_array = new PointF[this.list_PolyVegetation[idwhile].List_Coord.Count];
                    int idx2 = 0;
                    foreach (point_coord pnt_en_cours in this.list_PolyVegetation[idwhile].List_Coord)
                    {
                        float fx = float.Parse(pnt_en_cours.X) * maxImgSize;
                        float fy = float.Parse(pnt_en_cours.Y) * maxImgSize;
                        points_array[idx2].X = fx;
                        points_array[idx2].Y = fy;
                        idx2++;
                    }
                    g.FillPolygon(Black_brush, points_array);
                }                
                          
                // A group ends at the last polygon or where the next GUID differs; the first test
                // short-circuits, so the index never passes the end. Example: for GUIDs A, A, B,
                // cells are tested after index 1 for group A and after index 2 for group B.
                if (idwhile == this.list_PolyVegetation.Count - 1 || this.list_PolyVegetation[idwhile + 1].GUID != guidtmp)
                {
                    Random rnd_repeat = new Random();
                    foreach (ligne_AGNRectangularVegetation ligne_rect_en_cours in tree_grid)
                    {
                        // Grid cells use the same anchor and far-corner sampling, with clamping to
                        // 1 to _resolution-1, as Trie_Vegetation.
                        float fx = float.Parse(ligne_rect_en_cours.Coord.X) * maxImgSize;
                        float fy = float.Parse(ligne_rect_en_cours.Coord.Y) * maxImgSize;
                        float fwith = float.Parse(ligne_rect_en_cours.Width) * maxImgSize;
                        float fdepth = float.Parse(ligne_rect_en_cours.Depth) * maxImgSize;
                        // point centre
                        int itmpx = (int)Math.Ceiling(fx) + (maxImgSize / 2);
                        int itmpy = (int)Math.Ceiling(fy) + (maxImgSize / 2);
                        int itmpwith = (int)Math.Ceiling(fwith);
                        int itmpdepth = (int)Math.Ceiling(fdepth);

                        int rectx = (int)Math.Ceiling(fx + ((maxImgSize / 2) + fwith));
                        int recty = (int)Math.Ceiling(fy + ((maxImgSize / 2) + fdepth));
                        if (itmpx >= maxImgSize) itmpx = maxImgSize - 1;
                        if (rectx >= maxImgSize) rectx = maxImgSize - 1;
                        if (itmpy >= maxImgSize) itmpy = maxImgSize - 1;
                        if (recty >= maxImgSize) recty = maxImgSize - 1;
                        if (itmpx <= 0) itmpx = 1;
                        if (rectx <= 0) rectx = 1;
                        if (itmpy <= 0) itmpy = 1;
                        if (recty <= 0) recty = 1;
                        Color _coltmp = bmp_en_cours.GetPixel(itmpx, itmpy);
                        if (_coltmp.G == 255)
                        {
                            Color _coltmp1 = bmp_en_cours.GetPixel(rectx, itmpy);
                            if (_coltmp1.G == 255)
                            {
                                Color _coltmp2 = bmp_en_cours.GetPixel(itmpx, recty);
                                if (_coltmp2.G == 255)
                                {
                                    Color _coltmp3 = bmp_en_cours.GetPixel(rectx, recty);
                                    if (_coltmp3.G == 255)
                                    {
                                        // All four corners white means the cell lies outside every
                                        // polygon of the group, so it is not added.
                                        continue;
                                    }
                                }
                            }
                        }

                        // Unlike Trie_Vegetation there is no special value: every touching cell
                        // has the same 1 in _inv_tolerance-1 chance, and _inv_tolerance below 1
                        // throws.
                        int itmp = rnd_repeat.Next(1, _inv_tolerance);
                        if (itmp == 1)
                        {
                            // A copy is taken because the same grid object is tested for every
                            // group. Setting the GUID on the original would change it for every
                            // group that had already taken that cell.
                            ligne_AGNRectangularVegetation ligne_copie = Copie_ligne_RectVeget(ligne_rect_en_cours);
                            ligne_copie.GUID = guidtmp;
                            __list_Rect_vegetation_FINAL.Add(ligne_copie);
                        }
                    }
                    // The mask is cleared so the next group is tested against its own polygons
                    // only.
                    g.Clear(_col_white);
                    if (idwhile + 1 < this.list_PolyVegetation.Count)
                    {                       
                        // The next group's GUID is read only when another polygon exists, so the
                        // index stays in range.
                        guidtmp = this.list_PolyVegetation[idwhile +1].GUID;
                    }
                }
            }
            g.Dispose();
            bmp_en_cours.Dispose();
            // New cells are added after the existing rectangles, and all polygons are removed from
            // this object.
            list_RectangularVegetation.AddRange(__list_Rect_vegetation_FINAL);
            this.list_PolyVegetation.Clear();
        }
        /// <summary>
        /// Deep copy of one record through BinaryFormatter, so its type and everything it
        /// references must be serializable.
        /// </summary>
        private ligne_AGNRectangularVegetation Copie_ligne_RectVeget(ligne_AGNRectangularVegetation ligne)
        {
            BinaryFormatter BF = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                BF.Serialize(ms, ligne);
                ms.Position = 0;
                return (ligne_AGNRectangularVegetation)BF.Deserialize(ms);
            }
        }
        /// <summary>
        /// Per-polygon form of Replace_Vegetation: each polygon gets its own mask and bitmap, and
        /// selected grid cells receive that polygon's GUID. The grid object itself is added after
        /// its GUID is set. A cell chosen for several polygons therefore appears several times as
        /// one shared object carrying the GUID set last.
        /// </summary>
        public void Replace_Vegetation_old(List<ligne_AGNRectangularVegetation> tree_grid, int _resolution, int _inv_tolerance)
        {
            //create mask
            Color _col_white = Color.FromArgb(255, 255, 255);
            Color _col_black = Color.FromArgb(0, 0, 0);
            Brush Black_brush = new SolidBrush(_col_black);
            List<ligne_AGNRectangularVegetation> __list_Rect_vegetation_FINAL = new List<ligne_AGNRectangularVegetation>();
            list_PolyVegetation = Enumerable.ToList(Enumerable.OrderBy(list_PolyVegetation, c => c.GUID));
            foreach (ligne_AGNPolyVegetation ligne_poly_en_cours in list_PolyVegetation)
            {
                int maxImgSize = _resolution;
                Bitmap bmp_en_cours = new Bitmap(maxImgSize + 1, maxImgSize + 1, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(bmp_en_cours);
                g.Clear(_col_white);

                PointF[] points_array = new PointF[ligne_poly_en_cours.List_Coord.Count];
                int idx2 = 0;
                foreach (point_coord pnt_en_cours in ligne_poly_en_cours.List_Coord)
                {
                    float fx = float.Parse(pnt_en_cours.X) * maxImgSize;
                    float fy = float.Parse(pnt_en_cours.Y) * maxImgSize;
                    points_array[idx2].X = fx;
                    points_array[idx2].Y = fy;
                    idx2++;
                }
                g.FillPolygon(Black_brush, points_array);

                Random rnd_repeat = new Random();
                foreach (ligne_AGNRectangularVegetation ligne_rect_en_cours in tree_grid)
                {
                    float fx = float.Parse(ligne_rect_en_cours.Coord.X) * maxImgSize;
                    float fy = float.Parse(ligne_rect_en_cours.Coord.Y) * maxImgSize;
                    float fwith = float.Parse(ligne_rect_en_cours.Width) * maxImgSize;
                    float fdepth = float.Parse(ligne_rect_en_cours.Depth) * maxImgSize;
                    // point centre
                    int itmpx = (int)Math.Ceiling(fx) + (maxImgSize / 2);
                    int itmpy = (int)Math.Ceiling(fy) + (maxImgSize / 2);
                    int itmpwith = (int)Math.Ceiling(fwith);
                    int itmpdepth = (int)Math.Ceiling(fdepth);

                    int rectx = (int)Math.Ceiling(fx + ((maxImgSize / 2) + fwith));
                    int recty = (int)Math.Ceiling(fy + ((maxImgSize / 2) + fdepth));
                    if (itmpx >= maxImgSize) itmpx = maxImgSize - 1;
                    if (rectx >= maxImgSize) rectx = maxImgSize - 1;
                    if (itmpy >= maxImgSize) itmpy = maxImgSize - 1;
                    if (recty >= maxImgSize) recty = maxImgSize - 1;
                    if (itmpx <= 0) itmpx = 1;
                    if (rectx <= 0) rectx = 1;
                    if (itmpy <= 0) itmpy = 1;
                    if (recty <= 0) recty = 1;
                    Color _coltmp = bmp_en_cours.GetPixel(itmpx, itmpy);
                    if (_coltmp.G == 255)
                    {
                        Color _coltmp1 = bmp_en_cours.GetPixel(rectx, itmpy);
                        if (_coltmp1.G == 255)
                        {
                            Color _coltmp2 = bmp_en_cours.GetPixel(itmpx, recty);
                            if (_coltmp2.G == 255)
                            {
                                Color _coltmp3 = bmp_en_cours.GetPixel(rectx, recty);
                                if (_coltmp3.G == 255)
                                {
                                    continue;
                                }
                            }
                        }
                    }

                    int itmp = rnd_repeat.Next(1, _inv_tolerance);
                    if (itmp == 1)
                    {
                        ligne_rect_en_cours.GUID = ligne_poly_en_cours.GUID;
                        __list_Rect_vegetation_FINAL.Add(ligne_rect_en_cours);
                    }
                }

                g.Dispose();
                bmp_en_cours.Dispose();
            }
            list_RectangularVegetation.AddRange(__list_Rect_vegetation_FINAL);
            list_PolyVegetation.Clear();
        }
        #endregion

        #region supprime les vegetations qui sont sous un batiment
        /// <summary>
        /// Removes rectangular vegetation lying under buildings. Generic buildings, library objects
        /// and row houses are drawn onto a white mask of _resolution+1 pixels, and a rectangle is
        /// kept only when all four sampled corners are still white. Unlike Trie_Vegetation, there
        /// is no random keep.
        /// </summary>
        public void Trie_VegetOnBuilding(int _resolution)
        {
            //create mask
            Color _col_white = Color.FromArgb(255, 255, 255);
            Color _col_black = Color.FromArgb(0, 0, 0);
            Brush Black_brush = new SolidBrush(_col_black);
            List<ligne_AGNRectangularVegetation> __list_Rect_vegetation = this.list_RectangularVegetation;
            List<ligne_AGNPolyVegetation> __list_Poly_vegetation = this.list_PolyVegetation;
            List<ligne_AGNRectangularVegetation> __list_Rect_vegetation_FINAL = new List<ligne_AGNRectangularVegetation>();
            int maxImgSize = _resolution;
            Bitmap bmp_en_cours = new Bitmap(maxImgSize + 1, maxImgSize + 1, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(bmp_en_cours);
            g.Clear(_col_white);
            // The flags select generic buildings, library objects and row houses; polygon
            // buildings and both vegetation kinds are not drawn. AddAGNLigne2bitmap scales by the
            // bitmap width, which is _resolution+1.
            bmp_en_cours = AddAGNLigne2bitmap(this, bmp_en_cours, true, false, true, true, false, false);

            foreach (ligne_AGNRectangularVegetation ligne_rect_en_cours in __list_Rect_vegetation)
            {
                // Rectangle corners are sampled and clamped exactly as in Trie_Vegetation, using
                // _resolution as the scale.
                float fx = float.Parse(ligne_rect_en_cours.Coord.X) * maxImgSize;
                float fy = float.Parse(ligne_rect_en_cours.Coord.Y) * maxImgSize;
                float fwith = float.Parse(ligne_rect_en_cours.Width) * maxImgSize;
                float fdepth = float.Parse(ligne_rect_en_cours.Depth) * maxImgSize;
                // point centre
                int itmpx = (int)Math.Ceiling(fx) + (maxImgSize / 2);
                int itmpy = (int)Math.Ceiling(fy) + (maxImgSize / 2);
                int itmpwith = (int)Math.Ceiling(fwith);
                int itmpdepth = (int)Math.Ceiling(fdepth);

                int rectx = (int)Math.Ceiling(fx + ((maxImgSize / 2) + fwith));
                int recty = (int)Math.Ceiling(fy + ((maxImgSize / 2) + fdepth));
                if (itmpx >= maxImgSize) itmpx = maxImgSize - 1;
                if (rectx >= maxImgSize) rectx = maxImgSize - 1;
                if (itmpy >= maxImgSize) itmpy = maxImgSize - 1;
                if (recty >= maxImgSize) recty = maxImgSize - 1;
                if (itmpx <= 0) itmpx = 1;
                if (rectx <= 0) rectx = 1;
                if (itmpy <= 0) itmpy = 1;
                if (recty <= 0) recty = 1;
                Color _coltmp = bmp_en_cours.GetPixel(itmpx, itmpy);
                if (_coltmp.G == 255)
                {
                    Color _coltmp1 = bmp_en_cours.GetPixel(rectx, itmpy);
                    if (_coltmp1.G == 255)
                    {
                        Color _coltmp2 = bmp_en_cours.GetPixel(itmpx, recty);
                        if (_coltmp2.G == 255)
                        {
                            Color _coltmp3 = bmp_en_cours.GetPixel(rectx, recty);
                            if (_coltmp3.G == 255)
                            {
                                __list_Rect_vegetation_FINAL.Add(ligne_rect_en_cours);
                            }
                        }
                    }
                }
            }
            g.Dispose();
            list_RectangularVegetation = __list_Rect_vegetation_FINAL;
        }

        /// <summary>
        /// Keeps rectangular vegetation whose four sampled corners have green 255 in the caller's
        /// mask, using the same sampling and clamping as Trie_Vegetation. The mask must be at least
        /// _resolution pixels on each side.
        /// </summary>
        private void Trie_LigneRectVegetOnBitmap(Bitmap m_objmasque, int _resolution)
        {
            List<ligne_AGNRectangularVegetation> trie = new List<ligne_AGNRectangularVegetation>();
            List<ligne_AGNRectangularVegetation> __list_Rect_vegetation = list_RectangularVegetation;
            int maxImgSize = _resolution;

            foreach (ligne_AGNRectangularVegetation ligne_rect_en_cours in __list_Rect_vegetation)
            {
                float fx = float.Parse(ligne_rect_en_cours.Coord.X) * maxImgSize;
                float fy = float.Parse(ligne_rect_en_cours.Coord.Y) * maxImgSize;
                float fwith = float.Parse(ligne_rect_en_cours.Width) * maxImgSize;
                float fdepth = float.Parse(ligne_rect_en_cours.Depth) * maxImgSize;
                // point centre
                int itmpx = (int)Math.Ceiling(fx) + (maxImgSize / 2);
                int itmpy = (int)Math.Ceiling(fy) + (maxImgSize / 2);
                int itmpwith = (int)Math.Ceiling(fwith);
                int itmpdepth = (int)Math.Ceiling(fdepth);

                int rectx = (int)Math.Ceiling(fx + ((maxImgSize / 2) + fwith));
                int recty = (int)Math.Ceiling(fy + ((maxImgSize / 2) + fdepth));
                if (itmpx >= maxImgSize) itmpx = maxImgSize - 1;
                if (rectx >= maxImgSize) rectx = maxImgSize - 1;
                if (itmpy >= maxImgSize) itmpy = maxImgSize - 1;
                if (recty >= maxImgSize) recty = maxImgSize - 1;
                if (itmpx <= 0) itmpx = 1;
                if (rectx <= 0) rectx = 1;
                if (itmpy <= 0) itmpy = 1;
                if (recty <= 0) recty = 1;
                Color _coltmp = m_objmasque.GetPixel(itmpx, itmpy);
                if (_coltmp.G == 255)
                {
                    Color _coltmp1 = m_objmasque.GetPixel(rectx, itmpy);
                    if (_coltmp1.G == 255)
                    {
                        Color _coltmp2 = m_objmasque.GetPixel(itmpx, recty);
                        if (_coltmp2.G == 255)
                        {
                            Color _coltmp3 = m_objmasque.GetPixel(rectx, recty);
                            if (_coltmp3.G == 255)
                            {
                                trie.Add(ligne_rect_en_cours);
                            }
                        }
                    }
                }
            }
            list_RectangularVegetation = trie;
        }
        /// <summary>
        /// Keeps generic buildings whose four corners from Get_coord_Rect_building all have green
        /// 255 in the mask. Corners are scaled by _resolution, shifted by half of it and rounded
        /// up. Example: corner (0.1, 0.1) at resolution 1000 is sampled at (600, 600).
        /// </summary>
        private void Trie_LigneBuildOnBitmap(Bitmap m_objmasque, int _resolution)
        {
            List<ligne_AGNGenericBuilding> trie = new List<ligne_AGNGenericBuilding>();
            List<ligne_AGNGenericBuilding> __list_Rect_Build = list_GenericBuilding;
            int maxImgSize = _resolution;

            foreach (ligne_AGNGenericBuilding ligne_rect_en_cours in __list_Rect_Build)
            {
                Rectangle_building rectbuild = Get_coord_Rect_building(ligne_rect_en_cours);
                float fx_0 = rectbuild.Points[0].X * maxImgSize;
                float fy_0 = rectbuild.Points[0].Y * maxImgSize;
                float fx_1 = rectbuild.Points[1].X * maxImgSize;
                float fy_1 = rectbuild.Points[1].Y * maxImgSize;
                float fx_2 = rectbuild.Points[2].X * maxImgSize;
                float fy_2 = rectbuild.Points[2].Y * maxImgSize;
                float fx_3 = rectbuild.Points[3].X * maxImgSize;
                float fy_3 = rectbuild.Points[3].Y * maxImgSize;
                // point centre
                int itmpx_0 = (int)Math.Ceiling(fx_0) + (maxImgSize / 2);
                int itmpy_0 = (int)Math.Ceiling(fy_0) + (maxImgSize / 2);
                int itmpx_1 = (int)Math.Ceiling(fx_1) + (maxImgSize / 2);
                int itmpy_1 = (int)Math.Ceiling(fy_1) + (maxImgSize / 2);
                int itmpx_2 = (int)Math.Ceiling(fx_2) + (maxImgSize / 2);
                int itmpy_2 = (int)Math.Ceiling(fy_2) + (maxImgSize / 2);
                int itmpx_3 = (int)Math.Ceiling(fx_3) + (maxImgSize / 2);
                int itmpy_3 = (int)Math.Ceiling(fy_3) + (maxImgSize / 2);

                // Negative indices become 1 and indices above _resolution become _resolution-1.
                // Exactly 0 and exactly _resolution pass unchanged, so the mask needs at least
                // _resolution+1 pixels per side.
                if (itmpx_0 < 0) itmpx_0 = 1;
                if (itmpx_1 < 0) itmpx_1 = 1;
                if (itmpx_2 < 0) itmpx_2 = 1;
                if (itmpx_3 < 0) itmpx_3 = 1;
                if (itmpy_0 < 0) itmpy_0 = 1;
                if (itmpy_1 < 0) itmpy_1 = 1;
                if (itmpy_2 < 0) itmpy_2 = 1;
                if (itmpy_3 < 0) itmpy_3 = 1;

                if (itmpx_0 > maxImgSize) itmpx_0 = maxImgSize - 1;
                if (itmpx_1 > maxImgSize) itmpx_1 = maxImgSize - 1;
                if (itmpx_2 > maxImgSize) itmpx_2 = maxImgSize - 1;
                if (itmpx_3 > maxImgSize) itmpx_3 = maxImgSize - 1;
                if (itmpy_0 > maxImgSize) itmpy_0 = maxImgSize - 1;
                if (itmpy_1 > maxImgSize) itmpy_1 = maxImgSize - 1;
                if (itmpy_2 > maxImgSize) itmpy_2 = maxImgSize - 1;
                if (itmpy_3 > maxImgSize) itmpy_3 = maxImgSize - 1;
                // All four corner pixels must be free; one covered corner drops the building.
                Color _coltmp = m_objmasque.GetPixel(itmpx_0, itmpy_0);
                if (_coltmp.G == 255)
                {
                    Color _coltmp1 = m_objmasque.GetPixel(itmpx_1, itmpy_1);
                    if (_coltmp1.G == 255)
                    {
                        Color _coltmp2 = m_objmasque.GetPixel(itmpx_2, itmpy_2);
                        if (_coltmp2.G == 255)
                        {
                            if (m_objmasque.GetPixel(itmpx_3, itmpy_3).G == 255)
                            {
                                trie.Add(ligne_rect_en_cours);
                            }
                        }
                    }
                }
            }
            list_GenericBuilding = trie;
        }
        /// <summary>
        /// Same corner test for library objects, with corners from Get_coord_Rect_LibObj and the
        /// same clamping.
        /// </summary>
        private void Trie_LigneLibObjOnBitmap(Bitmap m_objmasque, int _resolution)
        {
            List<ligne_AGNLibraryObject> trie = new List<ligne_AGNLibraryObject>();
            List<ligne_AGNLibraryObject> __list_Rect_LibObj = list_LibraryObject;
            int maxImgSize = _resolution;

            foreach (ligne_AGNLibraryObject ligne_rect_en_cours in __list_Rect_LibObj)
            {
                Rectangle_building rectbuild = Get_coord_Rect_LibObj(ligne_rect_en_cours);
                float fx_0 = rectbuild.Points[0].X * maxImgSize;
                float fy_0 = rectbuild.Points[0].Y * maxImgSize;
                float fx_1 = rectbuild.Points[1].X * maxImgSize;
                float fy_1 = rectbuild.Points[1].Y * maxImgSize;
                float fx_2 = rectbuild.Points[2].X * maxImgSize;
                float fy_2 = rectbuild.Points[2].Y * maxImgSize;
                float fx_3 = rectbuild.Points[3].X * maxImgSize;
                float fy_3 = rectbuild.Points[3].Y * maxImgSize;
                // point centre
                int itmpx_0 = (int)Math.Ceiling(fx_0) + (maxImgSize / 2);
                int itmpy_0 = (int)Math.Ceiling(fy_0) + (maxImgSize / 2);
                int itmpx_1 = (int)Math.Ceiling(fx_1) + (maxImgSize / 2);
                int itmpy_1 = (int)Math.Ceiling(fy_1) + (maxImgSize / 2);
                int itmpx_2 = (int)Math.Ceiling(fx_2) + (maxImgSize / 2);
                int itmpy_2 = (int)Math.Ceiling(fy_2) + (maxImgSize / 2);
                int itmpx_3 = (int)Math.Ceiling(fx_3) + (maxImgSize / 2);
                int itmpy_3 = (int)Math.Ceiling(fy_3) + (maxImgSize / 2);

                if (itmpx_0 < 0) itmpx_0 = 1;
                if (itmpx_1 < 0) itmpx_1 = 1;
                if (itmpx_2 < 0) itmpx_2 = 1;
                if (itmpx_3 < 0) itmpx_3 = 1;
                if (itmpy_0 < 0) itmpy_0 = 1;
                if (itmpy_1 < 0) itmpy_1 = 1;
                if (itmpy_2 < 0) itmpy_2 = 1;
                if (itmpy_3 < 0) itmpy_3 = 1;

                if (itmpx_0 > maxImgSize) itmpx_0 = maxImgSize - 1;
                if (itmpx_1 > maxImgSize) itmpx_1 = maxImgSize - 1;
                if (itmpx_2 > maxImgSize) itmpx_2 = maxImgSize - 1;
                if (itmpx_3 > maxImgSize) itmpx_3 = maxImgSize - 1;
                if (itmpy_0 > maxImgSize) itmpy_0 = maxImgSize - 1;
                if (itmpy_1 > maxImgSize) itmpy_1 = maxImgSize - 1;
                if (itmpy_2 > maxImgSize) itmpy_2 = maxImgSize - 1;
                if (itmpy_3 > maxImgSize) itmpy_3 = maxImgSize - 1;
                Color _coltmp = m_objmasque.GetPixel(itmpx_0, itmpy_0);
                if (_coltmp.G == 255)
                {
                    Color _coltmp1 = m_objmasque.GetPixel(itmpx_1, itmpy_1);
                    if (_coltmp1.G == 255)
                    {
                        Color _coltmp2 = m_objmasque.GetPixel(itmpx_2, itmpy_2);
                        if (_coltmp2.G == 255)
                        {
                            if (m_objmasque.GetPixel(itmpx_3, itmpy_3).G == 255)
                            {
                                trie.Add(ligne_rect_en_cours);
                            }
                        }
                    }
                }
            }
            list_LibraryObject = trie;
        }
        /// <summary>
        /// Same corner test for row houses, with corners from Get_coord_Rect_RowHouse and the same
        /// clamping.
        /// </summary>
        private void Trie_LigneRowHouseOnBitmap(Bitmap m_objmasque, int _resolution)
        {
            List<ligne_AGNRowHouse> trie = new List<ligne_AGNRowHouse>();
            List<ligne_AGNRowHouse> __list_Rect_RowHouse = list_RowHouse;
            int maxImgSize = _resolution;

            foreach (ligne_AGNRowHouse ligne_rect_en_cours in __list_Rect_RowHouse)
            {
                Rectangle_building rectbuild = Get_coord_Rect_RowHouse(ligne_rect_en_cours);
                float fx_0 = rectbuild.Points[0].X * maxImgSize;
                float fy_0 = rectbuild.Points[0].Y * maxImgSize;
                float fx_1 = rectbuild.Points[1].X * maxImgSize;
                float fy_1 = rectbuild.Points[1].Y * maxImgSize;
                float fx_2 = rectbuild.Points[2].X * maxImgSize;
                float fy_2 = rectbuild.Points[2].Y * maxImgSize;
                float fx_3 = rectbuild.Points[3].X * maxImgSize;
                float fy_3 = rectbuild.Points[3].Y * maxImgSize;
                // point centre
                int itmpx_0 = (int)Math.Ceiling(fx_0) + (maxImgSize / 2);
                int itmpy_0 = (int)Math.Ceiling(fy_0) + (maxImgSize / 2);
                int itmpx_1 = (int)Math.Ceiling(fx_1) + (maxImgSize / 2);
                int itmpy_1 = (int)Math.Ceiling(fy_1) + (maxImgSize / 2);
                int itmpx_2 = (int)Math.Ceiling(fx_2) + (maxImgSize / 2);
                int itmpy_2 = (int)Math.Ceiling(fy_2) + (maxImgSize / 2);
                int itmpx_3 = (int)Math.Ceiling(fx_3) + (maxImgSize / 2);
                int itmpy_3 = (int)Math.Ceiling(fy_3) + (maxImgSize / 2);

                if (itmpx_0 < 0) itmpx_0 = 1;
                if (itmpx_1 < 0) itmpx_1 = 1;
                if (itmpx_2 < 0) itmpx_2 = 1;
                if (itmpx_3 < 0) itmpx_3 = 1;
                if (itmpy_0 < 0) itmpy_0 = 1;
                if (itmpy_1 < 0) itmpy_1 = 1;
                if (itmpy_2 < 0) itmpy_2 = 1;
                if (itmpy_3 < 0) itmpy_3 = 1;

                if (itmpx_0 > maxImgSize) itmpx_0 = maxImgSize - 1;
                if (itmpx_1 > maxImgSize) itmpx_1 = maxImgSize - 1;
                if (itmpx_2 > maxImgSize) itmpx_2 = maxImgSize - 1;
                if (itmpx_3 > maxImgSize) itmpx_3 = maxImgSize - 1;
                if (itmpy_0 > maxImgSize) itmpy_0 = maxImgSize - 1;
                if (itmpy_1 > maxImgSize) itmpy_1 = maxImgSize - 1;
                if (itmpy_2 > maxImgSize) itmpy_2 = maxImgSize - 1;
                if (itmpy_3 > maxImgSize) itmpy_3 = maxImgSize - 1;
                Color _coltmp = m_objmasque.GetPixel(itmpx_0, itmpy_0);
                if (_coltmp.G == 255)
                {
                    Color _coltmp1 = m_objmasque.GetPixel(itmpx_1, itmpy_1);
                    if (_coltmp1.G == 255)
                    {
                        Color _coltmp2 = m_objmasque.GetPixel(itmpx_2, itmpy_2);
                        if (_coltmp2.G == 255)
                        {
                            if (m_objmasque.GetPixel(itmpx_3, itmpy_3).G == 255)
                            {
                                trie.Add(ligne_rect_en_cours);
                            }
                        }
                    }
                }
            }
            list_RowHouse = trie;
        }
        #endregion

        #region supprime les batiments qui sont sous un autre batiment
        /// <summary>
        /// Removes generic buildings that overlap library objects or row houses. Those two kinds
        /// are drawn on a white mask, and a generic building is kept only when its four corners
        /// from Get_coord_Rect_building are all still white. Generic buildings are not drawn, so
        /// they do not remove one another here.
        /// </summary>
        public void Trie_BuildingOnOther(int _resolution)
        {
            //create mask
            Color _col_white = Color.FromArgb(255, 255, 255);
            Color _col_black = Color.FromArgb(0, 0, 0);
            Brush Black_brush = new SolidBrush(_col_black);
            List<ligne_AGNGenericBuilding> __list_building = this.list_GenericBuilding;
            List<ligne_AGNGenericBuilding> __list_building_FINAL = new List<ligne_AGNGenericBuilding>();
            int maxImgSize = _resolution;
            Bitmap bmp_en_cours = new Bitmap(maxImgSize + 1, maxImgSize + 1, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(bmp_en_cours);
            g.Clear(_col_white);
            // The flags draw library objects and row houses only; the mask is scaled by the bitmap
            // width, _resolution+1.
            bmp_en_cours = AddAGNLigne2bitmap(this, bmp_en_cours, false, false, true, true, false, false);
 
            foreach (ligne_AGNGenericBuilding ligne_rect_en_cours in __list_building)
            {
                // Corners are unscaled here and are converted below to pixels by the resolution
                // and half-size offset, as in Trie_LigneBuildOnBitmap.
                Rectangle_building rectbuild = Get_coord_Rect_building(ligne_rect_en_cours);
                float fx_0 = rectbuild.Points[0].X * maxImgSize;
                float fy_0 = rectbuild.Points[0].Y * maxImgSize;
                float fx_1 = rectbuild.Points[1].X * maxImgSize;
                float fy_1 = rectbuild.Points[1].Y * maxImgSize;
                float fx_2 = rectbuild.Points[2].X * maxImgSize;
                float fy_2 = rectbuild.Points[2].Y * maxImgSize;
                float fx_3 = rectbuild.Points[3].X * maxImgSize;
                float fy_3 = rectbuild.Points[3].Y * maxImgSize;
                // point centre
                int itmpx_0 = (int)Math.Ceiling(fx_0) + (maxImgSize / 2);
                int itmpy_0 = (int)Math.Ceiling(fy_0) + (maxImgSize / 2);
                int itmpx_1 = (int)Math.Ceiling(fx_1) + (maxImgSize / 2);
                int itmpy_1 = (int)Math.Ceiling(fy_1) + (maxImgSize / 2);
                int itmpx_2 = (int)Math.Ceiling(fx_2) + (maxImgSize / 2);
                int itmpy_2 = (int)Math.Ceiling(fy_2) + (maxImgSize / 2);
                int itmpx_3 = (int)Math.Ceiling(fx_3) + (maxImgSize / 2);
                int itmpy_3 = (int)Math.Ceiling(fy_3) + (maxImgSize / 2);

                if (itmpx_0 < 0) itmpx_0 = 1;
                if (itmpx_1 < 0) itmpx_1 = 1;
                if (itmpx_2 < 0) itmpx_2 = 1;
                if (itmpx_3 < 0) itmpx_3 = 1;
                if (itmpy_0 < 0) itmpy_0 = 1;
                if (itmpy_1 < 0) itmpy_1 = 1;
                if (itmpy_2 < 0) itmpy_2 = 1;
                if (itmpy_3 < 0) itmpy_3 = 1;

                if (itmpx_0 > maxImgSize) itmpx_0 = maxImgSize - 1;
                if (itmpx_1 > maxImgSize) itmpx_1 = maxImgSize - 1;
                if (itmpx_2 > maxImgSize) itmpx_2 = maxImgSize - 1;
                if (itmpx_3 > maxImgSize) itmpx_3 = maxImgSize - 1;
                if (itmpy_0 > maxImgSize) itmpy_0 = maxImgSize - 1;
                if (itmpy_1 > maxImgSize) itmpy_1 = maxImgSize - 1;
                if (itmpy_2 > maxImgSize) itmpy_2 = maxImgSize - 1;
                if (itmpy_3 > maxImgSize) itmpy_3 = maxImgSize - 1;
                Color _coltmp = bmp_en_cours.GetPixel(itmpx_0, itmpy_0);
                if (_coltmp.G == 255)
                {
                    Color _coltmp1 = bmp_en_cours.GetPixel(itmpx_1, itmpy_1);
                    if (_coltmp1.G == 255)
                    {
                        Color _coltmp2 = bmp_en_cours.GetPixel(itmpx_2, itmpy_2);
                        if (_coltmp2.G == 255)
                        {
                            if (bmp_en_cours.GetPixel(itmpx_3, itmpy_3).G == 255)
                            {
                                __list_building_FINAL.Add(ligne_rect_en_cours);
                            }
                        }
                    }
                }
            }
            g.Dispose();
            list_GenericBuilding = __list_building_FINAL;
        }

        /// <summary>
        /// Applies one external mask to generic buildings, library objects, row houses and
        /// rectangular vegetation, in that order. Each step replaces its own list; polygon records
        /// are left untouched.
        /// </summary>
        public void Trie_OnBitmap(Bitmap m_objmasque, int _resolution)
        {
            Trie_LigneBuildOnBitmap(m_objmasque, _resolution);
            Trie_LigneLibObjOnBitmap(m_objmasque, _resolution);
            Trie_LigneRowHouseOnBitmap(m_objmasque, _resolution);
            Trie_LigneRectVegetOnBitmap(m_objmasque, _resolution);
        }

        #endregion

        #region routines de conversions  AGN ligne en poly
        /// <summary>
        /// Turns a rectangular record into four pixel corners. Norm.X (a) and Norm.Y (b) set the
        /// direction, and the corners are scaled by echelle, shifted by half of it and clamped into
        /// 0 to echelle-1. Example: with echelle 1000, Coord (0.1, 0.1), Norm (1, 0), Width 0.02
        /// and Depth 0.01, A is 0 and the corners are (600, 600), (620, 600), (620, 610) and (600,
        /// 610).
        /// </summary>
        private PointF[] Building2Poly(ligne_AGNGenericBuilding rect_en_cours, int echelle)
        {
            int maxImgSize = echelle;
            int offsetx = maxImgSize / 2;
            // Each field must parse as a float; empty strings left by a failed parse of the line
            // make float.Parse throw FormatException.
            float X = float.Parse(rect_en_cours.Coord.X);
            float Y = float.Parse(rect_en_cours.Coord.Y);
            float a = float.Parse(rect_en_cours.Norm.X);
            float b = float.Parse(rect_en_cours.Norm.Y);
            float width = float.Parse(rect_en_cours.Width);
            float depth = float.Parse(rect_en_cours.Depth);
            float Xive_with_a = width * a;
            float Yive_depth_a = depth * a;
            // When a is zero, the offsets become (-width·b, depth·b) for either sign of b.
            // Example: b -1 gives corners (X, Y), (X+width, Y), (X+width, Y-depth) and (X,
            // Y-depth). When a and b are both zero, the offsets are zero and all corners collapse
            // to one point.
            if (a == 0)
            {
                Xive_with_a = width * b;
                Yive_depth_a = depth * b;
            }
            if (a == 0 && b > 0)
            {
                Xive_with_a = width * -b;
                Yive_depth_a = depth * b;
            }
            if (a == 0 && b < 0)
            {
                Xive_with_a = width * -b;
                Yive_depth_a = depth * b;
            }

            //recupere les equations de droites
            float A = 0;
            // A is the slope b/a and stays 0 when either component is zero. B1 is the Y intercept
            // of the line through the anchor with that slope, and B2 places the fourth corner's X
            // when both A and X are non-zero.
            if (a != 0 && b != 0)
                A = b / a;
            float B1 = -((A * X) - Y);
            float B2 = Y;
            if (A != 0 && X != 0)
                B2 = Y + (X / A);

            //recupere les points du rectangle
            float P0x = X;
            float P0y = Y;
            float P1x = P0x + Xive_with_a;
            float P1y = P0y + Yive_depth_a;
            float P2x = (A * P1x) + B1;
            float P3x = X;
            if (A != 0 && X != 0)
                P3x = A * (B2 - P1y);
            float P2x_coin = P3x + Xive_with_a;
            float P2y = P2x + Yive_depth_a;

            // Corner order is the anchor, the point offset along X on the anchor's line, the
            // diagonal corner, then the anchor's X at the far Y. P2x serves as the Y of corner 1.
            PointF[] new_poly = new PointF[4];
            new_poly[0].X = P0x * maxImgSize + offsetx;
            new_poly[0].Y = P0y * maxImgSize + offsetx;
            new_poly[1].X = P1x * maxImgSize + offsetx;
            new_poly[1].Y = P2x * maxImgSize + offsetx;
            new_poly[2].X = P2x_coin * maxImgSize + offsetx;
            new_poly[2].Y = P2y * maxImgSize + offsetx;
            new_poly[3].X = P3x * maxImgSize + offsetx;
            new_poly[3].Y = P1y * maxImgSize + offsetx;
            // Clamping keeps each corner inside a square image of echelle pixels, so callers can
            // cast corners to pixel indices directly.
            for (int idx = 0; idx < new_poly.Length; idx++)
            {
                if (new_poly[idx].X < 0) new_poly[idx].X = 0;
                if (new_poly[idx].Y < 0) new_poly[idx].Y = 0;
                if (new_poly[idx].X >= maxImgSize) new_poly[idx].X = maxImgSize - 1;
                if (new_poly[idx].Y >= maxImgSize) new_poly[idx].Y = maxImgSize - 1;
            }

            return new_poly;
        }
        /// <summary>
        /// Same corner computation, scaling and clamping as Building2Poly, applied to row house
        /// records.
        /// </summary>
        private PointF[] RowHouse2Poly(ligne_AGNRowHouse rect_en_cours, int echelle)
        {
            int maxImgSize = echelle;
            int offsetx = maxImgSize / 2;
            float X = float.Parse(rect_en_cours.Coord.X);
            float Y = float.Parse(rect_en_cours.Coord.Y);
            float a = float.Parse(rect_en_cours.Norm.X);
            float b = float.Parse(rect_en_cours.Norm.Y);
            float width = float.Parse(rect_en_cours.Width);
            float depth = float.Parse(rect_en_cours.Depth);
            float Xive_with_a = width * a;
            float Yive_depth_a = depth * a;
            if (a == 0)
            {
                Xive_with_a = width * b;
                Yive_depth_a = depth * b;
            }
            if (a == 0 && b > 0)
            {
                Xive_with_a = width * -b;
                Yive_depth_a = depth * b;
            }
            if (a == 0 && b < 0)
            {
                Xive_with_a = width * -b;
                Yive_depth_a = depth * b;
            }

            //recupere les equations de droites
            float A = 0;
            if (a != 0 && b != 0)
                A = b / a;
            float B1 = -((A * X) - Y);
            float B2 = Y;
            if (A != 0 && X != 0)
                B2 = Y + (X / A);

            //recupere les points du rectangle
            float P0x = X;
            float P0y = Y;
            float P1x = P0x + Xive_with_a;
            float P1y = P0y + Yive_depth_a;
            float P2x = (A * P1x) + B1;
            float P3x = X;
            if (A != 0 && X != 0)
                P3x = A * (B2 - P1y);
            float P2x_coin = P3x + Xive_with_a;
            float P2y = P2x + Yive_depth_a;

            PointF[] new_poly = new PointF[4];
            new_poly[0].X = P0x * maxImgSize + offsetx;
            new_poly[0].Y = P0y * maxImgSize + offsetx;
            new_poly[1].X = P1x * maxImgSize + offsetx;
            new_poly[1].Y = P2x * maxImgSize + offsetx;
            new_poly[2].X = P2x_coin * maxImgSize + offsetx;
            new_poly[2].Y = P2y * maxImgSize + offsetx;
            new_poly[3].X = P3x * maxImgSize + offsetx;
            new_poly[3].Y = P1y * maxImgSize + offsetx;
            for (int idx = 0; idx < new_poly.Length; idx++)
            {
                if (new_poly[idx].X < 0) new_poly[idx].X = 0;
                if (new_poly[idx].Y < 0) new_poly[idx].Y = 0;
                if (new_poly[idx].X >= maxImgSize) new_poly[idx].X = maxImgSize - 1;
                if (new_poly[idx].Y >= maxImgSize) new_poly[idx].Y = maxImgSize - 1;
            }
            return new_poly;
        }
        /// <summary>
        /// Same corner computation, scaling and clamping as Building2Poly, applied to library
        /// object records.
        /// </summary>
        private PointF[] LibraryObject2Poly(ligne_AGNLibraryObject rect_en_cours, int echelle)
        {
            int maxImgSize = echelle;
            int offsetx = maxImgSize / 2;
            float X = float.Parse(rect_en_cours.Coord.X);
            float Y = float.Parse(rect_en_cours.Coord.Y);
            float a = float.Parse(rect_en_cours.Norm.X);
            float b = float.Parse(rect_en_cours.Norm.Y);
            float width = float.Parse(rect_en_cours.Width);
            float depth = float.Parse(rect_en_cours.Depth);
            float Xive_with_a = width * a;
            float Yive_depth_a = depth * a;
            if (a == 0)
            {
                Xive_with_a = width * b;
                Yive_depth_a = depth * b;
            }
            if (a == 0 && b > 0)
            {
                Xive_with_a = width * -b;
                Yive_depth_a = depth * b;
            }
            if (a == 0 && b < 0)
            {
                Xive_with_a = width * -b;
                Yive_depth_a = depth * b;
            }

            //recupere les equations de droites
            float A = 0;
            if (a != 0 && b != 0)
                A = b / a;
            float B1 = -((A * X) - Y);
            float B2 = Y;
            if (A != 0 && X != 0)
                B2 = Y + (X / A);

            //recupere les points du rectangle
            float P0x = X;
            float P0y = Y;
            float P1x = P0x + Xive_with_a;
            float P1y = P0y + Yive_depth_a;
            float P2x = (A * P1x) + B1;
            float P3x = X;
            if (A != 0 && X != 0)
                P3x = A * (B2 - P1y);
            float P2x_coin = P3x + Xive_with_a;
            float P2y = P2x + Yive_depth_a;

            PointF[] new_poly = new PointF[4];
            new_poly[0].X = P0x * maxImgSize + offsetx;
            new_poly[0].Y = P0y * maxImgSize + offsetx;
            new_poly[1].X = P1x * maxImgSize + offsetx;
            new_poly[1].Y = P2x * maxImgSize + offsetx;
            new_poly[2].X = P2x_coin * maxImgSize + offsetx;
            new_poly[2].Y = P2y * maxImgSize + offsetx;
            new_poly[3].X = P3x * maxImgSize + offsetx;
            new_poly[3].Y = P1y * maxImgSize + offsetx;
            for (int idx = 0; idx < new_poly.Length; idx++)
            {
                if (new_poly[idx].X < 0) new_poly[idx].X = 0;
                if (new_poly[idx].Y < 0) new_poly[idx].Y = 0;
                if (new_poly[idx].X >= maxImgSize) new_poly[idx].X = maxImgSize - 1;
                if (new_poly[idx].Y >= maxImgSize) new_poly[idx].Y = maxImgSize - 1;
            }
            return new_poly;
        }
        #endregion

        #region supprime les superpositions via masque
        /// <summary>
        /// Keeps only records lying on free pixels of masque_bitmap, whose width is the scale.
        /// Rectangular vegetation is tested at its four sampled corners, and generic buildings, row
        /// houses and library objects at the corners from their ...2Poly routines. Survivors are
        /// collected on a scratch object and written back into this object's lists. Polygon
        /// buildings are carried over unchanged, and polygon vegetation is not touched.
        /// </summary>
        public void Triage_Superpositions_masque(Bitmap masque_bitmap)
        {
            AGN_objet AGN_finale = new AGN_objet();
            AGN_finale.BuildingHeight = this.BuildingHeight;
            AGN_finale.Location = this.Location;
            AGN_finale.Version = this.Version;
            AGN_finale.list_GenericBuilding = new List<ligne_AGNGenericBuilding>();
            AGN_finale.list_RectangularVegetation = new List<ligne_AGNRectangularVegetation>();
            AGN_finale.list_PolyVegetation = new List<ligne_AGNPolyVegetation>();
            AGN_finale.list_LibraryObject = new List<ligne_AGNLibraryObject>();
            // The polygon building list is the same instance as this object's list, not a copy, so
            // it returns unchanged.
            AGN_finale.list_PolyBuilding = this.list_PolyBuilding;
            AGN_finale.list_RowHouse = new List<ligne_AGNRowHouse>();

            int maxImgSize = masque_bitmap.Width;

            // recupere les vegetattion
            foreach (ligne_AGNRectangularVegetation ligne_rect_en_cours in this.list_RectangularVegetation)
            {                
                    float fx = float.Parse(ligne_rect_en_cours.Coord.X) * maxImgSize;
                    float fy = float.Parse(ligne_rect_en_cours.Coord.Y) * maxImgSize;
                    float fwith = float.Parse(ligne_rect_en_cours.Width) * maxImgSize;
                    float fdepth = float.Parse(ligne_rect_en_cours.Depth) * maxImgSize;
                    // Same sampling and clamping as Trie_Vegetation, with the mask width in place
                    // of the resolution.
                    int imgSize = maxImgSize;
                    int ioffset = imgSize / 2;
                    // point centre
                    int itmpx = (int)Math.Ceiling(fx) + ioffset;
                    int itmpy = (int)Math.Ceiling(fy) + ioffset;
                    int itmpwith = (int)Math.Ceiling(fwith);
                    int itmpdepth = (int)Math.Ceiling(fdepth);

                    int rectx = (int)Math.Ceiling(fx + ioffset + fwith);
                    int recty = (int)Math.Ceiling(fy + ioffset + fdepth);
                    if (itmpx >= imgSize) itmpx = imgSize - 1;
                    if (rectx >= imgSize) rectx = imgSize - 1;
                    if (itmpy >= imgSize) itmpy = imgSize - 1;
                    if (recty >= imgSize) recty = imgSize - 1;
                    if (itmpx <= 0) itmpx = 1;
                    if (rectx <= 0) rectx = 1;
                    if (itmpy <= 0) itmpy = 1;
                    if (recty <= 0) recty = 1;
                    Color _coltmp = masque_bitmap.GetPixel(itmpx, itmpy);
                    if (_coltmp.G == 255)
                    {
                        Color _coltmp1 = masque_bitmap.GetPixel(rectx, itmpy);
                        if (_coltmp1.G == 255)
                        {
                            Color _coltmp2 = masque_bitmap.GetPixel(itmpx, recty);
                            if (_coltmp2.G == 255)
                            {
                                Color _coltmp3 = masque_bitmap.GetPixel(rectx, recty);
                                if (_coltmp3.G == 255)
                                {
                                    AGN_finale.list_RectangularVegetation.Add(ligne_rect_en_cours);
                                }
                            }
                        }
                    }
            }

            // recupere les buildings
            foreach (ligne_AGNGenericBuilding ligne_rect_en_cours in this.list_GenericBuilding)
            {
                // Corners from Building2Poly are already clamped to 0 to width-1, so the casts
                // give valid indices provided the mask is at least as tall as it is wide.
                PointF[] temp_poly = Building2Poly(ligne_rect_en_cours, maxImgSize);
                
                    Color _coltmp = masque_bitmap.GetPixel((int)temp_poly[0].X, (int)temp_poly[0].Y);
                    if (_coltmp.G == 255)
                    {
                        Color _coltmp1 = masque_bitmap.GetPixel((int)temp_poly[1].X, (int)temp_poly[1].Y);
                        if (_coltmp1.G == 255)
                        {
                            Color _coltmp2 = masque_bitmap.GetPixel((int)temp_poly[2].X, (int)temp_poly[2].Y);
                            if (_coltmp2.G == 255)
                            {
                                Color _coltmp3 = masque_bitmap.GetPixel((int)temp_poly[3].X, (int)temp_poly[3].Y);
                                if (_coltmp3.G == 255)
                                {
                                    AGN_finale.list_GenericBuilding.Add(ligne_rect_en_cours);
                                }
                            }
                        }
                    }                    
            }

            // recupere les buildings rangée
            foreach (ligne_AGNRowHouse ligne_rect_en_cours in this.list_RowHouse)
            {
                // Row house corners come from RowHouse2Poly with the same clamping, and all four
                // must be free.
                PointF[] temp_poly = RowHouse2Poly(ligne_rect_en_cours, maxImgSize);
               
                    Color _coltmp = masque_bitmap.GetPixel((int)temp_poly[0].X, (int)temp_poly[0].Y);
                    if (_coltmp.G == 255)
                    {
                        Color _coltmp1 = masque_bitmap.GetPixel((int)temp_poly[1].X, (int)temp_poly[1].Y);
                        if (_coltmp1.G == 255)
                        {
                            Color _coltmp2 = masque_bitmap.GetPixel((int)temp_poly[2].X, (int)temp_poly[2].Y);
                            if (_coltmp2.G == 255)
                            {
                                Color _coltmp3 = masque_bitmap.GetPixel((int)temp_poly[3].X, (int)temp_poly[3].Y);
                                if (_coltmp3.G == 255)
                                {
                                    AGN_finale.list_RowHouse.Add(ligne_rect_en_cours);
                                }
                            }
                        }
                    }
            }

            // recupere les objets libraires
            foreach (ligne_AGNLibraryObject ligne_rect_en_cours in this.list_LibraryObject)
            {
                // Library object corners come from LibraryObject2Poly; all four must be free.
                PointF[] temp_poly = LibraryObject2Poly(ligne_rect_en_cours, maxImgSize);
                
                    Color _coltmp = masque_bitmap.GetPixel((int)temp_poly[0].X, (int)temp_poly[0].Y);
                    if (_coltmp.G == 255)
                    {
                        Color _coltmp1 = masque_bitmap.GetPixel((int)temp_poly[1].X, (int)temp_poly[1].Y);
                        if (_coltmp1.G == 255)
                        {
                            Color _coltmp2 = masque_bitmap.GetPixel((int)temp_poly[2].X, (int)temp_poly[2].Y);
                            if (_coltmp2.G == 255)
                            {
                                Color _coltmp3 = masque_bitmap.GetPixel((int)temp_poly[3].X, (int)temp_poly[3].Y);
                                if (_coltmp3.G == 255)
                                {
                                    AGN_finale.list_LibraryObject.Add(ligne_rect_en_cours);
                                }
                            }
                        }
                    }
            }

            // Only the list references are copied back; the scratch object's header values are
            // discarded with it.
            this.list_GenericBuilding = AGN_finale.list_GenericBuilding;
            this.list_LibraryObject = AGN_finale.list_LibraryObject;
            this.list_PolyBuilding = AGN_finale.list_PolyBuilding;
            this.list_RectangularVegetation = AGN_finale.list_RectangularVegetation;
            this.list_RowHouse = AGN_finale.list_RowHouse;
        }

        /// <summary>
        /// Thins rectangular vegetation lying inside the polygon vegetation of AGN_masque. Each
        /// polygon gets a removal threshold: 100 by default, or 100 minus the last two characters
        /// of its GUID when the GUID contains "00000000-". A rectangle whose centre, shifted by 0.5
        /// on both axes, falls inside a polygon survives only when a draw from 0 to 99 exceeds that
        /// threshold. Rectangles outside are always kept.
        /// </summary>
        public void Triage_Superposition_masque_Math(AGN_objet AGN_masque)
        {
            List<AGN_Polygon> polygones = new List<AGN_Polygon>();
            List<int> pourcentages_seuil = new List<int>();
            foreach(ligne_AGNPolyVegetation poly_en_cours in AGN_masque.list_PolyVegetation)
            {
                AGN_Polygon poly_tmp = new AGN_Polygon(poly_en_cours.List_Coord2PointF(), "normal");
                int seuil_tmp = 100;
                // Example: a GUID ending in "30" gives threshold 70, so draws 71 to 99 keep a
                // rectangle, 29 chances in 100. The last two characters must parse as an integer,
                // or Int32.Parse throws FormatException.
                if (poly_en_cours.GUID.IndexOf("00000000-")!=-1)
                {
                    seuil_tmp = 100- Int32.Parse(
                    poly_en_cours.GUID.Substring(poly_en_cours.GUID.Length-2,2));
                }
                    polygones.Add(poly_tmp);
                pourcentages_seuil.Add(seuil_tmp);
                poly_tmp = null;
            }

            Random rnd_tmp = new Random();
            // Polygons are applied one after another, and thresholds are read by the same index,
            // so the two lists must stay in step.
            for (int idx = 0; idx < polygones.Count; idx++)
            {
                List<ligne_AGNRectangularVegetation> tmp_list = new List<ligne_AGNRectangularVegetation>();
                for (int idx2 = 0; idx2 < list_RectangularVegetation.Count; idx2++)
                {
                    PointF p_tmp = list_RectangularVegetation[idx2].GetCentre();
                    p_tmp.X += 0.5f;
                    p_tmp.Y += 0.5f;
                    if (polygones[idx].Contain_Point(p_tmp) == false)
                    {
                        tmp_list.Add(list_RectangularVegetation[idx2]);
                        continue;
                    }
                    else
                    {
                        // Next(0, 100) returns 0 to 99, so threshold 100 removes every rectangle
                        // inside that polygon.
                        int val_rnd = rnd_tmp.Next(0, 100);
                        if (val_rnd> pourcentages_seuil[idx])
                        {
                            tmp_list.Add(list_RectangularVegetation[idx2]);
                            continue;
                        }
                    }
                }
                // Each polygon pass works on the survivors of the previous pass, so a rectangle
                // inside several polygons faces several draws.
                list_RectangularVegetation = tmp_list;
            }            
        }
        #endregion

        #region supprime les superpoeitions via math (building)
        /// <summary>
        /// Builds the overlap shape when one corner of rect_en_test lies in rect_en_cours, as
        /// reported by Include_PartOfRect. The result is a closed triangle: that corner, the points
        /// where its two edges cross edges of rect_en_cours, and the corner again. Entries with no
        /// value stay (0, 0), which callers check before computing an area.
        /// </summary>
        private PointF[] Detect_Surface_commune_3pts(Rectangle_building rect_en_cours, Rectangle_building rect_en_test)
        {
            PointF[] poly_commun = new PointF[4];
            PointF puls_mauvais = new PointF(0f, 0f);
            poly_commun[0] = puls_mauvais;
            poly_commun[1] = puls_mauvais;
            poly_commun[2] = puls_mauvais;
            poly_commun[3] = puls_mauvais;
            List<PointF> x = rect_en_cours.Include_PartOfRect(rect_en_test);
            if (x.Count==1)
            {
                for (int idx= 0; idx < 4; idx++)
                {
                    // Returned points are matched to corners by exact float equality, so they must
                    // be the very corner values of rect_en_test.
                    if (rect_en_test.Points[idx]==x[0])
                    {
                        poly_commun[0] = rect_en_test.Points[idx];
                        int idx1= idx + 1;
                        // Neighbour indices wrap around the four corners: after 3 comes 0, and
                        // before 0 comes 3.
                        if (idx1 == 4)
                            idx1 = 0;
                        int idx2 = idx - 1;
                        if (idx2 == -1)
                            idx2 = 3;
                        Ligne L1 = new Ligne(rect_en_test.Points[idx], rect_en_test.Points[idx1]);
                        Ligne L2 = new Ligne(rect_en_test.Points[idx], rect_en_test.Points[idx2]);                       
                        // Scans each edge of rect_en_cours. A later crossing overwrites an earlier
                        // one, and the scan stops once both edges have a crossing.
                        for (int idx_l = 0; idx_l < 4; idx_l++)
                        {
                            int idx_l1 = idx_l + 1;
                            if (idx_l1 == 4)
                                idx_l1 = 0;
                            Ligne L3 = new Ligne(rect_en_cours.Points[idx_l], rect_en_cours.Points[idx_l1]);
                            //trouve Point_intersection
                            PointF pnt_1 = this.Calcul_point_intersection(L1, L3);
                            PointF pnt_2 = this.Calcul_point_intersection(L2, L3);

                            if (pnt_1 != puls_mauvais)
                                poly_commun[1] = pnt_1;
                            if (pnt_2 != puls_mauvais)
                                poly_commun[2] = pnt_2;
                            if (poly_commun[1] != puls_mauvais && poly_commun[2] != puls_mauvais)
                            {
                                break;
                            }
                        }
                        // The fourth entry repeats the first to close the triangle; the repeated
                        // vertex adds nothing to the area formula.
                        poly_commun[3] = poly_commun[0];
                        if (poly_commun[0] != puls_mauvais)
                        {
                            float _surface_commun = this.Calcul_aire_poly(poly_commun);
                        }
                        if (poly_commun[0] != puls_mauvais)
                        {
                            float _surface_commun = this.calcul_aire_triangle(poly_commun);
                        }
                    }

                }

            }
            return poly_commun;
        }
        /// <summary>
        /// Builds the overlap shape when two corners of rect_en_test lie in rect_en_cours. The
        /// corners are ordered so the shape runs from the first edge crossing, through both inside
        /// corners, to the second crossing and back to the first: five entries in all.
        /// </summary>
        private PointF[] Detect_Surface_commune_4pts(Rectangle_building rect_en_cours, Rectangle_building rect_en_test)
        {
            PointF[] poly_commun = new PointF[5];
            PointF puls_mauvais = new PointF(0f, 0f);
            poly_commun[0] = puls_mauvais;
            poly_commun[1] = puls_mauvais;
            poly_commun[2] = puls_mauvais;
            poly_commun[3] = puls_mauvais;
            poly_commun[4] = puls_mauvais;
            PointF inter_1 = puls_mauvais;
            PointF inter_2 = puls_mauvais;
            PointF coin_ext_1 = puls_mauvais;
            PointF coin_in_1 = puls_mauvais;
            PointF coin_in_2 = puls_mauvais;
            PointF coin_ext_2 = puls_mauvais;
            List<PointF> x = rect_en_cours.Include_PartOfRect(rect_en_test);
            if (x.Count == 2)
            {
                for (int idx = 0; idx < 4; idx++)
                {
                    if (rect_en_test.Points[idx] == x[0])
                    {                        
                        int idx1 = idx + 1;
                        if (idx1 == 4)
                            idx1 = 0;
                        int idx2 = idx - 1;
                        if (idx2 == -1)
                            idx2 = 3;
                        int idx3 = idx1 + 1;
                        if (idx3 == 4)
                            idx3 = 0;
                        int idx4 = idx2 - 1;
                        if (idx4 == -1)
                            idx4 = 3;

                        // The second inside corner must be the next or the previous corner. For
                        // diagonal corners neither branch applies, and the corner variables stay
                        // (0, 0).
                        if (rect_en_test.Points[idx1] == x[1])
                        {
                            coin_ext_1 = rect_en_test.Points[idx2];
                            coin_in_1 = rect_en_test.Points[idx];
                            coin_in_2 = rect_en_test.Points[idx1];
                            coin_ext_2 = rect_en_test.Points[idx3];
                        }
                        if (rect_en_test.Points[idx2] == x[1])
                        {
                            coin_ext_1 = rect_en_test.Points[idx4];
                            coin_in_1 = rect_en_test.Points[idx2];
                            coin_in_2 = rect_en_test.Points[idx];
                            coin_ext_2 = rect_en_test.Points[idx1];
                        }
                        // L2 and L3 are the edges that leave the inside corners towards the
                        // outside ones; their crossings with rect_en_cours close the shape.
                        Ligne L3 = new Ligne(coin_in_2, coin_ext_2);
                        Ligne L2 = new Ligne(coin_ext_1, coin_in_1);
                        for (int idx_l = 0; idx_l < 4; idx_l++)
                        {
                            int idx_l1 = idx_l + 1;
                            if (idx_l1 == 4)
                                idx_l1 = 0;
                            Ligne L1 = new Ligne(rect_en_cours.Points[idx_l], rect_en_cours.Points[idx_l1]);
                            //trouve Point_intersection
                            PointF pnt_1 = this.Calcul_point_intersection(L3, L1);
                            PointF pnt_2 = this.Calcul_point_intersection(L2, L1);

                            if (pnt_1 != puls_mauvais)
                                inter_2 = pnt_1;
                            if (pnt_2 != puls_mauvais)
                                inter_1 = pnt_2;
                            if (inter_2 != puls_mauvais && inter_1 != puls_mauvais)
                            {
                                break;
                            }
                        }
                        poly_commun[0] = inter_1;
                        poly_commun[1] = coin_in_1;
                        poly_commun[2] = coin_in_2;
                        poly_commun[3] = inter_2;
                        poly_commun[4] = inter_1;
                    }

                }

            }
            return poly_commun;
        }
        /// <summary>
        /// Builds the overlap shape when each rectangle has one corner inside the other. The shape
        /// is the test corner, the crossing on one of its edges, the inner corner of rect_en_cours
        /// at index 2, the crossing on the other edge, and the test corner again. x_test[0] is read
        /// directly, so that result must not be empty.
        /// </summary>
        private PointF[] Detect_Surface_commune_double_3pts(Rectangle_building rect_en_cours, Rectangle_building rect_en_test)
        {
            PointF[] poly_commun = new PointF[5];
            PointF puls_mauvais = new PointF(0f, 0f);
            poly_commun[0] = puls_mauvais;
            poly_commun[1] = puls_mauvais;
            poly_commun[2] = puls_mauvais;
            poly_commun[3] = puls_mauvais;
            poly_commun[4] = puls_mauvais;
            List<PointF> x_cours = rect_en_cours.Include_PartOfRect(rect_en_test);
            List<PointF> x_test = rect_en_test.Include_PartOfRect(rect_en_cours);
            if (x_cours.Count == 1 && x_cours.Count == 1)
            {
                for (int idx = 0; idx < 4; idx++)
                {
                    if (rect_en_test.Points[idx] == x_cours[0])
                    {
                        poly_commun[0] = rect_en_test.Points[idx];
                        poly_commun[2] = x_test[0];

                        int idx1 = idx + 1;
                        if (idx1 == 4)
                            idx1 = 0;
                        int idx2 = idx - 1;
                        if (idx2 == -1)
                            idx2 = 3;
                        Ligne L1 = new Ligne(rect_en_test.Points[idx], rect_en_test.Points[idx1]);
                        Ligne L2 = new Ligne(rect_en_test.Points[idx], rect_en_test.Points[idx2]);
                        for (int idx_l = 0; idx_l < 4; idx_l++)
                        {
                            int idx_l1 = idx_l + 1;
                            if (idx_l1 == 4)
                                idx_l1 = 0;
                            Ligne L3 = new Ligne(rect_en_cours.Points[idx_l], rect_en_cours.Points[idx_l1]);
                            //trouve Point_intersection
                            PointF pnt_1 = this.Calcul_point_intersection(L1, L3);
                            PointF pnt_2 = this.Calcul_point_intersection(L2, L3);

                            if (pnt_1 != puls_mauvais)
                                poly_commun[1] = pnt_1;
                            if (pnt_2 != puls_mauvais)
                                poly_commun[3] = pnt_2;
                            if (poly_commun[1] != puls_mauvais && poly_commun[3] != puls_mauvais)
                            {
                                break;
                            }
                        }
                    }
                    if (rect_en_cours.Points[idx] == x_cours[0])
                    {
                        poly_commun[2] = rect_en_cours.Points[idx];
                    }
                }
                poly_commun[4] = poly_commun[0];
            }
            return poly_commun;
        }
        /// <summary>
        /// Builds the overlap shape when two corners of rect_en_test lie in rect_en_cours and one
        /// corner of rect_en_cours lies in rect_en_test. The closed shape runs crossing, both
        /// inside corners, crossing, the inner corner of rect_en_cours, and back. x_test is read
        /// before the count check, so it must not be empty.
        /// </summary>
        private PointF[] Detect_Surface_commune_double_4pts(Rectangle_building rect_en_cours, Rectangle_building rect_en_test)
        {
            PointF[] poly_commun = new PointF[6];
            PointF puls_mauvais = new PointF(0f, 0f);
            poly_commun[0] = puls_mauvais;
            poly_commun[1] = puls_mauvais;
            poly_commun[2] = puls_mauvais;
            poly_commun[3] = puls_mauvais;
            poly_commun[4] = puls_mauvais;
            poly_commun[5] = puls_mauvais;
            PointF inter_1 = puls_mauvais;
            PointF inter_2 = puls_mauvais;
            PointF coin_ext_1 = puls_mauvais;
            PointF coin_in_1 = puls_mauvais;
            PointF coin_in_2 = puls_mauvais;
            PointF coin_ext_2 = puls_mauvais;
            List<PointF> x_cours = rect_en_cours.Include_PartOfRect(rect_en_test);
            List<PointF> x_test = rect_en_test.Include_PartOfRect(rect_en_cours);
            PointF pnt_test = x_test[0];
            if (x_cours.Count == 2 && x_test.Count == 1)
            {
                for (int idx = 0; idx < 4; idx++)
                {
                    if (rect_en_test.Points[idx] == x_cours[0])
                    {
                        int idx1 = idx + 1;
                        if (idx1 == 4)
                            idx1 = 0;
                        int idx2 = idx - 1;
                        if (idx2 == -1)
                            idx2 = 3;
                        int idx3 = idx1 + 1;
                        if (idx3 == 4)
                            idx3 = 0;
                        int idx4 = idx2 - 1;
                        if (idx4 == -1)
                            idx4 = 3;
                        if (rect_en_test.Points[idx1] == x_cours[1])
                        {
                            coin_ext_1 = rect_en_test.Points[idx2];
                            coin_in_1 = rect_en_test.Points[idx];
                            coin_in_2 = rect_en_test.Points[idx1];
                            coin_ext_2 = rect_en_test.Points[idx3];
                        }
                        if (rect_en_test.Points[idx2] == x_cours[1])
                        {
                            coin_ext_1 = rect_en_test.Points[idx4];
                            coin_in_1 = rect_en_test.Points[idx2];
                            coin_in_2 = rect_en_test.Points[idx];
                            coin_ext_2 = rect_en_test.Points[idx1];
                        }
                        Ligne L3 = new Ligne(coin_in_2, coin_ext_2);
                        Ligne L2 = new Ligne(coin_ext_1, coin_in_1);
                        for (int idx_l = 0; idx_l < 4; idx_l++)
                        {
                            int idx_l1 = idx_l + 1;
                            if (idx_l1 == 4)
                                idx_l1 = 0;
                            Ligne L1 = new Ligne(rect_en_cours.Points[idx_l], rect_en_cours.Points[idx_l1]);
                            //trouve Point_intersection
                            PointF pnt_1 = this.Calcul_point_intersection(L3, L1);
                            PointF pnt_2 = this.Calcul_point_intersection(L2, L1);

                            if (pnt_1 != puls_mauvais)
                                inter_2 = pnt_1;
                            if (pnt_2 != puls_mauvais)
                                inter_1 = pnt_2;
                            if (inter_2 != puls_mauvais && inter_1 != puls_mauvais)
                            {
                                break;
                            }
                        }
                        // The six entries trace the outline in order, ending on the first crossing
                        // again so the area routine sees a closed path.
                        poly_commun[0] = inter_1;
                        poly_commun[1] = coin_in_1;
                        poly_commun[2] = coin_in_2;
                        poly_commun[3] = inter_2;
                        poly_commun[4] = pnt_test;
                        poly_commun[5] = inter_1;
                       
                        float _surface_commun = this.Calcul_aire_poly(poly_commun);
                    }
                }
            }
            return poly_commun;
        }
        /// <summary>
        /// Polygon area by the shoelace formula in its central-difference form: each vertex adds x
        /// times half the change in y across its neighbours, minus y times half the change in x. A
        /// repeated closing vertex adds nothing. Example: for the unit square (0,0), (1,0), (1,1),
        /// (0,1), the terms 0, 0.5, 1 and 0.5 sum to 2, and 2 / 2 gives area 1.
        /// </summary>
        private float Calcul_aire_poly(PointF[] points)
        {
            int n = points.Length;
            float[] deltax = new float[n];
            float[] deltay = new float[n];
            float area = 0;

            for (int i = 0; i < n; i++)
            {
                // Indices wrap with modulo n, so the first vertex's previous neighbour is the last
                // one.
                deltax[i] = (points[(i + 1) % n].X - points[(i + n - 1) % n].X) / 2;
                deltay[i] = (points[(i + 1) % n].Y - points[(i + n - 1) % n].Y) / 2;
            }

            for (int i = 0; i < n; i++)
            {
                area +=
                points[i].X * deltay[i] -
                points[i].Y * deltax[i];
            }
            // The absolute value makes the result independent of whether the outline runs
            // clockwise or counter-clockwise.
            float val_area = System.Math.Abs(area / 2);
            return val_area;
        }
        /// <summary>
        /// Triangle area as half of base times height. The base runs from points[1] to points[2],
        /// and the height is the distance from points[0] to the point Perpendicul_point returns on
        /// that base.
        /// </summary>
        private float calcul_aire_triangle(PointF[] points)
        {
            float val_area = 0;
            Ligne longeur = new Ligne(points[1], points[2]);
            PointF perp_point = longeur.Perpendicul_point(points[0]);
            Ligne largeur = new Ligne(points[0], perp_point);
            val_area = System.Math.Abs(largeur.longueur() * longeur.longueur() / 2);
            return val_area;
        }
        /// <summary>
        /// Rectangle area as the product of the lengths of edges 0–1 and 1–2. The corners must
        /// follow the outline, or a diagonal would be used as a side.
        /// </summary>
        private float calcul_aire_rectangle(PointF[] Points)
        {
            float val_area = 0;
            Ligne longeur = new Ligne(Points[0], Points[1]);
            Ligne largeur = new Ligne(Points[1], Points[2]);

            val_area = longeur.longueur() * largeur.longueur();
            return System.Math.Abs(val_area);
        }
        /// <summary>
        /// Unscaled corners of a generic building, together with its line coefficients. The general
        /// branch places corners using the slope A = b/a, and two special cases override it for
        /// axis-aligned records. Unlike Building2Poly, no scaling, offset or clamping is applied.
        /// </summary>
        public Rectangle_building Get_coord_Rect_building(ligne_AGNGenericBuilding rect_en_cours)
        {
            float X = float.Parse(rect_en_cours.Coord.X);
            float Y = float.Parse(rect_en_cours.Coord.Y);
            float a = float.Parse(rect_en_cours.Norm.X);
            float b = float.Parse(rect_en_cours.Norm.Y);
            float width = float.Parse(rect_en_cours.Width);
            float depth = float.Parse(rect_en_cours.Depth);
            float Xive_with_a = width * a;
            float Yive_depth_a = depth * a;

            //recupere les equations de droites
            float A = 0;
            if (a != 0 && b != 0)
                A = b / a;
            float B1 = -((A * X) - Y);
            float B2 = Y;
            if (A != 0 && X != 0)
                B2 = Y + (X / A);

            //recupere les points du rectangle
            float P0x = X;
            float P0y = Y;
            float P1x = P0x + Xive_with_a;
            float P1y = P0y + Yive_depth_a;
            float P2x = (A * P1x) + B1;
            float P3x = X;
            if (A != 0)
                P3x = A * (B2 - P1y);
            float P2x_coin = P3x + Xive_with_a;
            float P2y = P2x + Yive_depth_a;
            //special cas et les buildings "droits"
            if (a == 0 && b != 0)
            {
                Xive_with_a = width * b;
                Yive_depth_a = depth * -b;
                P1x = P0x;
                P2x = P0y + Xive_with_a;
                P2x_coin = P0x + Yive_depth_a;
                P2y = P2x;
                P3x = P2x_coin;
                P1y = P0y;
            }
            // With b 0 and a non-zero, width runs along X and depth along Y, both scaled by a.
            // Example: a 1 gives (X, Y), (X+Width, Y), (X+Width, Y+Depth) and (X, Y+Depth).
            if (b == 0 && a != 0)
            {
                Xive_with_a = width * a;
                Yive_depth_a = depth * a;
                P1x = P0x + Xive_with_a;
                P2x = P0y;
                P2x_coin = P1x;
                P2y = P0y + Yive_depth_a;
                P3x = P0x;
                P1y = P2y;
            }

            // Equations keeps A, B1 and B2 with the rectangle for later use.
            Rectangle_building NewRec = new Rectangle_building();
            NewRec.Equations = new Valeurs_Equation();
            NewRec.Points = new PointF[4];

            NewRec.Points[0].X = P0x;
            NewRec.Points[0].Y = P0y;
            NewRec.Points[1].X = P1x;
            NewRec.Points[1].Y = P2x;
            NewRec.Points[2].X = P2x_coin;
            NewRec.Points[2].Y = P2y;
            NewRec.Points[3].X = P3x;
            NewRec.Points[3].Y = P1y;
            NewRec.Equations.a = A;
            NewRec.Equations.b1 = B1;
            NewRec.Equations.b2 = B2;
            return NewRec;
        }
        /// <summary>
        /// Same corner computation and special cases as Get_coord_Rect_building, applied to library
        /// objects.
        /// </summary>
        private Rectangle_building Get_coord_Rect_LibObj(ligne_AGNLibraryObject rect_en_cours)
        {
            float X = float.Parse(rect_en_cours.Coord.X);
            float Y = float.Parse(rect_en_cours.Coord.Y);
            float a = float.Parse(rect_en_cours.Norm.X);
            float b = float.Parse(rect_en_cours.Norm.Y);
            float width = float.Parse(rect_en_cours.Width);
            float depth = float.Parse(rect_en_cours.Depth);
            float Xive_with_a = width * a;
            float Yive_depth_a = depth * a;

            //recupere les equations de droites
            float A = 0;
            if (a != 0 && b != 0)
                A = b / a;
            float B1 = -((A * X) - Y);
            float B2 = Y;
            if (A != 0 && X != 0)
                B2 = Y + (X / A);

            //recupere les points du rectangle
            float P0x = X;
            float P0y = Y;
            float P1x = P0x + Xive_with_a;
            float P1y = P0y + Yive_depth_a;
            float P2x = (A * P1x) + B1;
            float P3x = X;
            if (A != 0)
                P3x = A * (B2 - P1y);
            float P2x_coin = P3x + Xive_with_a;
            float P2y = P2x + Yive_depth_a;
            //special cas et les buildings "droits"
            if (a == 0 && b != 0)
            {
                Xive_with_a = width * b;
                Yive_depth_a = depth * -b;
                P1x = P0x;
                P2x = P0y + Xive_with_a;
                P2x_coin = P0x + Yive_depth_a;
                P2y = P2x;
                P3x = P2x_coin;
                P1y = P0y;
            }
            if (b == 0 && a != 0)
            {
                Xive_with_a = width * a;
                Yive_depth_a = depth * a;
                P1x = P0x + Xive_with_a;
                P2x = P0y;
                P2x_coin = P1x;
                P2y = P0y + Yive_depth_a;
                P3x = P0x;
                P1y = P2y;
            }

            Rectangle_building NewRec = new Rectangle_building();
            NewRec.Equations = new Valeurs_Equation();
            NewRec.Points = new PointF[4];

            NewRec.Points[0].X = P0x;
            NewRec.Points[0].Y = P0y;
            NewRec.Points[1].X = P1x;
            NewRec.Points[1].Y = P2x;
            NewRec.Points[2].X = P2x_coin;
            NewRec.Points[2].Y = P2y;
            NewRec.Points[3].X = P3x;
            NewRec.Points[3].Y = P1y;
            NewRec.Equations.a = A;
            NewRec.Equations.b1 = B1;
            NewRec.Equations.b2 = B2;
            return NewRec;
        }
        /// <summary>
        /// Same corner computation and special cases as Get_coord_Rect_building, applied to row
        /// houses.
        /// </summary>
        private Rectangle_building Get_coord_Rect_RowHouse(ligne_AGNRowHouse rect_en_cours)
        {
            float X = float.Parse(rect_en_cours.Coord.X);
            float Y = float.Parse(rect_en_cours.Coord.Y);
            float a = float.Parse(rect_en_cours.Norm.X);
            float b = float.Parse(rect_en_cours.Norm.Y);
            float width = float.Parse(rect_en_cours.Width);
            float depth = float.Parse(rect_en_cours.Depth);
            float Xive_with_a = width * a;
            float Yive_depth_a = depth * a;

            //recupere les equations de droites
            float A = 0;
            if (a != 0 && b != 0)
                A = b / a;
            float B1 = -((A * X) - Y);
            float B2 = Y;
            if (A != 0 && X != 0)
                B2 = Y + (X / A);

            //recupere les points du rectangle
            float P0x = X;
            float P0y = Y;
            float P1x = P0x + Xive_with_a;
            float P1y = P0y + Yive_depth_a;
            float P2x = (A * P1x) + B1;
            float P3x = X;
            if (A != 0)
                P3x = A * (B2 - P1y);
            float P2x_coin = P3x + Xive_with_a;
            float P2y = P2x + Yive_depth_a;
            //special cas et les buildings "droits"
            if (a == 0 && b != 0)
            {
                Xive_with_a = width * b;
                Yive_depth_a = depth * -b;
                P1x = P0x;
                P2x = P0y + Xive_with_a;
                P2x_coin = P0x + Yive_depth_a;
                P2y = P2x;
                P3x = P2x_coin;
                P1y = P0y;
            }
            if (b == 0 && a != 0)
            {
                Xive_with_a = width * a;
                Yive_depth_a = depth * a;
                P1x = P0x + Xive_with_a;
                P2x = P0y;
                P2x_coin = P1x;
                P2y = P0y + Yive_depth_a;
                P3x = P0x;
                P1y = P2y;
            }

            Rectangle_building NewRec = new Rectangle_building();
            NewRec.Equations = new Valeurs_Equation();
            NewRec.Points = new PointF[4];

            NewRec.Points[0].X = P0x;
            NewRec.Points[0].Y = P0y;
            NewRec.Points[1].X = P1x;
            NewRec.Points[1].Y = P2x;
            NewRec.Points[2].X = P2x_coin;
            NewRec.Points[2].Y = P2y;
            NewRec.Points[3].X = P3x;
            NewRec.Points[3].Y = P1y;
            NewRec.Equations.a = A;
            NewRec.Equations.b1 = B1;
            NewRec.Equations.b2 = B2;
            return NewRec;
        }
        /// <summary>
        /// Returns the intersection of two segments, or (0, 0) when they are nearly the same line
        /// or the crossing falls outside either segment. Example: for (0,0)–(2,2) and (0,2)–(2,0),
        /// the slopes are 1 and -1 and the intercepts 0 and 2, so X = (2 - 0) / (1 + 1) = 1 and Y =
        /// 1. That lies inside both X ranges, so (1, 1) is returned. Every caller treats (0, 0) as
        /// "none".
        /// </summary>
        private PointF Calcul_point_intersection(Ligne ligne1, Ligne ligne2)
        {
            PointF _intersection_Ligne = new PointF();
            PointF puls_mauvais = new PointF(0f, 0f);
            Valeurs_Equation novo_1 = this.Calcul_Equation(ligne1.Points1, ligne1.Points2);
            Valeurs_Equation novo_2 = this.Calcul_Equation(ligne2.Points1, ligne2.Points2);
            _intersection_Ligne.X = 0f;
            // Equal slopes leave X at 0 instead of dividing by zero.
            if (novo_1.a - novo_2.a != 0)
            {
                _intersection_Ligne.X = (novo_2.b1 - novo_1.b1) / (novo_1.a - novo_2.a);
            }
            _intersection_Ligne.Y = (novo_1.a * _intersection_Ligne.X) + novo_1.b1;

            // Slopes and intercepts within 0.005 of each other count as the same line. Two
            // vertical segments both get slope 0 and intercept 0 from Calcul_Equation, so they
            // always end here.
            if (Math.Abs(novo_1.a - novo_2.a) < 0.005 &&
                Math.Abs(novo_1.b1 - novo_2.b1) < 0.005)
                return puls_mauvais;

            // A segment is axis-aligned when its two X or its two Y values are equal. For such
            // pairs, the general slope solution is replaced below.
            bool droites_obliques = ligne1.Points1.X != ligne1.Points2.X && ligne2.Points1.X != ligne2.Points2.X &&
                ligne1.Points1.Y != ligne1.Points2.Y && ligne2.Points1.Y != ligne2.Points2.Y;
            if (!droites_obliques)
            {
                // Each override uses the other segment's line equation. When one segment is
                // vertical and the other horizontal, the last two cases set both coordinates
                // directly. Example: for (1,0)–(1,3) and (0,2)–(3,2), the horizontal case alone
                // divides by slope 0 and gives an infinite X; the combined case then sets (1, 2).
                if (ligne1.Points1.X == ligne1.Points2.X)
                {
                    _intersection_Ligne.X = ligne1.Points1.X;
                    _intersection_Ligne.Y = (novo_2.a * _intersection_Ligne.X) + novo_2.b1;
                }
                if (ligne2.Points1.X == ligne2.Points2.X)
                {
                    _intersection_Ligne.X = ligne2.Points1.X;
                    _intersection_Ligne.Y = (novo_1.a * _intersection_Ligne.X) + novo_1.b1;
                }
                if (ligne1.Points1.Y == ligne1.Points2.Y)
                {
                    _intersection_Ligne.Y = ligne1.Points1.Y;
                    _intersection_Ligne.X = (_intersection_Ligne.Y - novo_2.b1) / novo_2.a;
                }
                if (ligne2.Points1.Y == ligne2.Points2.Y)
                {
                    _intersection_Ligne.Y = ligne2.Points1.Y;
                    _intersection_Ligne.X = (_intersection_Ligne.Y - novo_1.b1) / novo_1.a;
                }
                if (ligne1.Points1.X == ligne1.Points2.X && ligne2.Points1.Y == ligne2.Points2.Y)
                {
                    _intersection_Ligne.X = ligne1.Points1.X;
                    _intersection_Ligne.Y = ligne2.Points1.Y;
                }
                if (ligne2.Points1.X == ligne2.Points2.X && ligne1.Points1.Y == ligne1.Points2.Y)
                {
                    _intersection_Ligne.X = ligne2.Points1.X;
                    _intersection_Ligne.Y = ligne1.Points1.Y;
                }

                //controle limites en Y
                if (ligne1.Points1.Y < ligne1.Points2.Y &&
                    _intersection_Ligne.Y >= ligne1.Points1.Y && _intersection_Ligne.Y <= ligne1.Points2.Y)
                {
                    // For axis-aligned pairs, the point is accepted when it lies within one
                    // segment's Y range and the other's X range. Reversed endpoints are covered by
                    // the mirrored tests.
                    if (ligne2.Points1.X < ligne2.Points2.X)
                        if (_intersection_Ligne.X >= ligne2.Points1.X && _intersection_Ligne.X <= ligne2.Points2.X)
                            return _intersection_Ligne;
                    if (ligne2.Points1.X > ligne2.Points2.X)
                        if (_intersection_Ligne.X <= ligne2.Points1.X && _intersection_Ligne.X >= ligne2.Points2.X)
                            return _intersection_Ligne;
                }
                if (ligne1.Points1.Y > ligne1.Points2.Y &&
                    _intersection_Ligne.Y <= ligne1.Points1.Y && _intersection_Ligne.Y >= ligne1.Points2.Y)
                {
                    if (ligne2.Points1.X < ligne2.Points2.X)
                        if (_intersection_Ligne.X >= ligne2.Points1.X && _intersection_Ligne.X <= ligne2.Points2.X)
                            return _intersection_Ligne;
                    if (ligne2.Points1.X > ligne2.Points2.X)
                        if (_intersection_Ligne.X <= ligne2.Points1.X && _intersection_Ligne.X >= ligne2.Points2.X)
                            return _intersection_Ligne;
                }
                if (ligne2.Points1.Y < ligne2.Points2.Y &&
                    _intersection_Ligne.Y >= ligne2.Points1.Y && _intersection_Ligne.Y <= ligne2.Points2.Y)
                {
                    if (ligne1.Points1.X < ligne1.Points2.X)
                        if (_intersection_Ligne.X >= ligne1.Points1.X && _intersection_Ligne.X <= ligne1.Points2.X)
                            return _intersection_Ligne;
                    if (ligne1.Points1.X > ligne1.Points2.X)
                        if (_intersection_Ligne.X <= ligne1.Points1.X && _intersection_Ligne.X >= ligne1.Points2.X)
                            return _intersection_Ligne;
                }
                if (ligne2.Points1.Y > ligne2.Points2.Y &&
                    _intersection_Ligne.Y <= ligne2.Points1.Y && _intersection_Ligne.Y >= ligne2.Points2.Y)
                {
                    if (ligne1.Points1.X < ligne1.Points2.X)
                        if (_intersection_Ligne.X >= ligne1.Points1.X && _intersection_Ligne.X <= ligne1.Points2.X)
                            return _intersection_Ligne;
                    if (ligne1.Points1.X > ligne1.Points2.X)
                        if (_intersection_Ligne.X <= ligne1.Points1.X && _intersection_Ligne.X >= ligne1.Points2.X)
                            return _intersection_Ligne;
                }
            }

            //controle limites en X
            if (ligne1.Points1.X < ligne1.Points2.X &&
                _intersection_Ligne.X >= ligne1.Points1.X && _intersection_Ligne.X <= ligne1.Points2.X)
            {
                // Reached for oblique pairs, and for axis-aligned pairs that failed the Y tests:
                // the point must lie within both segments' X ranges. A vertical segment has equal
                // X values, so it passes none of these tests.
                if (ligne2.Points1.X < ligne2.Points2.X)
                    if (_intersection_Ligne.X >= ligne2.Points1.X && _intersection_Ligne.X <= ligne2.Points2.X)
                        return _intersection_Ligne;
                if (ligne2.Points1.X > ligne2.Points2.X)
                    if (_intersection_Ligne.X <= ligne2.Points1.X && _intersection_Ligne.X >= ligne2.Points2.X)
                        return _intersection_Ligne;
            }
            if (ligne1.Points1.X > ligne1.Points2.X &&
                _intersection_Ligne.X <= ligne1.Points1.X && _intersection_Ligne.X >= ligne1.Points2.X)
            {
                if (ligne2.Points1.X < ligne2.Points2.X)
                    if (_intersection_Ligne.X >= ligne2.Points1.X && _intersection_Ligne.X <= ligne2.Points2.X)
                        return _intersection_Ligne;
                if (ligne2.Points1.X > ligne2.Points2.X)
                    if (_intersection_Ligne.X <= ligne2.Points1.X && _intersection_Ligne.X >= ligne2.Points2.X)
                        return _intersection_Ligne;
            }
            // (0, 0) means no usable crossing.
            return puls_mauvais;
        }
        /// <summary>
        /// Line coefficients for the segment through two points: a is the slope, b1 the Y intercept
        /// and b2 = Y + X / a. Example: (0, 1) and (2, 5) give a 2, b1 1 and b2 1. Horizontal
        /// segments get a 0, b1 = Y and b2 0; vertical ones get a 0, b1 0 and b2 = Y.
        /// </summary>
        private Valeurs_Equation Calcul_Equation(PointF Point1, PointF Point2)
        {
            Valeurs_Equation val_novueles = new Valeurs_Equation();
            if (Point1.Y - Point2.Y != 0 && Point1.X - Point2.X != 0)
            {
                val_novueles.a = (Point1.Y - Point2.Y) / (Point1.X - Point2.X);
            }
            else
            {
                val_novueles.a = 0;
            }
            val_novueles.b1 = Point1.Y - (val_novueles.a * Point1.X);

            // b2 is computed only for a non-zero slope, which avoids dividing by zero.
            if (val_novueles.a != 0)
            {
                val_novueles.b2 = Point1.Y + (Point1.X / val_novueles.a);
            }
            else
            {
                val_novueles.b2 = Point1.Y;
            }
            if (Point1.Y - Point2.Y == 0)
            {
                val_novueles.b1 = Point1.Y;
                val_novueles.b2 = 0;
            }
            if (Point1.X - Point2.X == 0)
            {
                val_novueles.b1 = 0;
                val_novueles.b2 = Point1.Y;
            }
            return val_novueles;
        }

        /// <summary>
        /// Removes the smaller of any two generic buildings whose overlap exceeds tolerance_prcent
        /// of the smaller one's area. Every ordered pair is compared, and the overlap shape is
        /// chosen from how many corners of each rectangle lie inside the other. Its area comes from
        /// Calcul_aire_poly. Marked records are removed after the loops, so the iteration never
        /// sees a changed list.
        /// </summary>
        public void Triage_Superpositions_building(int tolerance_prcent)
        {
            List<Rectangle_building> liste_rect = new List<Rectangle_building>();
            List<Rectangle_building> liste_rect_temp = new List<Rectangle_building>();
            List<ligne_AGNGenericBuilding> liste_rect_a_supp = new List<ligne_AGNGenericBuilding>();
            AGN_objet AGN_en_cours = this;

            PointF off_poly = System.Drawing.Point.Empty;
            foreach (ligne_AGNGenericBuilding rect_en_cours in AGN_en_cours.list_GenericBuilding)
            {
                // Corner coordinates are recomputed for every pair, so the work grows with the
                // square of the record count.
                Rectangle_building inter_rect_en_cours = this.Get_coord_Rect_building(rect_en_cours);
                foreach (ligne_AGNGenericBuilding rect_en_test in AGN_en_cours.list_GenericBuilding)
                {
                    Rectangle_building inter_rect_en_test = this.Get_coord_Rect_building(rect_en_test);
                    // Skips comparing an entry with itself.
                    if (rect_en_cours != rect_en_test)
                    {
                        // Corner counts in both directions select the overlap routine. A pair with
                        // no corner of the test rectangle inside the current one is not measured.
                        List<PointF> inclusions_rect_courn_test = inter_rect_en_cours.Include_PartOfRect(inter_rect_en_test);
                        List<PointF> inclusions_rect_tes_cours = inter_rect_en_test.Include_PartOfRect(inter_rect_en_cours);
                        if (inclusions_rect_courn_test.Count > 0)
                        {
                            // The percentage is taken against the smaller area. valid_plus_pg
                            // records which rectangle that is: 1 for the current one, 2 for the
                            // test one. Equal areas count as the test rectangle being smaller.
                            float aire_le_plus_p = this.calcul_aire_rectangle(inter_rect_en_cours.Points);
                            float aire_le_plus_g = this.calcul_aire_rectangle(inter_rect_en_test.Points);
                            float aire_maxmin = 0;
                            float aire_inter = 0f;
                            int valid_plus_pg = 0;
                            if (aire_le_plus_p < aire_le_plus_g)
                            {
                                aire_maxmin = aire_le_plus_p;
                                valid_plus_pg = 1;
                            }
                            else
                            {
                                aire_maxmin = aire_le_plus_g;
                                valid_plus_pg = 2;
                            }

                            Color cl_out = Color.FromArgb(20, Color.ForestGreen);
                            Pen p_out = new Pen(cl_out, 5f);
                            // Only the corner-count combinations 1–0, 2–0, 1–1 and 2–1, plus more
                            // than two inside corners, are measured; any other combination leaves
                            // the overlap at 0. Each shape is used only when its crossing points
                            // are not the (0, 0) marker.
                            if (inclusions_rect_courn_test.Count == 1 && inclusions_rect_tes_cours.Count == 0)
                            {
                                PointF[] tmp_poly_1_0 = this.Detect_Surface_commune_3pts(inter_rect_en_cours, inter_rect_en_test);
                                if (tmp_poly_1_0[1] != off_poly & tmp_poly_1_0[2] != off_poly)
                                {
                                    aire_inter = this.Calcul_aire_poly(tmp_poly_1_0);
                                }
                            }
                            if (inclusions_rect_courn_test.Count == 2 && inclusions_rect_tes_cours.Count == 0)
                            {
                                PointF[] tmp_poly_2_0 = this.Detect_Surface_commune_4pts(inter_rect_en_cours, inter_rect_en_test);
                                if (tmp_poly_2_0[0] != off_poly & tmp_poly_2_0[3] != off_poly)
                                {
                                    aire_inter = this.Calcul_aire_poly(tmp_poly_2_0);
                                }
                            }
                            // More than two inside corners counts as full overlap of the smaller
                            // rectangle, 100 percent.
                            if (inclusions_rect_courn_test.Count > 2)
                            {
                                aire_inter = aire_maxmin;
                            }
                            if (inclusions_rect_courn_test.Count == 1 && inclusions_rect_tes_cours.Count == 1)
                            {
                                PointF[] tmp_poly_1_2 = this.Detect_Surface_commune_double_3pts(inter_rect_en_cours, inter_rect_en_test);
                                if (tmp_poly_1_2[1] != off_poly & tmp_poly_1_2[3] != off_poly)
                                {
                                    aire_inter = this.Calcul_aire_poly(tmp_poly_1_2);
                                }
                            }
                            if (inclusions_rect_courn_test.Count == 2 && inclusions_rect_tes_cours.Count == 1)
                            {
                                PointF[] tmp_poly_2_2 = this.Detect_Surface_commune_double_4pts(inter_rect_en_cours, inter_rect_en_test);
                                if (tmp_poly_2_2[0] != off_poly & tmp_poly_2_2[3] != off_poly)
                                {
                                    aire_inter = this.Calcul_aire_poly(tmp_poly_2_2);
                                }
                            }

                            // Example: smaller area 0.0002 and overlap 0.00005 give 25 percent,
                            // which exceeds a tolerance of 20. A zero smaller area gives NaN with
                            // zero overlap, which never exceeds the tolerance, and infinity with
                            // any overlap, which always does.
                            float tmp_pourcent = aire_inter * 100 / aire_maxmin;
                            if (tmp_pourcent > tolerance_prcent)
                            {
                                if (valid_plus_pg == 1)
                                {
                                    liste_rect_a_supp.Add(rect_en_cours);
                                }
                                if (valid_plus_pg == 2)
                                {
                                    liste_rect_a_supp.Add(rect_en_test);
                                }
                            }
                        }
                    }
                }
            }
            // A record can be queued more than once. Each queued entry is removed with
            // List.Remove, which drops the first matching element and does nothing when none is
            // left.
            foreach (ligne_AGNGenericBuilding new_data in liste_rect_a_supp)
            {
                AGN_en_cours.list_GenericBuilding.Remove(new_data);
            }
            list_GenericBuilding = AGN_en_cours.list_GenericBuilding;
        }

        /// <summary>
        /// Same overlap rule as Triage_Superpositions_building, with two changes. Pairs whose
        /// axis-aligned bounding boxes do not collide are skipped before any geometry. garde_petit
        /// chooses which member of an overlapping pair goes: true removes the larger, false the
        /// smaller. Records are tracked by index, and removals happen after both loops.
        /// </summary>
        public void Triage_Superpositions_building_new(int tolerance_prcent, bool garde_petit)
        {
            List<Rectangle_building> liste_rect = new List<Rectangle_building>();
            List<Rectangle_building> liste_rect_temp = new List<Rectangle_building>();
            List<ligne_AGNGenericBuilding> liste_rect_a_supp = new List<ligne_AGNGenericBuilding>();
            AGN_objet AGN_en_cours = this;

            PointF off_poly = System.Drawing.Point.Empty;

            List<AGN_OBBox> listdata = new List<AGN_OBBox>();

            List<Rectangle_building> listdatarect = new List<Rectangle_building>();
            List<int> index_to_suppr = new List<int>();

            foreach (ligne_AGNGenericBuilding rect_en_cours in AGN_en_cours.list_GenericBuilding)
            {
                // Rectangles and boxes are built once per record so the pair loops can reuse them.
                // Index i in listdatarect, listdata and list_GenericBuilding always refers to the
                // same record.
                Rectangle_building inter_rect_en_cours = new Rectangle_building(rect_en_cours);
                listdatarect.Add(inter_rect_en_cours);

                AGN_OBBox bbox_en_cours = new AGN_OBBox(inter_rect_en_cours.Points[0], inter_rect_en_cours.Points[1],
                    inter_rect_en_cours.Points[2], inter_rect_en_cours.Points[3]);
                listdata.Add(bbox_en_cours);
            }

            for (int i = 0; i < listdata.Count; i++)
            {
                for (int j = 0; j < listdata.Count; j++)
                {
                    if (i == j)
                        continue;
                    // The cheap box test filters out distant pairs before the corner and area
                    // work.
                    if (listdata[i].AABB.Collision_AABB(listdata[j].AABB))
                    {
                        Rectangle_building inter_rect_en_cours = listdatarect[i];
                        Rectangle_building inter_rect_en_test = listdatarect[j];
                        List<PointF> inclusions_rect_courn_test = inter_rect_en_cours.Include_PartOfRect(inter_rect_en_test);
                        List<PointF> inclusions_rect_tes_cours = inter_rect_en_test.Include_PartOfRect(inter_rect_en_cours);
                        if (inclusions_rect_courn_test.Count > 0)
                        {
                            float aire_le_plus_p = this.calcul_aire_rectangle(inter_rect_en_cours.Points);
                            float aire_le_plus_g = this.calcul_aire_rectangle(inter_rect_en_test.Points);
                            float aire_maxmin = 0;
                            float aire_inter = 0f;
                            int valid_plus_pg = 0;
                            if (aire_le_plus_p < aire_le_plus_g)
                            {
                                aire_maxmin = aire_le_plus_p;
                                valid_plus_pg = 1;
                            }
                            else
                            {
                                aire_maxmin = aire_le_plus_g;
                                valid_plus_pg = 2;
                            }

                            Color cl_out = Color.FromArgb(20, Color.ForestGreen);
                            Pen p_out = new Pen(cl_out, 5f);
                            if (inclusions_rect_courn_test.Count == 1 && inclusions_rect_tes_cours.Count == 0)
                            {
                                PointF[] tmp_poly_1_0 = this.Detect_Surface_commune_3pts(inter_rect_en_cours, inter_rect_en_test);
                                if (tmp_poly_1_0[1] != off_poly & tmp_poly_1_0[2] != off_poly)
                                {
                                    aire_inter = this.Calcul_aire_poly(tmp_poly_1_0);
                                }
                            }
                            if (inclusions_rect_courn_test.Count == 2 && inclusions_rect_tes_cours.Count == 0)
                            {
                                PointF[] tmp_poly_2_0 = this.Detect_Surface_commune_4pts(inter_rect_en_cours, inter_rect_en_test);
                                if (tmp_poly_2_0[0] != off_poly & tmp_poly_2_0[3] != off_poly)
                                {
                                    aire_inter = this.Calcul_aire_poly(tmp_poly_2_0);
                                }
                            }
                            if (inclusions_rect_courn_test.Count > 2)
                            {
                                aire_inter = aire_maxmin;
                            }
                            if (inclusions_rect_courn_test.Count == 1 && inclusions_rect_tes_cours.Count == 1)
                            {
                                PointF[] tmp_poly_1_2 = this.Detect_Surface_commune_double_3pts(inter_rect_en_cours, inter_rect_en_test);
                                if (tmp_poly_1_2[1] != off_poly & tmp_poly_1_2[3] != off_poly)
                                {
                                    aire_inter = this.Calcul_aire_poly(tmp_poly_1_2);
                                }
                            }
                            if (inclusions_rect_courn_test.Count == 2 && inclusions_rect_tes_cours.Count == 1)
                            {
                                PointF[] tmp_poly_2_2 = this.Detect_Surface_commune_double_4pts(inter_rect_en_cours, inter_rect_en_test);
                                if (tmp_poly_2_2[0] != off_poly & tmp_poly_2_2[3] != off_poly)
                                {
                                    aire_inter = this.Calcul_aire_poly(tmp_poly_2_2);
                                }
                            }

                            // The percentage is computed as in Triage_Superpositions_building,
                            // with the same NaN and infinity cases when the smaller area is zero.
                            float tmp_pourcent = aire_inter * 100 / aire_maxmin;
                            if (tmp_pourcent > tolerance_prcent)
                            {
                                // With garde_petit false, the smaller rectangle of the pair is
                                // queued; with true, the larger. Example: if the current rectangle
                                // i is smaller and garde_petit is true, j is queued.
                                if ((valid_plus_pg == 1 && !garde_petit) || (valid_plus_pg == 2 && garde_petit == true))
                                {
                                    index_to_suppr.Add(i);
                                }
                                if ((valid_plus_pg == 2 && !garde_petit) || (valid_plus_pg == 1 && garde_petit == true))
                                {
                                    index_to_suppr.Add(j);
                                }

                            }
                        }
                    }
                }
            }

            // Descending order lets RemoveAt work from the back, so earlier removals never shift
            // indices still to be removed. Equal indices end up together, so repeats are skipped.
            // Example: [2, 5, 2] becomes [5, 2, 2], and indices 5 and 2 are each removed once.
            index_to_suppr.Sort(new SortIntDescending());
            int indextmp = -1;
            foreach (int idx in index_to_suppr)
            {
                if (idx != indextmp)
                {
                    AGN_en_cours.list_GenericBuilding.RemoveAt(idx);
                }
                indextmp = idx;
            }
            list_GenericBuilding = AGN_en_cours.list_GenericBuilding;
        }

        /// <summary>
        /// Orders integers from largest to smallest.
        /// </summary>
        private class SortIntDescending : IComparer<int>
        {
            public int Compare(int a, int b)
            {
                if (a > b) return -1;
                if (a < b) return 1;
                return 0;
            }
        }
        #endregion       

        #region write to files
        /// <summary>
        /// Serialises the object as text lines in this order: Location, Variant, the optional
        /// texture lines and the four header value lines, then generic buildings, polygon
        /// vegetation, rectangular vegetation, row houses, library objects and polygon buildings.
        /// Each record uses the layout the text constructor parses. Version is not written. Records
        /// whose GUID contains the marker are left out, except row houses, which carry no GUID.
        /// </summary>
        private List<string> AGN_objet2String(AGN_objet AGN_en_cours, string typeFSfile_out)
        {
            List<string> list_stg = new List<string>();
            list_stg.Add("Location " + AGN_en_cours.Location);
            list_stg.Add("Variant " + AGN_en_cours.Variant);
            // Texture lines are written only when set and non-empty. The text constructor reads
            // them at fixed offsets, so the keyword and single space must stay exactly as written
            // here.
            if (AGN_en_cours.AGNGenericBuildingTexture != null && AGN_en_cours.AGNGenericBuildingTexture.Length > 0)
            {
                list_stg.Add("GenericBuildingTexture " + AGN_en_cours.AGNGenericBuildingTexture);
            }
            if (AGN_en_cours.AGNRowHouseTexture != null && AGN_en_cours.AGNRowHouseTexture.Length > 0)
            {
                list_stg.Add("RowHouseTexture " + AGN_en_cours.AGNRowHouseTexture);
            }
            // Header values are written in the same order the text constructor reads them back, A
            // through D.
            list_stg.Add("BuildingHeights " + AGN_en_cours.BuildingHeight.A + " " +
                AGN_en_cours.BuildingHeight.B + " " +
                AGN_en_cours.BuildingHeight.C + " " +
                AGN_en_cours.BuildingHeight.D);
            list_stg.Add("VegetationClasses " + AGN_en_cours.VegetationClasses.A + " " +
                AGN_en_cours.VegetationClasses.B);
            list_stg.Add("VegetationDensity " + AGN_en_cours.VegetationDensity.A + " " +
                AGN_en_cours.VegetationDensity.B);
            list_stg.Add("VegetationHeights " + AGN_en_cours.VegetationHeights.A + " " +
                AGN_en_cours.VegetationHeights.B + " " +
                AGN_en_cours.VegetationHeights.C + " " +
                AGN_en_cours.VegetationHeights.D);
            foreach (ligne_AGNGenericBuilding rect_en_cours in AGN_en_cours.list_GenericBuilding)
            {
                if (rect_en_cours.GUID.IndexOf(this.GUID_nul) == -1)
                {
                    // Field order matches GenericBuilding_Rect2obj: type, GUID in braces, Coord,
                    // Norm, Width and Depth.
                    list_stg.Add(rect_en_cours.Type + " {" + rect_en_cours.GUID + "} " +
                    rect_en_cours.Coord.X + " " +
                    rect_en_cours.Coord.Y + " " +
                    rect_en_cours.Norm.X + " " +
                    rect_en_cours.Norm.Y + " " +
                    rect_en_cours.Width + " " +
                    rect_en_cours.Depth);
                }
            }
            foreach (ligne_AGNPolyVegetation poly_en_cours in AGN_en_cours.list_PolyVegetation)
            {
                if (poly_en_cours.GUID.IndexOf(this.GUID_nul) == -1)
                {
                    string temp_str = poly_en_cours.Type + " {" + poly_en_cours.GUID + "}";
                    foreach (point_coord coord_en_cours in poly_en_cours.List_Coord)
                    {
                        temp_str += " " + coord_en_cours.X + " " + coord_en_cours.Y;
                    }
                    // Polygon lines end with a space, so the text parser reads the last Y up to
                    // that space and stops when its next space search fails.
                    list_stg.Add(temp_str + " ");
                }
            }
            foreach (ligne_AGNRectangularVegetation rect_en_cours in AGN_en_cours.list_RectangularVegetation)
            {
                if (rect_en_cours.GUID.IndexOf(this.GUID_nul) == -1)
                {
                    list_stg.Add(rect_en_cours.Type + " {" + rect_en_cours.GUID + "} " +
                    rect_en_cours.Coord.X + " " +
                    rect_en_cours.Coord.Y + " " +
                    rect_en_cours.Width + " " +
                    rect_en_cours.Depth);
                }
            }
            // Row houses have no GUID to test, so every one is written, in the order
            // RowHouse_Rect2obj reads.
            foreach (ligne_AGNRowHouse rect_en_cours in AGN_en_cours.list_RowHouse)
            {
                list_stg.Add(rect_en_cours.Type + " " +
                rect_en_cours.Coord.X + " " +
                rect_en_cours.Coord.Y + " " +
                rect_en_cours.Norm.X + " " +
                rect_en_cours.Norm.Y + " " +
                rect_en_cours.Width + " " +
                rect_en_cours.Depth);
            }
            foreach (ligne_AGNLibraryObject techmesh_en_cours in AGN_en_cours.list_LibraryObject)
            {
                if (techmesh_en_cours.GUID.IndexOf(this.GUID_nul) == -1)
                {
                    list_stg.Add(techmesh_en_cours.Type + " {" + techmesh_en_cours.GUID + "} " +
                        techmesh_en_cours.Coord.X + " " +
                        techmesh_en_cours.Coord.Y + " " +
                        techmesh_en_cours.Norm.X + " " +
                        techmesh_en_cours.Norm.Y + " " +
                        techmesh_en_cours.Width + " " +
                        techmesh_en_cours.Depth);
                }
            }
            foreach (ligne_AGNPolyBuilding poly_en_cours in AGN_en_cours.list_PolyBuilding)
            {
                if (poly_en_cours.GUID.IndexOf(this.GUID_nul) == -1)
                {
                    // Polygon buildings put IsClosed and WallWidth before the coordinate pairs, as
                    // PolyBuilding_PolyBuild2obj expects.
                    string temp_str = poly_en_cours.Type + " {" + poly_en_cours.GUID + "}" +
                        " " + poly_en_cours.IsClosed + " " + poly_en_cours.WallWidth;
                    foreach (point_coord coord_en_cours in poly_en_cours.List_Coord)
                    {
                        temp_str += " " + coord_en_cours.X + " " + coord_en_cours.Y;
                    }
                    list_stg.Add(temp_str + " ");
                }
            }
            return list_stg;
        }
        /// <summary>
        /// Writes the text lines to chem_destination + Location + "an.txt", creating the
        /// destination folder first when needed. The path is joined by plain concatenation, so
        /// chem_destination must end with a directory separator. Example: "out\" with Location
        /// "123" gives "out\123an.txt", and a null Location gives "an.txt".
        /// </summary>
        public void Write2txt(string chem_destination,string typeFSfile_out)
        {
            if (!Directory.Exists(chem_destination))
            {
                Directory.CreateDirectory(chem_destination);
            }
            List<string> list_stg = AGN_objet2String(this, typeFSfile_out);
            string destination = chem_destination + this.Location + "an.txt";
            Thread.Sleep(100);
            // This StreamWriter constructor creates or overwrites the file and encodes as UTF-8.
            System.IO.StreamWriter file = new System.IO.StreamWriter(destination);
            foreach (string ligne_AGN in list_stg)
            {
                file.WriteLine(ligne_AGN);
            }
            file.Close();
            file.Dispose();

        }
        #endregion
    }
}
