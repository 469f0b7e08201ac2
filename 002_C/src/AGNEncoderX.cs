/*
 * Writes one autogen tile to a RIFF-style binary file. Encode stores the tile, builds a list of
 * RIFFSection objects in memory, opens an output file named from the tile's LOD and variant, then
 * writes a RIFF header followed by every section and closes the writer. The tile, the section list
 * and the writer are fields shared by these steps, so the order inside Encode matters: sections
 * must exist before WriteFile sums their lengths, and the writer must be open before anything is
 * written. For each object kind, SplitByGUID groups objects by GUID, and most kinds get one child
 * section per group, serialized into a parent section's stream. Rectangular vegetation is split by
 * GUID: objects with an empty GUID go to the VGRD and VGRO sections, and the others go to VGRG.
 */
using System;
using System.Collections.Generic;
using EvviRex.ObjectModel3D;
using System.IO;

namespace EvviRex.Autogen
{
    public class AGNEncoderX
    {
        /// <summary>
        /// Created by OpenOutputStream, used by WriteFile and closed at the end of Encode; it is
        /// null until Encode first runs.
        /// </summary>
        private BinaryWriter binWriter;
        /// <summary>
        /// Set at the start of each Encode call; every Add method reads its data from this tile.
        /// </summary>
        private AGNTile tile;
        /// <summary>
        /// Top-level sections in the order they will be written; BuildSections replaces the list on
        /// every call.
        /// </summary>
        private List<RIFFSection> sections;

        public AGNEncoderX()
        {
        }

        /// <summary>
        /// Produces one file per call in outputFolder and replaces any existing file with the same
        /// name.
        /// </summary>
        public void Encode(AGNTile autogenTile, string outputFolder)
        {
            tile = autogenTile;

            // Sections are built before the file is opened, so an exception while building leaves
            // no file on disk.
            BuildSections();

            OpenOutputStream(outputFolder);

            WriteFile();

            binWriter.Close();
        }

        /// <summary>
        /// The size field written after "RIFF" is derived from the section lengths, so every
        /// section must be fully populated before this runs.
        /// </summary>
        private void WriteFile()
        {
            int filesize = 0;

            foreach (RIFFSection section in sections)
            {
                filesize += section.Length;
            }

            // BinaryWriter writes a char array in its encoding (UTF-8 by default), so each
            // four-letter ASCII tag takes exactly four bytes.
            binWriter.Write("RIFF".ToCharArray());
            // The size is the sum of section lengths plus 4 for the "AGNX" tag that follows;
            // sections of length 12 and 20 give 36, written as a 4-byte little-endian int.
            binWriter.Write(filesize + 4);
            binWriter.Write("AGNX".ToCharArray());

            foreach (RIFFSection section in sections)
            {
                // Sections appear in the file in the order BuildSections added them.
                section.WriteToStream(binWriter);
            }
        }

        /// <summary>
        /// Builds the name as the LOD, then "an", then the variant only when it is positive, then
        /// ".agn". For example, LOD 5 with Variant 2 gives "5an2.agn", and Variant 0 or a negative
        /// variant gives "5an.agn".
        /// </summary>
        private void OpenOutputStream(string outputFolder)
        {
            string fileExtension;

            if (tile.Variant > 0)
            {
                fileExtension = string.Format("{0}an{1}.agn", tile.LOD, tile.Variant);
            }
            else
            {
                fileExtension = string.Format("{0}an.agn", tile.LOD);
            }

            // The folder and file name are joined with a literal backslash separator.
            string fullpath = string.Format(@"{0}\{1}", outputFolder, fileExtension);

            // FileMode.Create truncates an existing file or creates a new one.
            binWriter = new BinaryWriter(File.Open(fullpath, FileMode.Create));
        }

        /// <summary>
        /// The order of these calls is the layout of the file. VERS always comes first and GBDD is
        /// always present. The texture sections are written only when a texture is not "Default",
        /// and each object section only when it has content. VGRD and VGRO both cover empty-GUID
        /// rectangular vegetation but sit at opposite ends of the list.
        /// </summary>
        private void BuildSections()
        {
            sections = new List<RIFFSection>();

            AddVersionSection();
            AddTextureInformation();
            AddBuildingInformation();

            AddVegetationDefFS9Section();
            AddGenericBuildingSection();
            AddRectangularVegetationSection();
            AddRowHouseSection();
            AddLibraryObjectSection();
            AddPolyBuildingSection();
            AddPolyVegetationSection();
            AddRectangularVegetationFS9Section();
        }

