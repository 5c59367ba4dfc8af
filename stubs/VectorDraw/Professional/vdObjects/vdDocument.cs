// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections.Generic;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdObjects
{
    public class vdDocument : VectorDraw.Professional.vdObjects.vdBaseObject
    {
        public void ClearAll() { throw new NotImplementedException(); }
        public vdLayout ActiveLayOut { get; set; }
        public vdLayout ActionLayout { get; set; }
        public vdLayout Model { get; set; }
        public vdLayouts LayOuts { get; set; }
        public vdLayers Layers { get; set; }
        public vdLayer ActiveLayer { get; set; }
        public vdBlocks Blocks { get; set; }
        public vdImages Images { get; set; }
        public vdPalette Palette { get; set; }
        public OsnapMode osnapMode { get; set; }
        public bool OsnapModePreserve { get; set; }
        public bool OrthoMode { get; set; }
        public string ToolTipText { get; set; }
        public ToolTipDispPropsT ToolTipDispProps { get; set; }
        public GlobalRenderPropertiesT GlobalRenderProperties { get; set; }
        public CommandActionT CommandAction { get; set; }
        public ActionUtilityT ActionUtility { get; set; }
        public vdFileProperties FileProperties { get; set; }
        public string FileName { get; set; }
        public IEnumerable<vdDocument> ExternalReferences { get; set; }
        public bool FreezeActions { get; set; }
        public UndoHistoryT UndoHistory { get; set; }
        public object LineWeightDisplay { get; set; }
        public event ActionJobLoopExEventHandler OnActionJobLoopEx;
        public void ZoomExtents() { throw new NotImplementedException(); }
        public void Redraw(bool b) { throw new NotImplementedException(); }
        public void Prompt(string s) { throw new NotImplementedException(); }
        public void ClearEraseItems() { throw new NotImplementedException(); }
        public void ClearSelection() { throw new NotImplementedException(); }
        public void EnsureDefaults() { throw new NotImplementedException(); }
        public bool SaveAs(string file) { throw new NotImplementedException(); }
        public void CopyDocument(vdDocument src, bool b) { throw new NotImplementedException(); }
        public void MergeSelection(vdSelection sel) { throw new NotImplementedException(); }
        public vdSelection GetGripsCollection(bool b) { throw new NotImplementedException(); }
        public vdBaseObject FindFromHandle(vdHandle h, Type t) { throw new NotImplementedException(); }
    }
}
