// Stand-in for Paloma.TargaImage (.tga reading), which no registry here serves.
// Only the members that the program calls; the decoding is handed on to the NuGet package Pfim.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Paloma
{
    public class TargaImage
    {
        // Les appelants ne lisent que LoadTargaImage : l'image n'est décodée que là.
        public TargaImage(string path)
        {
        }

        public static Bitmap LoadTargaImage(string path)
        {
            using (Pfim.IImage tga = Pfim.Pfim.FromFile(path))
            {
                PixelFormat format;
                switch (tga.Format)
                {
                    case Pfim.ImageFormat.Rgb24: format = PixelFormat.Format24bppRgb; break;
                    case Pfim.ImageFormat.Rgba32: format = PixelFormat.Format32bppArgb; break;
                    default: throw new NotSupportedException("Targa format " + tga.Format);
                }
                Bitmap bmp = new Bitmap(tga.Width, tga.Height, format);
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, tga.Width, tga.Height), ImageLockMode.WriteOnly, format);
                for (int row = 0; row < tga.Height; row++)
                {
                    Marshal.Copy(tga.Data, row * tga.Stride, data.Scan0 + row * data.Stride, Math.Min(tga.Stride, data.Stride));
                }
                bmp.UnlockBits(data);
                return bmp;
            }
        }
    }
}
