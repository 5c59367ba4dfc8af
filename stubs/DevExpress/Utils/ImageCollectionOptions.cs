// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.Utils
{
    public class ImageCollectionOptions
    {
        public int ImageIndex { get; set; }
        public int DisabledImageIndex { get; set; }
    }
}
