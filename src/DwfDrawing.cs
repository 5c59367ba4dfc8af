/*
 * Wraps one loaded DWF document and, at construction, lists its usable layouts: "Model" first when
 * model space has entities, then each layout not marked deleted. GetLayoutDoc builds a new
 * standalone vdDocument holding the entities of one chosen layout, after putting every clipped
 * insert's clip boundary on a layer of the source document that is created and frozen on first
 * use. That change stays in the source document, which is kept for later layout requests.
 */
using System.Collections.Generic;
using ILVSLib;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;


namespace miraRix
{
	public class DwfDrawing
	{
		public DwfDrawing(string name, vdDocument doc)
		{
			Name = name;
			Doc = doc;
			GetLayouts();
		}

		#region "Properties"
		public string Name {get; set;}
		 public vdDocument Doc {get; set;}
		public List<string> Layouts {get; set;}
		#endregion

		#region "Private methods"
		private void GetLayouts()
		{
			this.Layouts = new List<string>();
			if (this.Doc.Model.Entities.Count > 0)
				this.Layouts.Add("Model");
			foreach (vdLayout layout in this.Doc.LayOuts)
			{
				if (!layout.Deleted)
					this.Layouts.Add(layout.Name);
			}
		}

		/// <summary>
		/// Looks the layer up by name first, so repeated calls reuse one layer instead of adding
		/// duplicates.
		/// </summary>
		private vdLayer GetClipBoundariesLayer()
		{
			string name = "alcClipBoundaries";
			vdLayer _layer = this.Doc.Layers.FindName(name);
			if (_layer == null)
			{
				_layer = this.Doc.Layers.Add(name);
				exnLib.vdLayerExt.SetFrozen(_layer, true, false, false);
			}
			return _layer;
		}
		#endregion
		
		#region "public methods"
		public vdDocument GetLayoutDoc(string layoutName)
		{
			vdDocument doc = null;
			try 
			{
				// "model" matches in any letter case and selects model space; any other name is
				// looked up among the layouts.
				vdLayout layout = string.Compare(layoutName, "model", true) == 0 ? this.Doc.Model : this.Doc.LayOuts.FindName (layoutName);

				foreach (vdFigure figure in layout.Entities)
				{
					// Clip boundaries are moved to the frozen layer and updated before the
					// entities are merged into the new document.
					if (figure is vdInsert && (figure as vdInsert).ClipBoundary != null)
					{
						(figure as vdInsert).ClipBoundary.Layer = this.GetClipBoundariesLayer();
						(figure as vdInsert).ClipBoundary.Update();
					}
				}
				doc  = new vdDocumentComponent().Document;
				// Undo recording and actions stay disabled while the entities are merged, and are
				// restored in reverse order once the copy is finished.
				doc.Document.UndoHistory.PushEnable(false);
				doc.Document.ClearAll();
				doc.Document.FreezeActions=true;
				VectorDraw.Professional.vdCollections.vdSelection selection = new VectorDraw.Professional.vdCollections.vdSelection ();
				// The selection is kept unregistered so it is not added to the new document's own
				// selections.
				selection.SetUnRegisterDocument(doc);
				selection.Name="CopyDoc";
				selection.AddRange (layout.Entities, vdSelection.AddItemCheck.Nochecking);
				doc.MergeSelection(selection);
				doc.Palette.Background = System.Drawing.Color.White;
				doc.LineWeightDisplay = this.Doc.LineWeightDisplay;
				doc.ZoomExtents();
				doc.Redraw(true);
				doc.Document.EnsureDefaults();
				doc.Document.FreezeActions=false;
				doc.Document.UndoHistory.PopEnable();
			}
			finally 
			{
				
			}
			return doc;
		}


		#endregion

	}
}
