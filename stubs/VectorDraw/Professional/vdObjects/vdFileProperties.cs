// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Professional.vdObjects
{
    /// <summary>File settings of a document.</summary>
    public class vdFileProperties
    {
        /// <summary>What may be done with the file.</summary>
        public FilePermissionsEnum FilePermissions { get; set; }

        /// <summary>File permission kinds.</summary>
        public enum FilePermissionsEnum
        {
            ReadWrite,
        }
    }
}