        /// <summary>
        /// Written only when at least one rectangular vegetation object has an empty GUID, and
        /// holds the tile-wide vegetation settings. Percentages and density are scaled by 20 and
        /// rounded by Convert.ToInt32 to the nearest integer, with ties going to the even one; for
        /// example, 0.33 becomes 6.6 and then 7, and 0.5 becomes 10.
        /// </summary>
        private void AddVegetationDefFS9Section()
        {
            List<AGNObject> createObjects = new List<AGNObject>();

            foreach (AGNObject obj in tile.GetObjects<AGNRectangularVegetation>())
            {
                // Same empty-GUID filter as AddRectangularVegetationFS9Section, so VGRD and VGRO
                // are either both written or both absent.
                if (obj.GUID == Guid.Empty) { createObjects.Add(obj); }
            }

            if (createObjects.Count > 0)
            {
                RIFFSection VGRDsection = new RIFFSection("VGRD");
                sections.Add(VGRDsection);

                VGRDsection.AddContent(tile.VegetationClass1);
                VGRDsection.AddContent(tile.VegetationClass2);
                VGRDsection.AddContent(Convert.ToInt32(tile.PercentageVegetationClass1 * 20.0));
                VGRDsection.AddContent(Convert.ToInt32(tile.MaximumVegetationDensity * 20.0));
                VGRDsection.AddContent(tile.VegetationClass1MinHeight);
                VGRDsection.AddContent(tile.VegetationClass1MaxHeight);
                VGRDsection.AddContent(tile.VegetationClass2MinHeight);
                VGRDsection.AddContent(tile.VegetationClass2MaxHeight);
            }
        }

        /// <summary>
        /// For each empty-GUID rectangular vegetation object, in the order the tile returns them,
        /// writes position x and y and then offset x and y, with no GUID and no z.
        /// </summary>
        private void AddRectangularVegetationFS9Section()
        {
            List<AGNObject> createObjects = new List<AGNObject>();

            foreach (AGNObject obj in tile.GetObjects<AGNRectangularVegetation>())
            {
                if (obj.GUID == Guid.Empty) { createObjects.Add(obj); }
            }

            if (createObjects.Count > 0)
            {
                RIFFSection VGROsection = new RIFFSection("VGRO");
                sections.Add(VGROsection);

                foreach (AGNObject obj in createObjects)
                {
                    AGNRectangularVegetation rectangularVEG = obj as AGNRectangularVegetation;

                    VGROsection.AddContent(rectangularVEG.Position.x);
                    VGROsection.AddContent(rectangularVEG.Position.y);

                    VGROsection.AddContent(rectangularVEG.Offset.x);
                    VGROsection.AddContent(rectangularVEG.Offset.y);
                }
            }
        }

        /// <summary>
        /// Each texture section is added only when its name differs from the exact string
        /// "Default"; the comparison is ordinal and case-sensitive.
        /// </summary>
        private void AddTextureInformation()
        {
            if (tile.GenericBuildingTexture != "Default")
            {
                RIFFSection GBTEsection = new RIFFSection("GBTE");
                sections.Add(GBTEsection);

                GBTEsection.AddContent(tile.GenericBuildingTexture);
            }

            if (tile.RowHouseTexture != "Default")
            {
                RIFFSection RHTEsection = new RIFFSection("RHTE");
                sections.Add(RHTEsection);

                RHTEsection.AddContent(tile.RowHouseTexture);
            }
        }

        /// <summary>
        /// Always added, whatever the tile holds. It carries four floor-band percentages, each
        /// scaled by 20 and rounded; 0.25 becomes 5.
        /// </summary>
        private void AddBuildingInformation()
        {
            RIFFSection GBTDsection = new RIFFSection("GBDD");
            sections.Add(GBTDsection);

            GBTDsection.AddContent(Convert.ToInt32(tile.Percentage12Floor * 20.0));
            GBTDsection.AddContent(Convert.ToInt32(tile.Percentage35Floor * 20.0));
            GBTDsection.AddContent(Convert.ToInt32(tile.Percentage68Floor * 20.0));
            GBTDsection.AddContent(Convert.ToInt32(tile.Percentage912Floor * 20.0));
        }

        /// <summary>
        /// VERS is always the first section and holds a single constant int.
        /// </summary>
        private void AddVersionSection()
        {
            RIFFSection VERSsection = new RIFFSection("VERS");
            sections.Add(VERSsection);

            VERSsection.AddContent(0x41133333);
        }

