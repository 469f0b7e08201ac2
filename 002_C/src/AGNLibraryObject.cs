/*
 * A library object: a GUID plus 2D position, direction and offset, stored as Vector3d with z set
 * to 0. ToString writes the GUID in braces followed by six numbers, and Parse reads them back from
 * a token array.
 */
using System;
using EvviRex.ObjectModel3D;
using System.IO;

namespace EvviRex.Autogen
{
    public class AGNLibraryObject : AGNObject
    {
        public AGNLibraryObject()
        {
        }

        public Vector3d Position { get; set; }
        public Vector3d Direction { get; set; }
        public Vector3d Offset { get; set; }

        public override string ToString()
        {
            using (StringWriter writer = new StringWriter())
            {
                writer.Write("AGNLibraryObject {{{0}}} {1} {2} {3} {4} {5} {6}", GUID, Position.x, Position.y, Direction.x, Direction.y, Offset.x, Offset.y);

                return writer.ToString();
            }
        }

        /// <summary>
        /// Returns a new instance and leaves this one untouched. The tokens are the GUID at index 1
        /// and then position, direction and offset x and y at indices 2 to 7, parsed with the
        /// current culture.
        /// </summary>
        public override AGNObject Parse(string[] elem)
        {
            AGNLibraryObject obj = new AGNLibraryObject();
            obj.GUID = new Guid(elem[1]);
            obj.Position = new Vector3d(Convert.ToDouble(elem[2]), Convert.ToDouble(elem[3]), 0);
            obj.Direction = new Vector3d(Convert.ToDouble(elem[4]), Convert.ToDouble(elem[5]), 0);
            obj.Offset = new Vector3d(Convert.ToDouble(elem[6]), Convert.ToDouble(elem[7]), 0);

            return obj;
        }
    }
}
