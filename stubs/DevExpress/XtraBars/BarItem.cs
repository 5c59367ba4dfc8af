// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class BarItem : Component
    {
        public string Caption { get; set; }
        public bool Enabled { get; set; }
        public BarItemVisibility Visibility { get; set; }
        public object Tag { get; set; }
        public event ItemClickEventHandler ItemClick;
        public int Id { get; set; }
        public string Name { get; set; }
        public string Hint { get; set; }
        public ImageCollectionOptions ImageOptions { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
    }
}
