using System;
using System.Drawing;

namespace ILImagingLIB
{
    public class ImagingFuncs
    {
        public static Bitmap RotateFilter(Bitmap bmp, double angleDeg) { throw new NotImplementedException(); }
    }
}
