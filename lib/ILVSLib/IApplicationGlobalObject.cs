using System;
using System.IO;

namespace ILVSLib
{
    public interface IApplicationGlobalObject
    {
        object ReadSetting(string code);
        void SaveSetting(string code, MemoryStream value);
    }
}
