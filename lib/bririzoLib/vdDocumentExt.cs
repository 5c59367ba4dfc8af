using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.XtraBars;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.WinMessages;
using miraRix;

namespace bririzoLib
{
    /// <summary>
    /// Sheet and drawing documents: the main drawing insert, its properties, layers, copies, zoom and snaps.
    /// </summary>
    public static class vdDocumentExt
    {
        private const string MainMark = "XRefIsMain";
        private const string DrawingGidProp = "DrawingGID";
        private const string MainBlockName = "Drawing";
        internal const string EmptyLayerName = "alcEmpty";
        private const string ScaleLayerName = "alcScaleDimensions";
        private const string OriginLayerName = "alcOriginAxes";
        private static readonly ConditionalWeakTable<vdDocument, DrawingProperties> m_SheetProps = new ConditionalWeakTable<vdDocument, DrawingProperties>();

        // value, x1, y1, x2, y2 of each scale measurement kept in a scale spec
        private static readonly ScaleSpecItems[][] m_ScaleDims =
        {
            new[] { ScaleSpecItems.fRefMeasureValue, ScaleSpecItems.fRefMeasureX1, ScaleSpecItems.fRefMeasureY1, ScaleSpecItems.fRefMeasureX2, ScaleSpecItems.fRefMeasureY2 },
            new[] { ScaleSpecItems.fXValue, ScaleSpecItems.fXStartVal, ScaleSpecItems.fYFixedVal, ScaleSpecItems.fXEndVal, ScaleSpecItems.fYFixedVal },
            new[] { ScaleSpecItems.fYValue, ScaleSpecItems.fXYFixedVal, ScaleSpecItems.fYStartVal, ScaleSpecItems.fXYFixedVal, ScaleSpecItems.fYEndVal },
        };

        /// <summary>Snap modes a measuring view starts with.</summary>
        public static OsnapMode DefaultOsnapMode { get; set; } = OsnapMode.END | OsnapMode.MID | OsnapMode.CEN | OsnapMode.INTERS | OsnapMode.PER;

        /// <summary>The sheet's main drawing insert (block marked XRefIsMain, else block "Drawing"), or null.</summary>
        public static vdInsert MainDrawing(this vdDocument doc)
        {
            vdInsert found = null;
            foreach (vdFigure f in doc.Model.Entities)
            {
                vdInsert ins = f as vdInsert;
                if (ins == null || ins.Deleted || ins.Block == null)
                    continue;
                if (vdFigureExt.GetXProp(ins.Block, MainMark) == "1")
                    return ins;
                if (found == null && string.Equals(ins.Block.Name, MainBlockName, StringComparison.OrdinalIgnoreCase))
                    found = ins;
            }
            return found;
        }

        /// <summary>
        /// The properties of the sheet's drawing: one object per sheet document, loaded once and then shared.
        /// </summary>
        public static IDrawingProperties DrawingPropsOfSheet(this vdDocument doc, IProjectDomainExt proj)
        {
            return SheetProps(doc, proj);
        }

        private static DrawingProperties SheetProps(vdDocument doc, IProjectDomainExt proj)
        {
            string gid = DrawingGID(doc);
            DrawingProperties props;
            if (m_SheetProps.TryGetValue(doc, out props) && props.DrawingGID == gid)
                return props;
            m_SheetProps.Remove(doc);
            if (new Guid(gid) != Guid.Empty)
                props = DrawingProperties.Load(proj, gid);
            else
            {
                props = new DrawingProperties(gid);
                props.SetDefaultValues(proj, doc.DrngOfSheetIsVector() ? DrawingType.DWG : DrawingType.IMAGE);
            }
            m_SheetProps.Add(doc, props);
            return props;
        }

        /// <summary>An independent copy of the document.</summary>
        public static vdDocument DuplicateDocument(this vdDocument doc)
        {
            return DuplicateDocument(doc, null);
        }