        /// <summary>
        /// Writes one A2GE child per distinct GUID into AGN2. Each child holds the GUID once, then
        /// six coordinates per object: position, direction and offset, x and y each.
        /// </summary>
        private void AddLibraryObjectSection()
        {
            Dictionary<Guid, List<AGNObject>> sceneries = SplitByGUID(tile.GetObjects<AGNLibraryObject>());

            if (sceneries.Count > 0)
            {
                RIFFSection AGN2section = new RIFFSection("AGN2");
                sections.Add(AGN2section);

                List<RIFFSection> a2geSections = new List<RIFFSection>();

                foreach (KeyValuePair<Guid, List<AGNObject>> keyValue in sceneries)
                {
                    RIFFSection a2geSection = new RIFFSection("A2GE");
                    a2geSections.Add(a2geSection);

                    // Every object in a group shares the key GUID, so the first object's GUID
                    // stands for the whole group.
                    a2geSection.AddContent(keyValue.Value[0].GUID);

                    foreach (AGNObject obj in keyValue.Value)
                    {
                        AGNLibraryObject lib = obj as AGNLibraryObject;

                        a2geSection.AddContent(lib.Position.x);
                        a2geSection.AddContent(lib.Position.y);

                        a2geSection.AddContent(lib.Direction.x);
                        a2geSection.AddContent(lib.Direction.y);

                        a2geSection.AddContent(lib.Offset.x);
                        a2geSection.AddContent(lib.Offset.y);
                    }
                }

                // The children are serialized into the parent's stream only after all of them are
                // filled. The parent is already in the sections list, and WriteFile writes it
                // later with this content.
                foreach (RIFFSection section in a2geSections)
                {
                    section.WriteToStream(AGN2section.Stream);
                }
            }
        }

        /// <summary>
        /// Unlike the other grouped kinds, no GUID or child section is written; the groups are
        /// simply concatenated. The result is six coordinates per row house, with the groups in the
        /// dictionary's enumeration order.
        /// </summary>
        private void AddRowHouseSection()
        {
            Dictionary<Guid, List<AGNObject>> sceneries = SplitByGUID(tile.GetObjects<AGNRowHouse>());

            if (sceneries.Count > 0)
            {
                RIFFSection ROWHsection = new RIFFSection("ROWH");
                sections.Add(ROWHsection);

                foreach (KeyValuePair<Guid, List<AGNObject>> keyValue in sceneries)
                {
                    foreach (AGNObject obj in keyValue.Value)
                    {
                        AGNRowHouse buildR = obj as AGNRowHouse;

                        ROWHsection.AddContent(buildR.Position.x);
                        ROWHsection.AddContent(buildR.Position.y);

                        ROWHsection.AddContent(buildR.Direction.x);
                        ROWHsection.AddContent(buildR.Direction.y);

                        ROWHsection.AddContent(buildR.Offset.x);
                        ROWHsection.AddContent(buildR.Offset.y);
                    }
                }
            }
        }

        /// <summary>
        /// One PBDE child per GUID. For each object it writes a closed flag as an int (1 or 0), the
        /// extrusion depth, the vertex count and then x and y for every vertex, dropping z. A
        /// closed triangle gives 1, the depth, 3 and six coordinates.
        /// </summary>
        private void AddPolyBuildingSection()
        {
            Dictionary<Guid, List<AGNObject>> sceneries = SplitByGUID(tile.GetObjects<AGNPolyBuilding>());

            if (sceneries.Count > 0)
            {
                RIFFSection PBLDsection = new RIFFSection("PBLD");
                sections.Add(PBLDsection);

                List<RIFFSection> pbdeSections = new List<RIFFSection>();

                foreach (KeyValuePair<Guid, List<AGNObject>> keyValue in sceneries)
                {
                    RIFFSection pbdeSection = new RIFFSection("PBDE");
                    pbdeSections.Add(pbdeSection);

                    pbdeSection.AddContent(keyValue.Value[0].GUID);

                    foreach (AGNObject obj in keyValue.Value)
                    {
                        AGNPolyBuilding polyBuild = obj as AGNPolyBuilding;

                        pbdeSection.AddContent((polyBuild.Closed ? 1 : 0));
                        pbdeSection.AddContent(polyBuild.ExtrusionDepth);
                        pbdeSection.AddContent(polyBuild.NumVertices);

                        foreach (Vector3d v in polyBuild.Vertices)
                        {
                            pbdeSection.AddContent(v.x);
                            pbdeSection.AddContent(v.y);
                        }
                    }
                }

                // Add the Poly Building Data Entry sections into the main Poly Building Sections
                foreach (RIFFSection section in pbdeSections)
                {
                    section.WriteToStream(PBLDsection.Stream);
                }
            }
        }

