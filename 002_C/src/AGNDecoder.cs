/*
 * Reads an autogen tile file into an AGNTile, choosing one of two layouts from the first twelve
 * bytes. Decode takes the variant and LOD from the file name, then opens a reader and looks for a
 * RIFF header tagged AGNX. If the tag is present, ParseAGN walks tagged, length-prefixed sections;
 * otherwise the stream is rewound and ParseAGN9 reads a fixed-order run of settings, counts and
 * records. Both paths share the reader and tile fields, and every record helper appends objects to
 * that tile in file order. Since both fields are replaced on each call, one instance can decode
 * files one after another but not at the same time.
 */
using EvviRex.ObjectModel3D;
using System;
using System.IO;
using System.Text;

namespace EvviRex.Autogen
{
    public class AGNDecoder
    {
        /// <summary>
        /// Shared by every Read helper. Each helper consumes bytes from the current position, so
        /// the order of calls in the parse methods is the file layout itself.
        /// </summary>
        BinaryReader binReader;
        /// <summary>
        /// Tile being filled by the current Decode call. Every record helper appends to it through
        /// AddObject.
        /// </summary>
        AGNTile tile;

        public AGNDecoder()
        {
            
        }

        public AGNTile Decode(string filename)
        {
            // A fresh tile for each call, so objects from an earlier file are not carried over.
            this.tile = new AGNTile();

            // The name is parsed before the file is opened, so a badly formed name throws without
            // touching the file.
            GetLODAndVariantFromFilename(tile, filename);

            // With ASCII encoding, ReadChars takes one byte per char, so each four-char tag below
            // occupies exactly four bytes.
            binReader = new BinaryReader(File.Open(filename, FileMode.Open, FileAccess.Read), Encoding.ASCII);

            // These twelve bytes are the RIFF tag, a size and the form tag. In the RIFF layout the
            // section loop therefore starts at offset 12.
            var headerText = new string(binReader.ReadChars(4));
            int fileSize = binReader.ReadInt32();
            var headerText2 = new string(binReader.ReadChars(4));

            if (headerText == "RIFF" && headerText2 == "AGNX")
            {
                ParseAGN();
            }
            else
            {
                // The older layout has no header, so the twelve bytes just read are its first data
                // (the building percentages) and must be read again.
                binReader.BaseStream.Position = 0;

                ParseAGN9();
            }
            

            // Closing the reader also closes the file stream that File.Open created.
            binReader.Close();

            return tile;
        }

        /// <summary>
        /// For example, "0301123an3" gives Variant 3 and LOD "0301123"; "0301123an" leaves Variant
        /// unchanged and gives the same LOD.
        /// </summary>
        private static void GetLODAndVariantFromFilename(AGNTile tile, string filename)
        {
            string filenameWithoutExtension = Path.GetFileNameWithoutExtension(filename);
            var len = filenameWithoutExtension.Length;

            if (char.IsDigit(filenameWithoutExtension[len - 1]))
            {
                // Convert.ToInt32 on a char yields its code, so '3' gives 51, and subtracting 0x30
                // leaves 3. Only a single trailing digit is taken.
                tile.Variant = Convert.ToInt32(filenameWithoutExtension[len - 1]) - 0x30;
            }
            // IndexOf finds the first "an". If the name has none, it returns -1 and Substring
            // throws ArgumentOutOfRangeException; an empty name already throws on the indexing
            // above.
            int lodIndex = filenameWithoutExtension.IndexOf("an");
            tile.LOD = filenameWithoutExtension.Substring(0, lodIndex);
        }

        /// <summary>
        /// Reads the headerless layout that AGNEncoder9 writes: building percentages, house and
        /// vegetation counts, an area float, the texture, vegetation settings, then the records,
        /// and finally an optional extension block.
        /// </summary>
        private void ParseAGN9()
        {
            ReadBuildingSettings9();

            var numHouses = binReader.ReadInt32();
            var numVegetation = binReader.ReadInt32();

            // The encoder stores the summed width times height of all vegetation rectangles here.
            // It is read so that the following fields stay aligned.
            double area = binReader.ReadSingle();

            // Length-prefixed texture name. A zero length leaves the tile's texture as it was.
            int length = binReader.ReadInt32();
            if (length > 0)
            {
                tile.GenericBuildingTexture = new string(binReader.ReadChars(length));
            }

            ReadVegetationSettings9();

            ReadBuildings9(numHouses);
            ReadVegetation9(numVegetation);

            // Any nonzero value opens the extension block; AGNEncoder9 writes 0x76543210 here, or
            // 0 when there are no row houses or library objects.
            int header = binReader.ReadInt32();
            if (header != 0)
            {
                // FS2004 AGN extended
                int textureLength = binReader.ReadInt32();
                if (textureLength > 0)
                {
                    tile.RowHouseTexture = new string(binReader.ReadChars(textureLength));
                }
                int numExtRowhouses = binReader.ReadInt32();
                ReadRowHouses9(numExtRowhouses);
                int numExtGuid = binReader.ReadInt32();
                ReadLibraryObject9(numExtGuid);
            }
        }