        /// <summary>Replaces the target's content (a new document when null) by a copy of the document; returns the target.</summary>
        public static vdDocument DuplicateDocument(this vdDocument doc, vdDocument target)
        {
            target = target ?? new vdDocument();
            using (MemoryStream ms = new MemoryStream())
            {
                doc.SaveToStream(ms);
                ms.Position = 0;
                if (!target.LoadFromStream(ms))
                    throw new InvalidDataException("The drawing could not be copied.");
            }
            target.FileName = doc.FileName;
            return target;
        }

        /// <summary>
        /// Shows only the layers named in the ';'-separated list ("ALL" or empty: every layer), also in external
        /// references when xrefsToo.
        /// </summary>
        public static void SetLayersVisibility(this vdDocument doc, string layers, bool xrefsToo = false)
        {
            bool all = string.IsNullOrWhiteSpace(layers) || layers.Trim().Equals("ALL", StringComparison.OrdinalIgnoreCase);
            HashSet<string> names = new HashSet<string>(layers == null ? new string[0] : layers.Split(';').Select(s => s.Trim()), StringComparer.OrdinalIgnoreCase);
            if (!all && (doc.ActiveLayer == null || !names.Contains(doc.ActiveLayer.Name)))
            {
                doc.ActiveLayer = EmptyLayer(doc);
                names.Add(EmptyLayerName);
            }
            foreach (vdLayer l in doc.Layers)
                l.SetFrozen(!all && !names.Contains(l.Name));
            if (xrefsToo)
                foreach (vdDocument x in doc.ExternalReferences)
                    x.SetLayersVisibility(layers, true);
        }

        /// <summary>While a pick waits, shows the current instruction (the tooltip text) in the prompt line.</summary>
        public static void HandleDocOnActionJobLoopExEvent(object sender, object action, MessageManager.MSG msg, ref bool cancel)
        {
            vdDocument doc = sender as vdDocument;
            if (doc != null)
                doc.Prompt(doc.ToolTipText);
        }

        /// <summary>True when the sheet drawing's scale spec holds the item.</summary>
        public static bool ScaleSpecItemExists(vdDocument doc, ScaleSpecItems item, IProjectDomainExt proj)
        {
            return SheetProps(doc, proj).ScaleSpecItemExists(item);
        }

        /// <summary>Clears the scale dimensions of the sheet and, when ShowScale, draws the measured ones again.</summary>
        public static void DrawScaleDimensions(vdDocument doc, IProjectDomainExt proj)
        {
            DrawingProperties props = SheetProps(doc, proj);
            vdLayer layer = PrepareLayer(doc, ScaleLayerName, Color.Blue);
            if (props.ShowScale)
            {
                vdInsert ins = doc.MainDrawing();
                bool oblique = props.ScaleSpecItemExists(ScaleSpecItems.fRefMeasureValue);
                for (int i = 0; i < m_ScaleDims.Length; i++)
                {
                    ScaleSpecItems[] d = m_ScaleDims[i];
                    if ((oblique && i > 0) || !props.ScaleSpecItemExists(d[0]))
                        continue;
                    gPoint p1 = ToSheet(ins, new gPoint(props.ScaleSpecItem(d[1]), props.ScaleSpecItem(d[2]), 0));
                    gPoint p2 = ToSheet(ins, new gPoint(props.ScaleSpecItem(d[3]), props.ScaleSpecItem(d[4]), 0));
                    double len = p1.Distance2D(p2), off = len * 0.05;
                    if (len == 0)
                        continue;
                    gPoint pos = new gPoint(p1.x - (p2.y - p1.y) / len * off, p1.y + (p2.x - p1.x) / len * off, 0);
                    vdDimension dim = new vdDimension(doc, p1, p2, pos);
                    dim.Text = (props.ScaleSpecItem(d[0]).ToString("F" + Math.Max(0, (int)props.DecimalsNo), CultureInfo.InvariantCulture) + " " + props.Unit).Trim();
                    dim.Layer = layer;
                    doc.Model.Entities.AddItem(dim);
                }
            }
            doc.Redraw(true);
        }

