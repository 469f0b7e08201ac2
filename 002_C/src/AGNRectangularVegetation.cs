/*
 * A rectangular vegetation area: a GUID, a 2D position and an offset. Objects with an empty GUID
 * are encoded into the VGRD and VGRO sections, and the others into VGRE sections grouped by GUID.
 * ToString and Parse share the same GUID-then-four-numbers order.
 */
using System;
using EvviRex.ObjectModel3D;
using System.IO;

namespace EvviRex.Autogen
{
    public class AGNRectangularVegetation : AGNObject
    {
        public AGNRectangularVegetation()
        {
        }

        #region Properties
        public Vector3d Position { get; set; }
        
        public Vector3d Offset { get; set; } 
        #endregion

        public override String ToString()
        {
            using (StringWriter writer = new StringWriter())
            {
                writer.Write("AGNRectangularVegetation {{{0}}} {1} {2} {3} {4}", GUID, Position.x, Position.y, Offset.x, Offset.y);

                return writer.ToString();
            }
        }

        /// <summary>
        /// Reads the GUID from index 1 and position and offset x and y from indices 2 to 5. A token
        /// that parses to Guid.Empty sends the object to the encoder's VGRO path.
        /// </summary>
        public override AGNObject Parse(string[] elem)
        {
            AGNRectangularVegetation vegetation = new AGNRectangularVegetation();
            vegetation.GUID = new Guid(elem[1]);
            vegetation.Position = new Vector3d(Convert.ToDouble(elem[2]), Convert.ToDouble(elem[3]), 0);
            vegetation.Offset = new Vector3d(Convert.ToDouble(elem[4]), Convert.ToDouble(elem[5]), 0);

            return vegetation;
        }
    }
}
