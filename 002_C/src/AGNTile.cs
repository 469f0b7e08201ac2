using System;
using System.Collections.Generic;

namespace EvviRex.Autogen
{
    /// <summary>
    /// Represents an autogen scenery tile, with objects, building statistics and
    /// vegetation parameters
    /// </summary>
    public class AGNTile
    {
        /// <summary>
        /// Constructs a new .agn tile
        /// </summary>
        public AGNTile()
        {
            // A file with no BuildingHeights line keeps these shares: 1 for 1-2 floors and 0 for
            // each taller class.
            objects = new List<AGNObject>();
            GenericBuildingTexture = "Default";
            RowHouseTexture = "Default";
            Percentage12Floor = 1;
            Percentage35Floor = 0;
            Percentage68Floor = 0;
            Percentage912Floor = 0;
        }

        /// <summary>
        /// Level of detail. Refers either to an .lod file, or simply a Google Earth vector tile index.
        /// </summary>
        public string LOD{ get; set;}
        /// <summary>
        /// Variant number
        /// </summary>
        public int Variant { get; set; }
        /// <summary>
        /// Texture atlas to use for generic buildings
        /// </summary>
        public string GenericBuildingTexture { get; set; }
        /// <summary>
        /// Texture atlas to use for row houses
        /// </summary>
        public string RowHouseTexture { get; set; }
        /// <summary>
        /// Percentage of 1-2 story buildings
        /// </summary>
        public double Percentage12Floor { get; set; }
        /// <summary>
        /// Percentage of 3-5 story buildings
        /// </summary>
        public double Percentage35Floor { get; set; }
        /// <summary>
        /// Percentage of 6-8 story buildings
        /// </summary>
        public double Percentage68Floor { get; set; }
        /// <summary>
        /// Percentage of 9-12 story buildings
        /// </summary>
        public double Percentage912Floor { get; set; }

        /// <summary>
        /// Forest/jungle texture number to use for class 1 vegetation
        /// </summary>
        public int VegetationClass1 { get; set; }
        /// <summary>
        /// Forest/jungle texture number to use for class 2 vegetation
        /// </summary>
        public int VegetationClass2 { get; set; }
        /// <summary>
        /// Percentage of class 1 vegetation in total
        /// </summary>
        public double PercentageVegetationClass1 { get; set; }
        /// <summary>
        /// Maximum vegetation density
        /// </summary>
        public double MaximumVegetationDensity { get; set; }
        /// <summary>
        /// Minimum height for class 1 vegetation
        /// </summary>
        public double VegetationClass1MinHeight { get; set; }
        /// <summary>
        /// Maximum height for class 1 vegetation
        /// </summary>
        public double VegetationClass1MaxHeight { get; set; }
        /// <summary>
        /// Minimum height for class 2 vegetation
        /// </summary>
        public double VegetationClass2MinHeight { get; set; }
        /// <summary>
        /// Maximum height for class 2 vegetation
        /// </summary>
        public double VegetationClass2MaxHeight { get; set; }

        /// <summary>
        /// Gets the number objects in this tile
        /// </summary>
        public int NumberOfObjects { get { return objects.Count; } }

        /// <summary>
        /// Adds an object to the tile
        /// </summary>
        /// <param name="obj">Autogen object</param>
        public void AddObject(AGNObject obj)
        {
            objects.Add(obj);
        }

        /// <summary>
        /// Objects stay in the order they were added, which is file order for ParseTXT. GetObject
        /// returns the first match in that order.
        /// </summary>
        List<AGNObject> objects;

