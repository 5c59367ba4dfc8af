/*
 * Plain data record for one drawing row, filled by IfcDrawings.Refresh from the loaded drawings
 * table; it holds no logic.
 */
using exnLib;
using System;

namespace miraRix
{
    public class DrawingTbl
    {
        #region Constructors
        public DrawingTbl()
        {
        }
        #endregion //Constructors

        #region Properties
        public Guid DrngId { get; set; }
        /// <summary>
        /// Refresh sets this to Guid.Empty for rows whose DrngVersionId is 0.
        /// </summary>
        public Guid DrngParentId { get; set; }
        public string DrngTitle { get; set; }
        public DrawingType DrngType { get; set; }
        public int DrngVersionId { get; set; }
        #endregion
    }
}