        private void ReadBuildingSettings9()
        {
            // Stored as whole twentieths, so a stored 10 becomes 0.5. AGNEncoder9.WriteHeader
            // multiplies by 20 to reverse this.
            tile.Percentage12Floor = Convert.ToDouble(binReader.ReadInt32()) /20.0;
            tile.Percentage35Floor = Convert.ToDouble(binReader.ReadInt32()) / 20.0;
            tile.Percentage68Floor = Convert.ToDouble(binReader.ReadInt32()) / 20.0;
            tile.Percentage912Floor = Convert.ToDouble(binReader.ReadInt32()) / 20.0;
        }

        private void ReadVegetationSettings9()
        {
            tile.VegetationClass1 = binReader.ReadInt32();
            tile.VegetationClass2 = binReader.ReadInt32();

            // Stored as hundredths, so a stored 25 becomes 0.25. This matches the ×100 in
            // AGNEncoder9.WriteHeader.
            tile.PercentageVegetationClass1 = Convert.ToDouble(binReader.ReadInt32()) / 100.0;
            tile.MaximumVegetationDensity = Convert.ToDouble(binReader.ReadInt32()) / 100.0;

            tile.VegetationClass1MinHeight = binReader.ReadSingle();
            tile.VegetationClass1MaxHeight = binReader.ReadSingle();
            tile.VegetationClass2MinHeight = binReader.ReadSingle();
            tile.VegetationClass2MaxHeight = binReader.ReadSingle();
        }

        /// <summary>
        /// Objects are grouped by GUID. Each group is a 16-byte GUID, an int count, then count
        /// records of six floats (position, direction, offset), all sharing that GUID.
        /// </summary>
        private void ReadLibraryObject9(int numGuid)
        {
            for (int i = 0; i < numGuid; i++)
            {
                // The Guid(byte[]) constructor reads the same byte order that Guid.ToByteArray
                // produces, which is how AGNEncoder9 writes it.
                Guid guid = new Guid(binReader.ReadBytes(16));
                int numGuidObjects = binReader.ReadInt32();
                for (int j = 0; j < numGuidObjects; j++)
                {
                    AGNLibraryObject obj = new AGNLibraryObject();
                    obj.GUID = guid;
                    obj.Position = new Vector3d(binReader.ReadSingle(),
                        binReader.ReadSingle(), 0.0);
                    obj.Direction = new Vector3d(binReader.ReadSingle(),
                         binReader.ReadSingle(), 0.0);
                    obj.Offset = new Vector3d(binReader.ReadSingle(),
                        binReader.ReadSingle(), 0.0);
                    tile.AddObject(obj);
                }
            }
        }

        /// <summary>
        /// Each row house is 24 bytes: position, direction and offset as float pairs, with Z fixed
        /// at 0.
        /// </summary>
        private void ReadRowHouses9(int numRowHouses)
        {
            for (int i = 0; i < numRowHouses; i++)
            {
                AGNRowHouse rowHouse = new AGNRowHouse();
                rowHouse.Position = new Vector3d(binReader.ReadSingle(),
                    binReader.ReadSingle(), 0.0);
                rowHouse.Direction = new Vector3d(binReader.ReadSingle(),
                    binReader.ReadSingle(), 0.0);
                rowHouse.Offset = new Vector3d(binReader.ReadSingle(),
                    binReader.ReadSingle(), 0.0);
                tile.AddObject(rowHouse);
            }
        }

        /// <summary>
        /// Each vegetation rectangle is 16 bytes: a position and an offset, with no direction.
        /// </summary>
        private void ReadVegetation9(int numVegetation)
        {
            for (int i = 0; i < numVegetation; i++)
            {
                AGNRectangularVegetation rectVegetation = new AGNRectangularVegetation();
                rectVegetation.Position = new Vector3d(binReader.ReadSingle(), 
                    binReader.ReadSingle(), 0.0);
                rectVegetation.Offset = new Vector3d(binReader.ReadSingle(),
                    binReader.ReadSingle(), 0.0);

                tile.AddObject(rectVegetation);
            }
        }

        /// <summary>
        /// Each house is 24 bytes: position, direction and offset. No GUID is stored in this
        /// layout.
        /// </summary>
        private void ReadBuildings9(int numHouses)
        {
            for (int i = 0; i < numHouses; i++)
            {
                AGNGenericBuilding building = new AGNGenericBuilding();
                building.Position = new Vector3d(binReader.ReadSingle(),
                    binReader.ReadSingle(), 0.0);
                building.Direction = new Vector3d(binReader.ReadSingle(),
                    binReader.ReadSingle(), 0.0);
                building.Offset = new Vector3d(binReader.ReadSingle(),
                    binReader.ReadSingle(), 0.0);
                tile.AddObject(building);
            }
        }