        /// <summary>
        /// Loads a tileset from a .txt file
        /// </summary>
        /// <param name="filename">Filename of an .txt tile file</param>
        /// <returns>The parsed tile collection</returns>
        public static AGNTile ParseTXT(string filename)
        {
            AGNTile tile = new AGNTile();
            System.IO.StreamReader sr = new System.IO.StreamReader(filename);
            while (!sr.EndOfStream)
            {
                string line = sr.ReadLine();
                // Only a "#" in the first column marks a comment. Indented "#" lines fall through
                // to the switch.
                if (line.StartsWith("#"))
                    continue;
                // Splits on spaces only, so tab-separated tokens stay joined. Blank or all-space
                // lines give no tokens and are skipped.
                string[] toks = line.Split(new char[]{' '},StringSplitOptions.RemoveEmptyEntries);
                if (toks.Length == 0)
                    continue;

                // Keywords are case-sensitive, and each line needs all its tokens. For example,
                // "BuildingHeights" reads four numbers after the keyword.
                switch (toks[0])
                {
                    case "Location":
                        tile.LOD = toks[1];
                        break;
                    case "Variant":
                        tile.Variant = Convert.ToInt32(toks[1]);
                        break;
                    case "GenericBuildingTexture":
                        tile.GenericBuildingTexture = toks[1];
                        break;
                    case "RowHouseTexture":
                        tile.RowHouseTexture = toks[1];
                        break;
                    case "BuildingHeights":
                        tile.Percentage12Floor = Convert.ToDouble(toks[1]);
                        tile.Percentage35Floor = Convert.ToDouble(toks[2]);
                        tile.Percentage68Floor = Convert.ToDouble(toks[3]);
                        tile.Percentage912Floor = Convert.ToDouble(toks[4]);
                        break;
                    case "VegetationClasses":
                        tile.VegetationClass1 = Convert.ToInt32(toks[1]);
                        tile.VegetationClass2 = Convert.ToInt32(toks[2]);
                        break;
                    case "VegetationDensity":
                        tile.PercentageVegetationClass1 = Convert.ToDouble(toks[1]);
                        tile.MaximumVegetationDensity = Convert.ToDouble(toks[2]);
                        break;
                    case "VegetationHeights":

                        tile.VegetationClass1MinHeight = Convert.ToDouble(toks[1]);
                        tile.VegetationClass1MaxHeight = Convert.ToDouble(toks[2]);
                        tile.VegetationClass2MinHeight = Convert.ToDouble(toks[3]);
                        tile.VegetationClass2MaxHeight = Convert.ToDouble(toks[4]);
                        break;
                    default:
                        // Any other first token is taken as a class name under EvviRex.Autogen in
                        // the "Autogen" assembly. That class needs a public parameterless
                        // constructor and must derive from AGNObject. Parse receives all tokens,
                        // including the name at toks[0], and its return value is stored rather
                        // than the created instance.
                        object objAGN = System.Activator.CreateInstance("Autogen", "EvviRex.Autogen."+toks[0]).Unwrap();
                        tile.AddObject((objAGN as AGNObject).Parse(toks));
                        break;
                }
            }
            return tile;
        }

        /// <summary>
        /// Writes the autogen tile to the Console
        /// </summary>
        public void WriteToConsole()
        {
            System.Console.WriteLine("Location {0}", LOD);
            System.Console.WriteLine("Variant {0}", Variant);
            System.Console.WriteLine("GenericBuildingTexture {0}", GenericBuildingTexture);
            System.Console.WriteLine("RowHouseTexture {0}", RowHouseTexture);
            System.Console.WriteLine("BuildingHeights {0} {1} {2} {3}", Percentage12Floor, Percentage35Floor, Percentage68Floor, Percentage912Floor);
            System.Console.WriteLine("VegetationClasses {0} {1}", VegetationClass1, VegetationClass2);
            System.Console.WriteLine("VegetationDensity {0} {1}", PercentageVegetationClass1, MaximumVegetationDensity);
            System.Console.WriteLine("VegetationHeights {0} {1} {2} {3}", VegetationClass1MinHeight, VegetationClass1MaxHeight, VegetationClass2MinHeight, VegetationClass2MaxHeight);
            foreach (AGNObject obj in objects)
            {
                System.Console.WriteLine(obj.ToString());
            }
        }

        /// <summary>
        /// Get a list of objects of a certain type
        /// </summary>
        /// <returns>List of AGN objects that are of a certain type</returns>
        public List<AGNObject> GetObjects<T>()
        {
            List<AGNObject> results = new List<AGNObject>();
            foreach (AGNObject obj in objects)
            {
                if (obj is T)
                    results.Add(obj);
            }
            return results;
        }

        /// <summary>
        /// Returns the first instance of an object derived from T
        /// </summary>
        /// <typeparam name="T">T is AGNLibary, AGNOrganic, AGNPolygon, AGNRunway</typeparam>
        /// <returns>The object</returns>
        public AGNObject GetObject<T>()
        {
            foreach (AGNObject obj in objects)
            {
                if (obj is T)
                    return obj;
            }
            return null;
        }
    }
}
