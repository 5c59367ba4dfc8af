/*
 * Holds one settable appearance value, a background colour.
 */
using System;
using System.Drawing;

namespace ILVSLib
{
    public class AppearanceT
    {
        public Color BackColor { get; set; }
    }
}