        /// <summary>
        /// The loop runs while more than eight bytes remain, which is room for a section tag plus
        /// length, and it ends when the stream runs out. Sections that are not recognised are
        /// skipped by their length.
        /// </summary>
        private void ParseAGN()
        {
            // For example, with 100 bytes and Position 92, 92 + 8 is not less than 100, so the
            // loop stops.
            while (binReader.BaseStream.Position + 8 < binReader.BaseStream.Length)
            {
                var sectionId = new string(binReader.ReadChars(4));
                int length = binReader.ReadInt32();

                switch (sectionId)
                {
                    case "VERS":
                        ReadVERS();
                        break;
                    case "GBDD":
                        ReadGBDD();
                        break;
                    // Container sections consume nothing past their header, so their bodies are
                    // read next as ordinary sections. Nested sections such as GBLR are reached
                    // this way.
                    case "GBLD":
                        break;
                    case "GBLR":
                        ReadGBLR(length);
                        break;
                    case "VGRG":
                        break;
                    case "VGRE":
                        ReadVGRE(length);
                        break;
                    case "PREG":
                        break;
                    case "PRDE":
                        ReadPRDE(length);
                        break;
                    case "ROWH":
                        ReadROWH(length);
                        break;
                    case "PBLD":
                        break;
                    case "PBDE":
                        ReadPDBE(length);
                        break;
                    case "AGN2":
                        break;
                    case "A2GE":
                        ReadA2GE(length);
                        break;
                    case "GBTE":
                        ReadGBTE(length);
                        break;
                    case "RHTE":
                        ReadRHTE(length);
                        break;
                    case "VGRD":
                        ReadVGRD();
                        break;
                    case "VGRO":
                        ReadVGRO(length);
                        break;
                    default:
                        Console.WriteLine("# Unsupported section {0}, skipping!", sectionId);
                        // Skipping by the declared length keeps the reader on the next section
                        // header.
                        binReader.ReadBytes(length);
                        break;
                }
            }
        }

        private void ReadVGRO(int length)
        {
            // Records are 16 bytes with no GUID prefix, so a length of 48 gives 3 rectangles. Any
            // remainder bytes are not consumed here.
            int noVGROs = length / 16;

            for (int i = 0; i < noVGROs; i++)
            {
                AGNRectangularVegetation veg = new AGNRectangularVegetation();
                tile.AddObject(veg);

                veg.Position = new Vector3d(binReader.ReadSingle(), 
                    binReader.ReadSingle(), 0.0);
                veg.Offset = new Vector3d(binReader.ReadSingle(), 
                    binReader.ReadSingle(), 0.0);
            }
        }

        private void ReadVGRD()
        {
            // Unlike ReadVegetationSettings9, the percentages here are read as twentieths, so a
            // stored 10 becomes 0.5.
            tile.VegetationClass1 = binReader.ReadInt32();
            tile.VegetationClass2 = binReader.ReadInt32();

            tile.PercentageVegetationClass1 = Convert.ToDouble(binReader.ReadInt32()) / 20.0;
            tile.MaximumVegetationDensity = Convert.ToDouble(binReader.ReadInt32()) / 20.0;

            tile.VegetationClass1MinHeight = binReader.ReadSingle();
            tile.VegetationClass1MaxHeight = binReader.ReadSingle();
            tile.VegetationClass2MinHeight = binReader.ReadSingle();
            tile.VegetationClass2MaxHeight = binReader.ReadSingle();
        }

        private void ReadRHTE(int length)
        {
            // Trim('\0') strips NUL padding from both ends of the fixed-length field.
            tile.RowHouseTexture = new string(binReader.ReadChars(length)).Trim('\0');
        }

        private void ReadGBTE(int length)
        {
            tile.GenericBuildingTexture = new string(binReader.ReadChars(length)).Trim('\0');
        }

        private void ReadA2GE(int length)
        {
            Guid guid = new Guid(binReader.ReadBytes(16));
            // The 16-byte GUID is part of the length, and each object is 24 bytes; a length of 88
            // gives (88 − 16) / 24 = 3 objects.
            int noA2GEs = (length - 16)/ 24;

            for (int i = 0; i < noA2GEs; i++)
            {
                AGNLibraryObject obj = new AGNLibraryObject();
                tile.AddObject(obj);
                obj.GUID = guid;
                obj.Position = new Vector3d(binReader.ReadSingle(), 
                    binReader.ReadSingle(), 0.0);
                obj.Direction = new Vector3d(binReader.ReadSingle(), 
                    binReader.ReadSingle(), 0.0);
                obj.Offset = new Vector3d(binReader.ReadSingle(), 
                    binReader.ReadSingle(), 0.0);
            }
        }

