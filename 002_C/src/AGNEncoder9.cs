/*
 * Writes an AGNTile in the headerless layout that AGNDecoder.ParseAGN9 reads back. Encode opens a
 * file named from the tile's LOD and variant, collects the objects by type, and writes the
 * settings header with counts. It then writes house and rectangular-vegetation records, an
 * extension block with row houses and GUID-grouped library objects (or a zero marker when both
 * lists are empty), and 24 trailing zero bytes. The writer and tile are fields shared by the Write
 * helpers, so the call order in Encode fixes the byte order of the file.
 */
using EvviRex.ObjectModel3D;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EvviRex.Autogen
{
    public class AGNEncoder9
    {
        private BinaryWriter binWriter;
        private AGNTile tile;

        public void Encode(AGNTile autogenTile, string outputFolder)
        {
            this.tile = autogenTile;
            OpenOutputStream(outputFolder);

            var houses = tile.GetObjects<AGNGenericBuilding>();
            var vegetation = tile.GetObjects<AGNRectangularVegetation>();
            var rowHouses = tile.GetObjects<AGNRowHouse>();
            var objects = tile.GetObjects<AGNLibraryObject>();

            // The header carries both counts, so the lists are gathered before any record is
            // written.
            WriteHeader(houses.Count, vegetation.Count);
            WriteHouses(houses);
            WriteVegetation(vegetation);

            WriteFS2004Header(rowHouses, objects);

            // AGNDecoder.ParseAGN9 stops after the extension block and never reads these bytes.
            WritePadding();

            binWriter.Close();
        }

        private void WritePadding()
        {
            for (int i = 0; i < 24; i++)
            {
                binWriter.Write((byte)0x00);
            }
        }

        private void WriteFS2004Header(List<AGNObject> rowHouses, List<AGNObject> objects)
        {
            if (rowHouses.Count > 0 || objects.Count > 0)
            {
                // The decoder accepts any nonzero value as the start of the extension block.
                binWriter.Write(0x76543210);

                // "Default" acts as a sentinel and is written as a zero length, which leaves the
                // decoder's texture unset.
                if (tile.RowHouseTexture != "Default")
                {
                    // The length prefix is the char count, followed by the chars, matching the
                    // decoder's length-then-ReadChars read.
                    binWriter.Write(tile.RowHouseTexture.Length);
                    binWriter.Write(tile.RowHouseTexture.ToCharArray());
                }
                else
                {
                    binWriter.Write(0x00);
                }
                
                WriteRowHouses(rowHouses);
                WriteLibraryObjects(objects);
            }
            else
            {
                // A zero marker tells the decoder that no extension block follows.
                binWriter.Write(0x00);
            }
        }

        private void WriteVegetation(List<AGNObject> vegetation)
        {
            foreach (AGNObject obj in vegetation)
            {
                // The cast throws InvalidCastException if the list holds any other object type.
                var veg = (AGNRectangularVegetation)obj;
                binWriter.Write(Convert.ToSingle(veg.Position.x));
                binWriter.Write(Convert.ToSingle(veg.Position.y));
                binWriter.Write(Convert.ToSingle(veg.Offset.x));
                binWriter.Write(Convert.ToSingle(veg.Offset.y));
            }
        }

        private void WriteHouses(List<AGNObject> houses)
        {
            foreach (AGNObject obj in houses)
            {
                var h = (AGNGenericBuilding)obj;
                binWriter.Write(Convert.ToSingle(h.Position.x));
                binWriter.Write(Convert.ToSingle(h.Position.y));
                binWriter.Write(Convert.ToSingle(h.Direction.x));
                binWriter.Write(Convert.ToSingle(h.Direction.y));
                binWriter.Write(Convert.ToSingle(h.Offset.x));
                binWriter.Write(Convert.ToSingle(h.Offset.y));
            }
        }

        private void WriteLibraryObjects(List<AGNObject> objects)
        {
            var guidDictionary = SplitByGUID(objects);
            // The group count comes first; then, for each group, the GUID, its object count and
            // 24-byte records, as ReadLibraryObject9 expects.
            binWriter.Write(guidDictionary.Count);

            foreach (KeyValuePair<Guid, List<AGNObject>> pair in guidDictionary)
            {
                // ToByteArray yields the byte order that the decoder's Guid(byte[]) constructor
                // reads back.
                binWriter.Write(pair.Key.ToByteArray());
                binWriter.Write(pair.Value.Count);

                foreach (AGNObject obj in pair.Value)
                {
                    var libObj = (AGNLibraryObject)obj;
                    binWriter.Write(Convert.ToSingle(libObj.Position.x));
                    binWriter.Write(Convert.ToSingle(libObj.Position.y));
                    binWriter.Write(Convert.ToSingle(libObj.Direction.x));
                    binWriter.Write(Convert.ToSingle(libObj.Direction.y));
                    binWriter.Write(Convert.ToSingle(libObj.Offset.x));
                    binWriter.Write(Convert.ToSingle(libObj.Offset.y));   
                }
            }
        }

        private void WriteRowHouses(List<AGNObject> rowHouses)
        {
            binWriter.Write(rowHouses.Count);

            foreach (AGNObject obj in rowHouses)
            {
                AGNRowHouse rh = (AGNRowHouse)obj;
                binWriter.Write(Convert.ToSingle(rh.Position.x));
                binWriter.Write(Convert.ToSingle(rh.Position.y));
                binWriter.Write(Convert.ToSingle(rh.Direction.x));
                binWriter.Write(Convert.ToSingle(rh.Direction.y));
                binWriter.Write(Convert.ToSingle(rh.Offset.x));
                binWriter.Write(Convert.ToSingle(rh.Offset.y));
            }
        }

        /// <summary>
        /// The field order must match ReadBuildingSettings9, then the two counts, area and texture
        /// of ParseAGN9, then ReadVegetationSettings9.
        /// </summary>
        private void WriteHeader(int numHouses, int numVegetation)
        {
            // Converted back to twentieths. Convert.ToInt32 rounds half to even, so 0.125 × 20 =
            // 2.5 is stored as 2.
            binWriter.Write(Convert.ToInt32(tile.Percentage12Floor * 20));
            binWriter.Write(Convert.ToInt32(tile.Percentage35Floor * 20));
            binWriter.Write(Convert.ToInt32(tile.Percentage68Floor * 20));
            binWriter.Write(Convert.ToInt32(tile.Percentage912Floor * 20));
            binWriter.Write(Convert.ToInt32(numHouses));
            
            binWriter.Write(Convert.ToInt32(numVegetation));

            binWriter.Write(Convert.ToSingle(CalculateVegetationArea()));

            if (tile.GenericBuildingTexture != "Default")
            {
                binWriter.Write(tile.GenericBuildingTexture.Length);
                binWriter.Write(tile.GenericBuildingTexture.ToCharArray());
            }
            else
            {
                binWriter.Write(0x00);
            }

            binWriter.Write(tile.VegetationClass1);
            binWriter.Write(tile.VegetationClass2);

            // Converted to hundredths, so 0.25 is stored as 25.
            binWriter.Write(Convert.ToInt32(tile.PercentageVegetationClass1 * 100));
            binWriter.Write(Convert.ToInt32(tile.MaximumVegetationDensity * 100));

            binWriter.Write(Convert.ToSingle(tile.VegetationClass1MinHeight));
            binWriter.Write(Convert.ToSingle(tile.VegetationClass1MaxHeight));
            binWriter.Write(Convert.ToSingle(tile.VegetationClass2MinHeight));
            binWriter.Write(Convert.ToSingle(tile.VegetationClass2MaxHeight));
        }

        /// <summary>
        /// Sums width times height of every vegetation rectangle's offset; rectangles of 10×20 and
        /// 5×4 give 220.
        /// </summary>
        private double CalculateVegetationArea()
        {
            var vegetation = tile.GetObjects<AGNRectangularVegetation>();
            double density = 0;

            foreach (AGNObject obj in vegetation)
            {
                var o = (AGNRectangularVegetation)obj;
                density += (o.Offset.x * o.Offset.y);
            }

            return density;
        }

        private void OpenOutputStream(string outputFolder)
        {
            string outputFilename;

            // This mirrors GetLODAndVariantFromFilename: LOD "0301123" with Variant 2 gives
            // "0301123an2.agn", and Variant 0 gives "0301123an.agn".
            if (tile.Variant > 0)
            {
                outputFilename = String.Format("{0}an{1}.agn", tile.LOD, tile.Variant);
            }
            else
            {
                outputFilename = String.Format("{0}an.agn", tile.LOD);
            }

            var path = String.Format("{0}\\{1}", outputFolder, outputFilename);
            // FileMode.Create replaces any existing file at that path.
            binWriter = new BinaryWriter(File.Open(path, FileMode.Create));
        }

        /// <summary>
        /// Groups objects by GUID, so every object with the same GUID lands in one list, in the
        /// order encountered.
        /// </summary>
        private Dictionary<Guid, List<AGNObject>> SplitByGUID(List<AGNObject> objects)
        {
            var dictionary = new Dictionary<Guid, List<AGNObject>>();
            foreach (AGNObject obj in objects)
            {
                if (!dictionary.ContainsKey(obj.GUID))
                {
                    dictionary.Add(obj.GUID, new List<AGNObject>());
                }
                dictionary[obj.GUID].Add(obj);
            }
            return dictionary;
        }
    }
}
