using System;

using EvviRex.ObjectModel3D;

namespace EvviRex.Autogen
{
    /// <summary>
    /// Represents a terrain LOD tile.
    /// </summary>
    public class TerrainLOD
    {
        private string name;
        /// <summary>
        /// Constructs a TerrainLOD with a given top left position and size.
        /// </summary>
        /// <param name="lon">Left longtitude</param>
        /// <param name="lat">Top latitude</param>
        /// <param name="lonsize">Total longtitudinal space covered</param>
        /// <param name="latsize">Total latitudinal space covered</param>
        public TerrainLOD(double lon, double lat, double lonsize, double latsize)
        {
            TopLeft = new Vector3d(lon, lat, 0);
            Size = new Vector3d(lonsize, latsize, 0);
        }
        /// <summary>
        /// Gets/sets the top-left position of the tile
        /// </summary>
        public Vector3d TopLeft { get; set; }
        /// <summary>
        /// Gets/sets the size of the tile
        /// </summary>
        public Vector3d Size { get; set; }

        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Halves the tile and moves into one child. Digits 2 and up shift down and odd digits
        /// shift right, giving 0 top-left, 1 top-right, 2 bottom-left and 3 bottom-right. Digits 4
        /// to 9 act like 2 or 3 depending on parity.
        /// </summary>
        private void GetLowerLOD(int lodNum)
        {
            Size /= 2;
            if (lodNum > 1)
                TopLeft.y -= Size.y;
            if (lodNum % 2 == 1)
                TopLeft.x += Size.x;
        }

        private int GetQuadrant(Vector3d pos)
        {
            int quadrant = 0;
            Vector3d localPos = pos - TopLeft;
            // Strict comparisons put a point lying exactly on a midline into the top or left
            // child.
            if (localPos.y < -0.5*Size.y)
                quadrant += 2;
            if (localPos.x > 0.5 * Size.x)
                quadrant++;
            return quadrant;
        }

        /// <summary>
        /// Gets a TerrainLOD from a name, eg. "046".
        /// </summary>
        /// <param name="lodString">A string containing numbers between 0-3.</param>
        /// <returns>A terrain LOD instance.</returns>
        public static TerrainLOD GetFromString(string lodString)
        {
            // The root spans 480 by 360 from (-180, 90). For "12", "1" gives size 240x180 at (60,
            // 90), then "2" gives 120x90 at (60, 0).
            TerrainLOD lod = new TerrainLOD(-180.0,90.0,480.0,360.0);
            lod.name = lodString;
            for (int i = 0; i < lodString.Length; i++)
            {
                // Non-digit characters change no geometry but stay in Name.
                if (Char.IsDigit(lodString,i))
                    lod.GetLowerLOD(System.Convert.ToInt32(lodString.Substring(i,1)));
            }
            return lod;
        }
        /// <summary>
        /// Gets a terrain LOD from a coordinate.
        /// </summary>
        /// <param name="pos">Position</param>
        /// <returns>A terrain LOD instance</returns>
        public static TerrainLOD GetFromCoordinate(Vector3d pos)
        {
            TerrainLOD lod = new TerrainLOD(-180.0, 90.0, 480.0, 360.0);
            // Fifteen halvings leave a tile 480/32768 = 0.0146484375 wide. The name always has 15
            // digits, even for points outside the root.
            for (int i = 0; i < 15; i++)
            {
                int quad = lod.GetQuadrant(pos);
                // The name starts null, and concatenating null with a digit yields just that
                // digit.
                lod.name = lod.name + quad;
                lod.GetLowerLOD(quad);
            }
            return lod;
        }

        /// <summary>
        /// Converts geographic coordinates to local coordinates within the tile,
        /// given a geographic position.
        /// </summary>
        /// <param name="pos">Geographic position</param>
        /// <returns>Local position (x and y between 0-1)</returns>
        public Vector3d ToLocalCoordinates(Vector3d pos)
        {
            Vector3d localpos = pos - TopLeft;
            Vector3d coords = new Vector3d();
            coords.x = localpos.x / Size.x;
            // Latitude falls below the top edge, so negating makes y grow downward. For a tile at
            // (60, 0) sized 120x90, pos (120, -45) gives (0.5, 0.5).
            coords.y = -localpos.y/Size.y;
            return coords;
        }
        /// <summary>
        /// Converts geographic coordinates to local coordinates within the tile,
        /// given a geographic position. Local coordinates origin is the tile centre.
        /// </summary>
        /// <param name="pos">Geographic position</param>
        /// <returns>Local position (x and y between -0.5 and 0.5)</returns>
        public Vector3d ToLocalCoordinatesCenter(Vector3d pos)
        {
            Vector3d localpos = pos - TopLeft;
            Vector3d coords = new Vector3d();
            coords.x = (localpos.x / Size.x) - 0.5;
            coords.y = (-localpos.y / Size.y) - 0.5;
            return coords;
        }
    }
}