        /// <summary>
        /// Same layout as the library-object section: a GBLR child per GUID inside GBLD, holding
        /// the GUID and then six coordinates per building.
        /// </summary>
        private void AddGenericBuildingSection()
        {
            Dictionary<Guid, List<AGNObject>> sceneries = SplitByGUID(tile.GetObjects<AGNGenericBuilding>());

            if (sceneries.Count > 0)
            {
                RIFFSection GBLDsection = new RIFFSection("GBLD");
                sections.Add(GBLDsection);

                List<RIFFSection> gblrSections = new List<RIFFSection>();

                foreach (KeyValuePair<Guid, List<AGNObject>> keyValue in sceneries)
                {
                    RIFFSection gblrSection = new RIFFSection("GBLR");
                    gblrSections.Add(gblrSection);

                    gblrSection.AddContent(keyValue.Value[0].GUID);

                    foreach (AGNObject obj in keyValue.Value)
                    {
                        AGNGenericBuilding buildGBLD = obj as AGNGenericBuilding;

                        gblrSection.AddContent(buildGBLD.Position.x);
                        gblrSection.AddContent(buildGBLD.Position.y);

                        gblrSection.AddContent(buildGBLD.Direction.x);
                        gblrSection.AddContent(buildGBLD.Direction.y);

                        gblrSection.AddContent(buildGBLD.Offset.x);
                        gblrSection.AddContent(buildGBLD.Offset.y);
                    }
                }

                foreach (RIFFSection section in gblrSections)
                {
                    section.WriteToStream(GBLDsection.Stream);
                }
            }
        }

        /// <summary>
        /// One PRDE child per GUID inside PREG. Each polygon writes its vertex count and then x and
        /// y for every vertex.
        /// </summary>
        private void AddPolyVegetationSection()
        {
            Dictionary<Guid, List<AGNObject>> sceneries = SplitByGUID(tile.GetObjects<AGNPolyVegetation>());

            if (sceneries.Count > 0)
            {
                RIFFSection PREGsection = new RIFFSection("PREG");
                sections.Add(PREGsection);

                List<RIFFSection> prdeSections = new List<RIFFSection>();

                foreach (KeyValuePair<Guid, List<AGNObject>> keyValue in sceneries)
                {
                    RIFFSection prdeSection = new RIFFSection("PRDE");
                    prdeSections.Add(prdeSection);

                    prdeSection.AddContent(keyValue.Value[0].GUID);

                    foreach (AGNObject obj in keyValue.Value)
                    {
                        AGNPolyVegetation polyBuild = obj as AGNPolyVegetation;

                        prdeSection.AddContent(polyBuild.NumVertices);

                        foreach (Vector3d v in polyBuild.Vertices)
                        {
                            prdeSection.AddContent(v.x);
                            prdeSection.AddContent(v.y);
                        }
                    }
                }

                foreach (RIFFSection section in prdeSections)
                {
                    section.WriteToStream(PREGsection.Stream);
                }
            }
        }

        /// <summary>
        /// Takes only rectangular vegetation with a non-empty GUID, the complement of the VGRD and
        /// VGRO filter. It writes one VGRE per GUID inside VGRG, holding the GUID and then position
        /// and offset x and y per object.
        /// </summary>
        private void AddRectangularVegetationSection()
        {
            List<AGNObject> sceneries = new List<AGNObject>();

            foreach (AGNObject obj in tile.GetObjects<AGNRectangularVegetation>())
            {
                if (obj.GUID != Guid.Empty) { sceneries.Add(obj); }
            }

            Dictionary<Guid, List<AGNObject>> sortedSceneries = SplitByGUID(sceneries);

            if (sortedSceneries.Count > 0)
            {
                RIFFSection sectionWrapper = new RIFFSection("VGRG");
                sections.Add(sectionWrapper);

                List<RIFFSection> vgreSections = new List<RIFFSection>();

                foreach (KeyValuePair<Guid, List<AGNObject>> keyValue in sortedSceneries)
                {
                    RIFFSection section = new RIFFSection("VGRE");
                    vgreSections.Add(section);

                    section.AddContent(keyValue.Value[0].GUID);

                    foreach (AGNObject obj in keyValue.Value)
                    {
                        AGNRectangularVegetation rectVeg = obj as AGNRectangularVegetation;

                        section.AddContent(rectVeg.Position.x);
                        section.AddContent(rectVeg.Position.y);

                        section.AddContent(rectVeg.Offset.x);
                        section.AddContent(rectVeg.Offset.y);
                    }
                }

                foreach (RIFFSection s in vgreSections)
                {
                    s.WriteToStream(sectionWrapper.Stream);
                }
            }
        }

        /// <summary>
        /// Groups objects by GUID and keeps the input order within each list. An empty input gives
        /// an empty dictionary, which makes every caller skip its section. Each list holds at least
        /// one object, so Value[0] always exists.
        /// </summary>
        private Dictionary<Guid, List<AGNObject>> SplitByGUID(List<AGNObject> objects)
        {
            Dictionary<Guid, List<AGNObject>> dictGUID = new Dictionary<Guid, List<AGNObject>>();

            foreach (AGNObject obj in objects)
            {
                if (!dictGUID.ContainsKey(obj.GUID)) { dictGUID.Add(obj.GUID, new List<AGNObject>()); }

                dictGUID[obj.GUID].Add(obj);                
            }

            return dictGUID;
        }
    }
}