        /// <summary>Clears the origin axes of the sheet and, when ShowOrigin, draws them through the drawing's origin.</summary>
        public static void DrawOriginAxes(vdDocument doc, IProjectDomainExt proj)
        {
            DrawingProperties props = SheetProps(doc, proj);
            vdLayer layer = PrepareLayer(doc, OriginLayerName, Color.Red);
            if (props.ShowOrigin)
            {
                Box b = doc.Model.Entities.GetBoundingBox(false, false);
                double ox = props.OriginX, oy = props.OriginY, ext = Math.Max(b.Width, b.Height) * 0.05;
                AddLine(doc, layer, new gPoint(Math.Min(b.Left, ox) - ext, oy), new gPoint(Math.Max(b.Right, ox) + ext, oy), Color.Red);
                AddLine(doc, layer, new gPoint(ox, Math.Min(b.Bottom, oy) - ext), new gPoint(ox, Math.Max(b.Top, oy) + ext), Color.Green);
            }
            doc.Redraw(true);
        }

        /// <summary>Zooms to a window the user picks by two corners.</summary>
        public static void ZoomW(vdDocument doc)
        {
            gPoint p1, p2;
            if (doc.ActionUtility.getUserPoint(out p1) == StatusCode.Success && doc.ActionUtility.getUserRefPoint(p1, out p2) == StatusCode.Success)
                doc.ZoomWindow(p1, p2);
        }

        /// <summary>Toggles object snaps (F3): off keeps the mode in curMode, on restores it (or the default mode).</summary>
        public static void SetOsnap(vdDocument doc, bool snapIsOn, ref OsnapMode curMode)
        {
            if (snapIsOn)
            {
                curMode = doc.osnapMode;
                doc.osnapMode = OsnapMode.DISABLE;
            }
            else
            {
                doc.osnapMode = curMode == OsnapMode.DISABLE || curMode == OsnapMode.NONE ? DefaultOsnapMode : curMode;
                curMode = doc.osnapMode;
            }
        }

        /// <summary>Copies the layer (colour, frozen state) and its Model figures into the target under the name; returns the new layer.</summary>
        public static vdLayer CopyLayerAction(vdDocument target, vdLayer source, string name)
        {
            vdLayer layer = target.Layers.Add(name);
            layer.PenColor = new vdColor(source.PenColor.SystemColor) { ColorFlag = source.PenColor.ColorFlag };
            layer.Frozen = source.Frozen;
            vdSelection sel = new vdSelection();
            sel.SetUnRegisterDocument(source.Document);
            foreach (vdFigure f in source.Document.Model.Entities)
                if (!f.Deleted && f.Layer == source)
                    sel.AddItem(f);
            vdLayout saved = target.ActiveLayOut;
            int n = target.Model.Entities.Count;
            target.ActiveLayOut = target.Model;
            try
            {
                target.MergeSelection(sel);
            }
            finally
            {
                target.ActiveLayOut = saved;
            }
            for (int i = n; i < target.Model.Entities.Count; i++)
                target.Model.Entities[i].Layer = layer;
            return layer;
        }

        /// <summary>The id of the sheet's drawing (kept on the main insert), Guid.Empty as text when none.</summary>
        public static string DrawingGID(vdDocument doc)
        {
            vdInsert ins = MainDrawing(doc);
            Guid g;
            return ins != null && Guid.TryParse(ins.GetXPropStr(DrawingGidProp), out g) ? g.ToString() : Guid.Empty.ToString();
        }

        /// <summary>Runs the zoom command named by the bar item (ZoomIn, ZoomOut, ZoomExtents, ZoomWindow).</summary>
        public static void ZoomAction(vdDocument doc, BarItem item)
        {
            string key = item.Caption + "|" + item.Name;
            if (Has(key, "ZoomIn"))
                vdCommandAction.ZoomIn_Ex(doc);
            else if (Has(key, "ZoomOut"))
                vdCommandAction.ZoomOut_Ex(doc);
            else if (Has(key, "ZoomExtents"))
                vdCommandAction.ZoomE_Ex(doc);
            else if (Has(key, "ZoomWindow"))
                ZoomW(doc);
        }

        /// <summary>The document's layer that holds no figures (made active before freezing others).</summary>
        public static vdLayer EmptyLayer(this vdDocument doc)
        {
            return doc.Layers.Add(EmptyLayerName);
        }

