/*
 * Undo entry for drawing edits that works by whole-layer snapshots. The constructor copies the
 * affected layers into a separate detached document. StoreActionInfo records which live layer
 * names to overwrite. Undo deletes those layers from the live document, copies the snapshots back
 * in unfrozen, redraws, and saves the document through DocToDB. StoreActionInfo must be called
 * before Undo, with names in the same order as the snapshots.
 */
using System;
using System.Collections.Generic;
using VectorDraw.Professional.Actions;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using bririzoLib;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.Constants;

namespace miraRix
{
    public class DrngAction : IAction
    {
        #region Properties

        public IActionsList Actions { get; set; }

        public bool HasChanges { get; set; }

        IProjectDomainExt Proj { get; set; }

        VectorDraw.Professional.vdObjects.vdDocument Doc { get; set; }

        Guid DocId { get; set; }

        List<vdLayer> SourceLayers { get; set; }

        List<string> ModifiedLayersNames { get; set; }

        vdDocument SourceDocument { get; set; }
        #endregion

        #region Constructors

        public DrngAction(DrngActionParams prms)
        {
            Actions = prms.ParentActionsList;
            Proj = prms.Proj;
            DocId = prms.DocId;
            // A fresh, empty document serves as a holding area, so later edits to Doc do not reach
            // the snapshots.
            SourceDocument = new VectorDraw.Professional.Components.vdDocumentComponent().Document;
            SourceLayers = new List<vdLayer>();
            // When Fig is set, Layers is ignored and only the figure's layer is copied.
            if (prms.Fig != null)
            {
                SourceLayers.Add(vdDocumentExt.CopyLayerAction(SourceDocument, prms.Fig.Layer, prms.Fig.Layer.Name));
                Doc = prms.Fig.Document;
            }
            else
            {
                foreach (var layer in prms.Layers)
                    SourceLayers.Add(vdDocumentExt.CopyLayerAction(SourceDocument, layer, layer.Name));
                // An empty Layers list makes this index throw, and a null list throws during the
                // loop above.
                Doc = prms.Layers[0].Document;
            }
        }
        #endregion

        /// <summary>
        /// A single vdLayer becomes a one-name list. Any other value is cast to List&lt;String&gt;,
        /// and a non-list gives null. Each call replaces the names stored before.
        /// </summary>
        public void StoreActionInfo(object info, bool isSource)
        {
            if (info is vdLayer)
            {
                ModifiedLayersNames = new List<string>();
                ModifiedLayersNames.Add((info as vdLayer).Name);
            }
            else
                ModifiedLayersNames = info as List<String>;
        }

        void ReplaceLayers()
        {
          // Names pair with snapshots by index, so fewer names than snapshots throws. The copy
          // keeps the snapshot's own name: with snapshot "A" and stored name "B", layer "B" is
          // deleted and "A" is added.
          for (int i = 0; i < SourceLayers.Count; i++)
          {
              vdLayer SourceLayer = SourceLayers[i];
              string LayerName = ModifiedLayersNames[i];
              vdLayer DocLayer = Doc.Layers.FindName(LayerName);
              if (DocLayer != null)
              {
                  // The live layer is removed and erased items are cleared before the snapshot
                  // copy is added.
                  vdLayerExt.Delete(DocLayer);
                  Doc.ClearEraseItems();
              }
              DocLayer = vdDocumentExt.CopyLayerAction(Doc, SourceLayer, SourceLayer.Name);

              // The restored layer is unfrozen whatever its state in the snapshot.
              vdLayerExt.SetFrozen(DocLayer ,false,false,false);     
          }
          // Redraw and save happen once, after all layers are replaced.
          Doc.Redraw(true);
          Proj.ProjectDrawingsManagement.DocToDB(DocId,Doc);                    
        }

        #region IAction methods

        public virtual void Undo(IUndoInfo undoInfo)
        {
            ReplaceLayers();
        }

        /// <summary>
        /// Leaves the document unchanged.
        /// </summary>
        public virtual void Redo()
        {
        }
        #endregion
    }

    /// <summary>
    /// Set Fig for a single-figure edit, or Layers otherwise. Proj and DocId are used when Undo
    /// saves the document.
    /// </summary>
    public class DrngActionParams
    {
        public IActionsList ParentActionsList { get; set; }

        public IProjectDomainExt Proj { get; set; }

        public vdFigure Fig { get; set; }

        public Guid DocId { get; set; }

        public List<vdLayer> Layers { get; set; }
    }
}
