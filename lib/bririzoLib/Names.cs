/*
 * String constants for the column names of the tree and drawings tables, so code indexes DataRow
 * columns by shared names.
 */
using System;

namespace bririzoLib
{
    public class Names
    {
        public class TreeColumnNames
        {
            public const string OBJ_GID = "ObjGID";
            public const string OBJ_PARENT_GID = "ObjParentGID";
            public const string OBJ_POS = "ObjPos";
            public const string OBJ_TREEROOT_GID = "ObjTreeRootGID";
            public const string OBJ_TYPE = "ObjType";
            public const string OBJ_TREE_MODIF_CNTR = "ObjTreeModifCntr";
        }
        public class DrawingsColumnNames
        {
            /// <summary>
            /// ProjectDomain.Sheets reads this column as a sheet's SheetGID.
            /// </summary>
            public const string DRNG_GID = "DRNGGID";
            public const string DRNG_OPERATION_MODE = "DRNGOperationMode";
            /// <summary>
            /// DrawingsDbHelper uses the same literal when a row stores no document and it must
            /// open the original file.
            /// </summary>
            public const string DRNG_ORIGINAL_PATH = "DRNGOriginalPath";
            public const string DRNG_PROJ_GID = "DRNGProjGID";
            public const string DRNG_PROPERTIES = "DRNGProperties";
            public const string DRNG_TITLE = "DRNGTitle";
            /// <summary>
            /// ProjectDomain.Sheets skips rows whose value parses to Guid.Empty. Both this column
            /// and DRNGGID must hold Guid text, or the Guid constructor throws.
            /// </summary>
            public const string DRNG_DRAWING_GID = "DRNGDrawingGID";
            public const string FLDR_DESCR = "FLDRDescr";
            public const string FLDR_ID = "FLDRID";
            public const string FLDR_PROJ_ID = "FLDRProjID";
            public const string OBJ_GID = "ObjGID";
        }
    }
}
