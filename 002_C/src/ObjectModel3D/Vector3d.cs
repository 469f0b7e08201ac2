using System;

namespace EvviRex.ObjectModel3D
{
    /// <summary>
    /// Vecteur 3D (x, y, z) utilisé par le codec AGN : positions, directions, tailles de dalle.
    /// Classe (et non struct) : le code modifie x / y sur les propriétés (TopLeft.y -= ...).
    /// </summary>
    public class Vector3d
    {
        public double x;
        public double y;
        public double z;

        public Vector3d()
        {
        }

        public Vector3d(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3d operator -(Vector3d a, Vector3d b)
        {
            return new Vector3d(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3d operator /(Vector3d a, double d)
        {
            return new Vector3d(a.x / d, a.y / d, a.z / d);
        }
    }
}
