/*
 * A building outline: a GUID, a closed flag, an extrusion depth and an ordered vertex list. The
 * encoder writes the vertices as x and y pairs after the flag, depth and count. ToString and Parse
 * use the same token order: the GUID, the flag, the depth and then the coordinate pairs.
 */
using System;
using System.Collections.Generic;
using EvviRex.ObjectModel3D;
using System.IO;

namespace EvviRex.Autogen
{
    public class AGNPolyBuilding : AGNObject
    {
        /// <summary>
        /// Filled by AddVertex or Parse; the z of each vertex is never written by ToString or the
        /// encoder.
        /// </summary>
        private List<Vector3d> points;

        public AGNPolyBuilding()
        {
            points = new List<Vector3d>();
            // New outlines count as closed unless Parse or a caller sets otherwise.
            Closed = true;
        }

        public double ExtrusionDepth { get; set; }

        public bool Closed { get; set; }

        public void AddVertex(Vector3d pos)
        {
            points.Add(pos);
        }

        public int NumVertices
        {
            get { return points.Count; }
        }

        /// <summary>
        /// Returns the internal list itself, so changes made through it affect NumVertices and the
        /// encoded output.
        /// </summary>
        public List<Vector3d> Vertices
        {
            get { return points; }
        }

        public override String ToString()
        {
            using (StringWriter writer = new StringWriter())
            {
                writer.Write("AGNPolyBuilding {{{0}}} {1} {2} ", GUID, Closed, ExtrusionDepth);

                foreach (Vector3d p in points)
                {
                    writer.Write("{0} {1} ", p.x, p.y);
                }

                return writer.ToString();
            }
        }

        /// <summary>
        /// Expects the GUID at index 1, a flag at index 2 in a form Convert.ToBoolean accepts (such
        /// as "True", which ToString writes), the depth at index 3, and an even number of
        /// coordinate tokens after it. Tokens 4 to 7 give two vertices.
        /// </summary>
        public override AGNObject Parse(string[] elem)
        {
            AGNPolyBuilding polyBuilding = new AGNPolyBuilding();
            polyBuilding.GUID = new Guid(elem[1]);
            polyBuilding.Closed = Convert.ToBoolean(elem[2]);
            polyBuilding.ExtrusionDepth = Convert.ToDouble(elem[3]);

            for (int i = 4; i < elem.Length; i += 2)
            {
                polyBuilding.AddVertex(new Vector3d(Convert.ToDouble(elem[i]), Convert.ToDouble(elem[i + 1]), 0));
            }

            return polyBuilding;
        }
    }
}
