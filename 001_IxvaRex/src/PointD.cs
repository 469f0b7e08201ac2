/*
 * Holds a mutable point with double X, Y and Z; the two-argument constructor sets Z to 0.
 */
using System.Windows.Forms;
using System.Windows;
using AGN_Location_Zenreza;

namespace QuareLor
{
    /// <summary>
    /// PointD is a class, so == between two instances compares references, not coordinates.
    /// </summary>
    public class PointD
    {
        public PointD(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public PointD(double x, double y)
        {
            this.X = x;
            this.Y = y;
            this.Z = 0;
        }
        public PointD()
        {

        }

        #region properties

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        #endregion
    }
}
