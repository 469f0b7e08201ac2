/*
 * A row house: a 2D position, direction and offset stored with z set to 0. Unlike the other kinds,
 * neither ToString nor Parse carries a GUID, so a parsed row house keeps the default Guid.Empty.
 */
using System;
using EvviRex.ObjectModel3D;
using System.IO;

namespace EvviRex.Autogen
{
    public class AGNRowHouse : AGNObject
    {
        public AGNRowHouse()
        {
        }

        public Vector3d Position { get; set; }
        public Vector3d Direction { get; set; }
        public Vector3d Offset { get; set; }

        public override String ToString()
        {
            using (StringWriter writer = new StringWriter())
            {
                writer.Write("AGNRowHouse {0} {1} {2} {3} {4} {5}", Position.x, Position.y, Direction.x, Direction.y, Offset.x, Offset.y);

                return writer.ToString();
            }
        }

        /// <summary>
        /// There is no GUID token, so the coordinates start at index 1: position at 1 and 2,
        /// direction at 3 and 4, and offset at 5 and 6.
        /// </summary>
        public override AGNObject Parse(string[] elem)
        {
            AGNRowHouse building = new AGNRowHouse();
            building.Position = new Vector3d(Convert.ToDouble(elem[1]), Convert.ToDouble(elem[2]), 0);
            building.Direction = new Vector3d(Convert.ToDouble(elem[3]), Convert.ToDouble(elem[4]), 0);
            building.Offset = new Vector3d(Convert.ToDouble(elem[5]), Convert.ToDouble(elem[6]), 0);

            return building;
        }
    }
}