        /// <summary>The image of an image drawing (alone in the main drawing or in Model), null for a vector drawing.</summary>
        public static vdImage GetImageDrawingEx(this vdDocument doc)
        {
            vdEntities owner;
            return FindImage(doc, out owner);
        }

        /// <summary>False for an image drawing.</summary>
        public static bool DrngIsVector(this vdDocument doc)
        {
            return doc.GetImageDrawingEx() == null;
        }

        /// <summary>False when the sheet's main drawing is an image drawing.</summary>
        public static bool DrngOfSheetIsVector(this vdDocument doc)
        {
            return doc.GetImageDrawingEx() == null;
        }

        /// <summary>Gives the layers colour c2 and the figures (with b also those inside blocks) colour c1.</summary>
        public static void AllEntitiesToGray(this vdDocument doc, Color c1, Color c2, bool b, object p4)
        {
            foreach (vdLayer l in doc.Layers)
                l.PenColor = new vdColor(c2);
            IEnumerable<vdFigure> figs = b ? vdLayerExt.AllFigures(doc) : vdLayerExt.Layouts(doc).SelectMany(l => l.Entities.Cast<vdFigure>());
            foreach (vdFigure f in figs)
                f.PenColor = new vdColor(c1);
        }

        /// <summary>A picture of the box of the active layout, fixedHeight pixels high.</summary>
        public static Bitmap GetBMPOfRect(this vdDocument doc, Box box, int fixedHeight, Color background)
        {
            int h = Math.Max(1, fixedHeight);
            int w = box.Height > 0 ? Math.Max(1, (int)Math.Round(h * box.Width / box.Height)) : h;
            return doc.RenderToBitmap(box, w, h, background);
        }

        /// <summary>Moves all Model figures into a new block and puts a single insert of it in Model; returns the insert.</summary>
        public static vdInsert DocToInsert(this vdDocument doc, string blockName)
        {
            string name = blockName;
            for (int i = 2; doc.Blocks.FindName(name) != null; i++)
                name = blockName + i;
            vdBlock blk = doc.Blocks.Add(name);
            foreach (vdFigure f in doc.Model.Entities)
            {
                doc.Model.Entities.RemoveItem(f);
                if (!f.Deleted)
                    blk.Entities.AddItem(f);
            }
            vdInsert ins = new vdInsert();
            ins.SetUnRegisterDocument(doc);
            ins.setDocumentDefaults();
            ins.Block = blk;
            doc.Model.Entities.AddItem(ins);
            return ins;
        }

        /// <summary>Scales and rotates (degrees) the drawing's insert; its origin stays in place.</summary>
        public static void AdjustDrawing(this vdDocument doc, double sx, double sy, double rotation)
        {
            AdjustDrawing(doc, sx, sy, rotation, false, false, null, null);
        }

        /// <summary>
        /// Scales (X and Y swapped when reverseXY) and rotates (degrees) the drawing's insert; when both points are
        /// given, the figures in its block are moved so that origin comes onto targetOrigin (both in drawing
        /// coordinates), where a comparison reads them. adjustOrigin (altering the drawing's own origin) is false at
        /// the callers and not done.
        /// </summary>
        public static void AdjustDrawing(this vdDocument doc, double sx, double sy, double rotation, bool reverseXY, bool adjustOrigin, gPoint origin, gPoint targetOrigin)
        {
            vdInsert ins = doc.MainDrawing() ?? doc.Model.Entities.OfType<vdInsert>().FirstOrDefault(i => !i.Deleted);
            if (ins == null)
                throw new InvalidOperationException("The drawing has no insert to adjust.");
            ins.Setup(reverseXY ? sy : sx, reverseXY ? sx : sy, rotation);
            if (origin != null && targetOrigin != null)
            {
                Matrix move = new Matrix();
                move.TranslateMatrix(targetOrigin.x - origin.x, targetOrigin.y - origin.y, 0);
                foreach (vdFigure f in ins.Block.Entities)
                    f.Transformby(move);
            }
        }

        /// <summary>Layer "0".</summary>
        public static vdLayer Layer0(this vdDocument doc)
        {
            return doc.Layers.FindName("0") ?? doc.Layers[0];
        }

