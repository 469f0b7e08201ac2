/*
 * Round-trip tests for the tile codecs and for tile location. A tile holding one object of each
 * kind is written by AGNEncoderX or AGNEncoder9 into a fresh temporary folder. AGNDecoder reads it
 * back, and the fields are compared to a given number of decimal places. FullTile and TempDir are
 * shared with the other test classes, which build their working folders and tiles from them. The
 * location test turns a latitude and longitude into a 15-character tile number, then back into a
 * tile corner and centre.
 */
using System;
using System.IO;
using System.Linq;
using AGN_Location_Zenreza;
using EvviRex.Autogen;
using EvviRex.ObjectModel3D;
using Xunit;

namespace IxvaRex.Tests
{
    public class CodecTests
    {
        /// <summary>
        /// One fixed GUID goes on every object that takes one, so a decoded GUID can be compared to
        /// a known value.
        /// </summary>
        static readonly Guid G1 = new Guid("11111111-2222-3333-4444-555555555555");

        // Une dalle avec un objet de chaque sorte.
        internal static AGNTile FullTile(string lod)
        {
            AGNTile tile = new AGNTile { LOD = lod, GenericBuildingTexture = "Default", RowHouseTexture = "Default" };
            tile.AddObject(new AGNRectangularVegetation { GUID = G1, Position = new Vector3d(0.25, 0.5, 0), Offset = new Vector3d(0.125, 0.0625, 0) });
            AGNPolyVegetation pv = new AGNPolyVegetation { GUID = G1 };
            // The tile has three vertices, the third at (0.4, 0.4). The round-trip test reads back
            // y of vertex index 2 as 0.4.
            pv.AddVertex(new Vector3d(0.1, 0.1, 0)); pv.AddVertex(new Vector3d(0.4, 0.1, 0)); pv.AddVertex(new Vector3d(0.4, 0.4, 0));
            tile.AddObject(pv);
            tile.AddObject(new AGNGenericBuilding { GUID = G1, Position = new Vector3d(0.75, 0.25, 0), Direction = new Vector3d(1, 0, 0), Offset = new Vector3d(0.01, 0.02, 0) });
            AGNPolyBuilding pb = new AGNPolyBuilding { GUID = G1, Closed = true, ExtrusionDepth = 0.5 };
            pb.AddVertex(new Vector3d(0.6, 0.6, 0)); pb.AddVertex(new Vector3d(0.7, 0.6, 0)); pb.AddVertex(new Vector3d(0.7, 0.7, 0));
            tile.AddObject(pb);
            // The row house is the only object here that is given no GUID.
            tile.AddObject(new AGNRowHouse { Position = new Vector3d(0.3, 0.8, 0), Direction = new Vector3d(0, 1, 0), Offset = new Vector3d(0.03, 0.04, 0) });
            tile.AddObject(new AGNLibraryObject { GUID = G1, Position = new Vector3d(0.9, 0.9, 0), Direction = new Vector3d(0, 1, 0), Offset = new Vector3d(0.05, 0.05, 0) });
            return tile;
        }

        internal static string TempDir()
        {
            // The GUID in N format (32 hex digits, no dashes) makes each folder name unique, so
            // two tests never read each other's output.
            string dir = Path.Combine(Path.GetTempPath(), "agn_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void FsxTileRoundTripsEveryKind()
        {
            string dir = TempDir();
            // The encoder is given a folder, not a file name. The decoder is then given the path
            // built from the LOD followed by "an.agn".
            new AGNEncoderX().Encode(FullTile("012301230123012"), dir);
            AGNTile back = new AGNDecoder().Decode(Path.Combine(dir, "012301230123012an.agn"));

            Assert.Equal("012301230123012", back.LOD);
            AGNRectangularVegetation rv = (AGNRectangularVegetation)back.GetObjects<AGNRectangularVegetation>().Single();
            Assert.Equal(G1, rv.GUID);
            // The third argument is the precision in decimal places: 5 for the FSX round trip,
            // while the FS9 test asks for only 3.
            Assert.Equal(0.25, rv.Position.x, 5); Assert.Equal(0.0625, rv.Offset.y, 5);
            AGNPolyVegetation pv = (AGNPolyVegetation)back.GetObjects<AGNPolyVegetation>().Single();
            Assert.Equal(3, pv.NumVertices); Assert.Equal(0.4, pv.Vertices[2].y, 5);
            AGNGenericBuilding gb = (AGNGenericBuilding)back.GetObjects<AGNGenericBuilding>().Single();
            Assert.Equal(0.75, gb.Position.x, 5); Assert.Equal(0.02, gb.Offset.y, 5);
            AGNPolyBuilding pb = (AGNPolyBuilding)back.GetObjects<AGNPolyBuilding>().Single();
            Assert.Equal(3, pb.NumVertices); Assert.Equal(0.5, pb.ExtrusionDepth, 5);
            AGNRowHouse rh = (AGNRowHouse)back.GetObjects<AGNRowHouse>().Single();
            Assert.Equal(0.8, rh.Position.y, 5);
            AGNLibraryObject lo = (AGNLibraryObject)back.GetObjects<AGNLibraryObject>().Single();
            Assert.Equal(G1, lo.GUID); Assert.Equal(0.9, lo.Position.x, 5);
        }

        [Fact]
        public void Fs9TileKeepsTheKindsFs9Holds()
        {
            string dir = TempDir();
            new AGNEncoder9().Encode(FullTile("012301230123012"), dir);
            AGNTile back = new AGNDecoder().Decode(Path.Combine(dir, "012301230123012an.agn"));

            // After AGNEncoder9, poly vegetation and poly buildings come back empty, while the
            // other four kinds are each read back once.
            Assert.Empty(back.GetObjects<AGNPolyVegetation>());
            Assert.Empty(back.GetObjects<AGNPolyBuilding>());
            AGNRectangularVegetation rv = (AGNRectangularVegetation)back.GetObjects<AGNRectangularVegetation>().Single();
            Assert.Equal(0.25, rv.Position.x, 3); Assert.Equal(0.5, rv.Position.y, 3);
            AGNGenericBuilding gb = (AGNGenericBuilding)back.GetObjects<AGNGenericBuilding>().Single();
            Assert.Equal(0.75, gb.Position.x, 3);
            Assert.Equal(0.8, ((AGNRowHouse)back.GetObjects<AGNRowHouse>().Single()).Position.y, 3);
            AGNLibraryObject lo = (AGNLibraryObject)back.GetObjects<AGNLibraryObject>().Single();
            Assert.Equal(G1, lo.GUID); Assert.Equal(0.9, lo.Position.x, 3);
        }

        [Fact]
        public void LocationGivesTheTileAndBack()
        {
            AGN_location loc = new AGN_location(48.85, 2.35);
            // numDalletostring gives the tile number, which must be 15 characters long.
            string num = loc.numDalletostring();
            Assert.Equal(15, num.Length);
            // Building a location from the number gives the tile's own corner, which is compared
            // with the original point.
            AGN_location tile = new AGN_location(num);
            // Le coin nord-ouest de la dalle est au nord-ouest du point, à moins d'une dalle.
            Assert.InRange(48.85 - tile.Latitude.Decimal, -0.0109863281, 0);
            Assert.InRange(2.35 - tile.Longitude.Decimal, 0, 0.0146484375);
            // Converting the tile centre back to a number must give the same number, so number to
            // tile to centre to number is stable.
            Assert.Equal(num, new AGN_location(tile.GetCentre_latitude(), tile.GetCentre_longitude()).numDalletostring());
        }
    }
}
