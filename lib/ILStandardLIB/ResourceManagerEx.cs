using System;
using System.Windows.Forms;

namespace ILStandardLIB
{
    public class ResourceManagerEx
    {
        public string GetStrRsrc(string key) { throw new NotImplementedException(); }
        public string rsrcGetMessage(string key) { throw new NotImplementedException(); }
        public ImageList LoadImages(ImageList target, string keys) { throw new NotImplementedException(); }
    }
}