        /// <summary>
        /// Records vary in size (int closed flag, float depth, int vertex count, then count float
        /// pairs). The loop therefore runs until the declared length, including the 16-byte GUID,
        /// has been consumed.
        /// </summary>
        private void ReadPDBE(int length)
        {
            long startPosition = binReader.BaseStream.Position;
            Guid guid = new Guid(binReader.ReadBytes(16));

            while (binReader.BaseStream.Position < startPosition + length)
            {
                AGNPolyBuilding building = new AGNPolyBuilding();
                tile.AddObject(building);

                building.GUID = guid;
                // Only a stored value of exactly 1 marks the outline closed; any other value means
                // open.
                building.Closed = (binReader.ReadInt32() == 1);
                building.ExtrusionDepth = binReader.ReadSingle();
                int noVertices = binReader.ReadInt32();

                for (int i = 0; i < noVertices; i++)
                {
                    building.AddVertex(new Vector3d(binReader.ReadSingle(), 
                        binReader.ReadSingle(), 0.0));
                }
            }
        }

        private void ReadROWH(int length)
        {
            // Records are 24 bytes with no GUID, so a length of 72 gives 3 row houses.
            int noROWHs = length / 24;

            for (int i = 0; i < noROWHs; i++)
            {
                AGNRowHouse rh = new AGNRowHouse();
                tile.AddObject(rh);

                rh.Position = new Vector3d(binReader.ReadSingle(), 
                    binReader.ReadSingle(), 0.0);
                rh.Direction = new Vector3d(binReader.ReadSingle(), 
                    binReader.ReadSingle(), 0.0);
                rh.Offset = new Vector3d(binReader.ReadSingle(), 
                    binReader.ReadSingle(), 0.0);
            }
        }

        /// <summary>
        /// Same scheme as ReadPDBE, but each record is just a vertex count and that many float
        /// pairs, all sharing the leading GUID.
        /// </summary>
        private void ReadPRDE(int length)
        {
            long startPosition = binReader.BaseStream.Position;
            Guid guid = new Guid(binReader.ReadBytes(16));

            while (binReader.BaseStream.Position < startPosition + length)
            {
                AGNPolyVegetation veg = new AGNPolyVegetation();
                tile.AddObject(veg);

                veg.GUID = guid;

                int noVertices = binReader.ReadInt32();

                for (int i = 0; i < noVertices; i++)
                {
                    veg.AddVertex(new Vector3d(binReader.ReadSingle(), 
                        binReader.ReadSingle(), 0.0));
                }
            }
        }

        private void ReadVGRE(int length)
        {
            Guid guid = new Guid(binReader.ReadBytes(16));
            // The GUID is followed by 16-byte records, so a length of 64 gives (64 − 16) / 16 = 3
            // rectangles.
            int noVGREs = (length - 16) / 16;

            for (int i = 0; i < noVGREs; i++)
            {
                AGNRectangularVegetation veg = new AGNRectangularVegetation();
                tile.AddObject(veg);

                veg.GUID = guid;
                veg.Position = new Vector3d(binReader.ReadSingle(), 
                    binReader.ReadSingle(), 0.0);
                veg.Offset = new Vector3d(binReader.ReadSingle(), 
                    binReader.ReadSingle(), 0.0);
            }
        }

        private void ReadGBLR(int length)
        {
            Guid guid = new Guid(binReader.ReadBytes(16));
            // A length of 64 gives (64 − 16) / 24 = 2 buildings. Every building takes the
            // section's single GUID.
            int noGbLRs = (length - 16) / 24;

            for (int i = 0; i < noGbLRs; i++)
            {
                AGNGenericBuilding building = new AGNGenericBuilding();
                tile.AddObject(building);
                building.GUID = guid;
                building.Position = new Vector3d(binReader.ReadSingle(), 
                    binReader.ReadSingle(), 0.0);
                building.Direction = new Vector3d(binReader.ReadSingle(), 
                    binReader.ReadSingle(), 0.0);
                building.Offset = new Vector3d(binReader.ReadSingle(), 
                    binReader.ReadSingle(), 0.0);
            }
        }

        private void ReadGBDD()
        {
            // The same twentieths scaling as ReadBuildingSettings9, so a stored 4 becomes 0.2.
            tile.Percentage12Floor = binReader.ReadInt32() / 20.0;
            tile.Percentage35Floor = binReader.ReadInt32() / 20.0;
            tile.Percentage68Floor = binReader.ReadInt32() / 20.0;
            tile.Percentage912Floor = binReader.ReadInt32() / 20.0;
        }

        private void ReadVERS()
        {
            // Consumes the four-byte version so that the section loop stays aligned.
            uint version = binReader.ReadUInt32();
        }
    }
}
