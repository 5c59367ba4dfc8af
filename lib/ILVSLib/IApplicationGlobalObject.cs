using System;
using System.IO;

namespace ILVSLib
{
    /// <summary>Settings of the program: bytes kept under a code.</summary>
    public interface IApplicationGlobalObject
    {
        /// <summary>The setting's bytes as a MemoryStream; null when the code has no setting.</summary>
        object ReadSetting(string code);

        /// <summary>Stores the stream's bytes under the code.</summary>
        void SaveSetting(string code, MemoryStream value);
    }
}