        /// <summary>The special layer (named after it); created when missing and create is set, else null.</summary>
        public static vdLayer GetLayer(this vdDocument doc, SpecialLayers layer, bool create)
        {
            return doc.Layers.FindName(layer.ToString()) ?? (create ? doc.Layers.Add(layer.ToString()) : null);
        }

        /// <summary>Replaces the image of an image drawing by the bitmap (one unit wide, as images are opened; same centre).</summary>
        public static void ReplaceImage(this vdDocument doc, Bitmap bmp, ImageFormat fmt)
        {
            vdEntities owner;
            vdImage img = FindImage(doc, out owner);
            if (img == null)
                throw new InvalidOperationException("The drawing holds no image.");
            Box b = img.BoundingBox;
            vdImageDef def = img.ImageDefinition;
            double w = 1, h = bmp.Height / (double)bmp.Width;
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, fmt);
                def.InternalSetBytes(new ByteArray(ms.ToArray()));
            }
            vdImage n = new vdImage(doc, def, new gPoint((b.Left + b.Right - w) / 2, (b.Bottom + b.Top - h) / 2, 0), w, h);
            n.Layer = img.Layer;
            n.PenColor = img.PenColor;
            foreach (KeyValuePair<string, string> x in img.XProperties)
                n.XProperties[x.Key] = x.Value;
            owner.RemoveItem(img);
            owner.AddItem(n);
            doc.Redraw(true);
        }

        /// <summary>The figure under the mouse in the control showing the document, or null.</summary>
        public static TransformedFigure GetFigureOnMouse(this vdDocument doc, bool b)
        {
            vdFigure f = doc.CursorPos == null ? null : doc.GetEntityFromPoint(doc.CursorPos);
            return f == null ? null : new TransformedFigure { Entity = f };
        }

        private static vdImage FindImage(vdDocument doc, out vdEntities owner)
        {
            vdInsert ins = MainDrawing(doc);
            owner = ins != null ? ins.Block.Entities : doc.Model.Entities;
            for (int depth = 0; depth < 8; depth++)
            {
                List<vdFigure> live = owner.Cast<vdFigure>().Where(f => !f.Deleted).ToList();
                if (live.Count != 1)
                    return null;
                if (live[0] is vdImage)
                    return (vdImage)live[0];
                vdInsert sub = live[0] as vdInsert;
                if (sub == null || sub.Block == null)
                    return null;
                owner = sub.Block.Entities;
            }
            return null;
        }

        /// <summary>A point measured on the drawing at scale 1, placed as the insert now places the drawing.</summary>
        private static gPoint ToSheet(vdInsert ins, gPoint p)
        {
            if (ins == null)
                return p;
            gPoint o = ins.InsertionPoint;
            double c = Math.Cos(ins.Rotation), s = Math.Sin(ins.Rotation);
            double x = (p.x - o.x) * c + (p.y - o.y) * s, y = (p.y - o.y) * c - (p.x - o.x) * s;
            return Place(ins, new gPoint(x, y, p.z));
        }

        /// <summary>A block point placed by the insert.</summary>
        private static gPoint Place(vdInsert ins, gPoint p)
        {
            double c = Math.Cos(ins.Rotation), s = Math.Sin(ins.Rotation);
            double x = p.x * ins.Xscale, y = p.y * ins.Yscale;
            gPoint o = ins.InsertionPoint;
            return new gPoint(o.x + x * c - y * s, o.y + x * s + y * c, o.z + p.z);
        }

        private static vdLayer PrepareLayer(vdDocument doc, string name, Color color)
        {
            vdLayer l = doc.Layers.FindName(name);
            if (l == null)
            {
                l = doc.Layers.Add(name);
                l.PenColor = new vdColor(color);
            }
            l.Clear();
            l.Frozen = false;
            return l;
        }

        private static void AddLine(vdDocument doc, vdLayer layer, gPoint p1, gPoint p2, Color color)
        {
            vdLine ln = new vdLine(doc, p1, p2);
            ln.Layer = layer;
            ln.PenColor = new vdColor(color);
            doc.Model.Entities.AddItem(ln);
        }

        private static bool Has(string s, string key)
        {
            return s.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
