// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraBars
{
    public class BarItemLinkCollection
    {
        public void Clear() { throw new NotImplementedException(); }
        public BarItemLink Add(BarItem i) { throw new NotImplementedException(); }
        public int Count { get; set; }
        public BarItemLink this[int key] { get { throw new NotImplementedException(); } }
    }
}
