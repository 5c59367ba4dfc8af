// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraBars
{
    public enum BarItemPaintStyle
    {
        Caption,
        CaptionGlyph,
        CaptionInMenu,
    }
}
