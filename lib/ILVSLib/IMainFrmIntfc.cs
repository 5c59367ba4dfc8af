/*
 * Lets code read a main window's default appearance as an AppearanceT through one property.
 */
using System;

namespace ILVSLib
{
    public interface IMainFrmIntfc
    {
        AppearanceT DefAppearance { get; }
    }
}
