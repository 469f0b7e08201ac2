/*
 * A vegetation polygon: a GUID and an ordered vertex list with no flag or depth. The encoder
 * writes its vertex count and then x and y pairs. ToString emits the GUID and the pairs, and Parse
 * reads them back.
 */
using System;
using System.Collections.Generic;
using EvviRex.ObjectModel3D;
using System.IO;

namespace EvviRex.Autogen
{
    public class AGNPolyVegetation : AGNObject
    {
        /// <summary>
        /// Vertex order is kept as added, and only x and y are ever written out.
        /// </summary>
        private List<Vector3d> points;

        public AGNPolyVegetation()
        {
            points = new List<Vector3d>();
        }

        public void AddVertex(Vector3d pos)
        {
            points.Add(pos);
        }

        public int NumVertices
        {
            get { return points.Count; }
        }

        /// <summary>
        /// Exposes the internal list, so edits made through it change the count and the encoded
        /// polygon.
        /// </summary>
        public List<Vector3d> Vertices
        {
            get { return points; }
        }

        public override String ToString()
        {
            using (StringWriter writer = new StringWriter())
            {
                writer.Write("AGNPolyVegetation {{{0}}} ", GUID);

                foreach (Vector3d p in points)
                {
                    writer.Write("{0} {1} ", p.x, p.y);
                }

                return writer.ToString();
            }
        }

        /// <summary>
        /// Tokens from index 2 are read as x and y pairs, so an even number of coordinate tokens is
        /// expected. For example, six tokens after the GUID give three vertices with z set to 0.
        /// </summary>
        public override AGNObject Parse(string[] elem)
        {
            AGNPolyVegetation polyBuilding = new AGNPolyVegetation();
            polyBuilding.GUID = new Guid(elem[1]);

            for (int i = 2; i < elem.Length; i += 2)
            {
                polyBuilding.AddVertex(new Vector3d(Convert.ToDouble(elem[i]), Convert.ToDouble(elem[i + 1]), 0));
            }

            return polyBuilding;
        }
    }
}
