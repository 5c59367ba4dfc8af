/*
 * Rotates a bitmap about its centre onto a new canvas sized to the rotated bounding box, and fills
 * the uncovered corners with white.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ILImagingLIB
{
    /// <summary>Image processing functions.</summary>
    public class ImagingFuncs
    {
        /// <summary>
        /// A new bitmap holding bmp rotated counterclockwise by angleDeg, enlarged to hold all of it, on white.
        /// </summary>
        public static Bitmap RotateFilter(Bitmap bmp, double angleDeg)
        {
            double a = angleDeg * Math.PI / 180, c = Math.Abs(Math.Cos(a)), s = Math.Abs(Math.Sin(a));
            // Bounding box of the rotated rectangle: 100x50 at 90° gives c≈0 and s=1, so w=50 and
            // h=100. Subtracting 1e-6 stops floating error from adding a pixel.
            int w = Math.Max(1, (int)Math.Ceiling(bmp.Width * c + bmp.Height * s - 1e-6));
            int h = Math.Max(1, (int)Math.Ceiling(bmp.Width * s + bmp.Height * c - 1e-6));
            Bitmap res = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            if (bmp.HorizontalResolution > 0 && bmp.VerticalResolution > 0)
                res.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);
            using (Graphics g = Graphics.FromImage(res))
            {
                g.Clear(Color.White);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // The origin moves to the canvas centre, and the angle is negated because GDI+
                // turns clockwise on screen.
                g.TranslateTransform(w / 2f, h / 2f);
                g.RotateTransform((float)-angleDeg);
                // Drawing centred on the origin makes the image turn about its own centre.
                g.DrawImage(bmp, new RectangleF(-bmp.Width / 2f, -bmp.Height / 2f, bmp.Width, bmp.Height));
            }
            return res;
        }
    }
}
