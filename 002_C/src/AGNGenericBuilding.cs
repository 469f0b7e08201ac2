/*
 * A generic building autogen object: a GUID plus 2D position, direction and offset, stored as
 * Vector3d with z set to 0. ToString emits a space-separated line with the GUID in braces, and
 * Parse rebuilds the same fields from a token array whose first element is skipped.
 */
using System;
using EvviRex.ObjectModel3D;
using System.IO;

namespace EvviRex.Autogen
{
    public class AGNGenericBuilding : AGNObject
    {
        public AGNGenericBuilding()
        {
        }

        public Vector3d Position { get; set; }
        public Vector3d Direction { get; set; }
        public Vector3d Offset { get; set; }

        public override String ToString()
        {
            using (StringWriter writer = new StringWriter())
            {
                writer.Write("AGNGenericBuilding {{{0}}} {1} {2} {3} {4} {5} {6}", GUID, Position.x, Position.y, Direction.x, Direction.y, Offset.x, Offset.y);

                return writer.ToString();
            }
        }

        /// <summary>
        /// Ignores this instance and returns a new object. It needs at least eight tokens: elem[1]
        /// holds the GUID and elements 2 to 7 hold three x and y pairs. Numbers are read with the
        /// current culture.
        /// </summary>
        public override AGNObject Parse(string[] elem)
        {
            AGNGenericBuilding building = new AGNGenericBuilding();
            building.GUID = new Guid(elem[1]);
            building.Position = new Vector3d(Convert.ToDouble(elem[2]), Convert.ToDouble(elem[3]), 0);
            building.Direction = new Vector3d(Convert.ToDouble(elem[4]), Convert.ToDouble(elem[5]), 0);
            building.Offset = new Vector3d(Convert.ToDouble(elem[6]), Convert.ToDouble(elem[7]), 0);

            return building;
        }
    }
}
