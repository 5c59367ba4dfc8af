// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using VectorDraw.Geometry;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using VectorDraw.Serialize;
using VectorDraw.WinMessages;

namespace VectorDraw.Professional.vdObjects
{
    /// <summary>
    /// A drawing: layouts (Model and paper layouts) of figures, layers, blocks, images, handles, and the view and
    /// interaction state of the control showing it. Files: its own XML format (.vdml, .vdcl) and raster images.
    /// </summary>
    public class vdDocument : VectorDraw.Professional.vdObjects.vdBaseObject
    {
        private static readonly string[] s_Raster = { ".bmp", ".jpg", ".jpeg", ".png", ".tif", ".tiff", ".gif" };
        private readonly Dictionary<ulong, vdPrimary> m_Handles = new Dictionary<ulong, vdPrimary>();
        private readonly vdSelection m_Grips = new vdSelection();
        private ulong m_NextHandle = 1;
        private bool m_Loading;
        private string m_ToolTipText = "";

        /// <summary>An empty drawing: layer "0" and the Model layout.</summary>
        public vdDocument()
        {
            Document = this;
            Layers = new vdLayers(this);
            Blocks = new vdBlocks(this);
            Images = new vdImages(this);
            LayOuts = new vdLayouts(this);
            CommandAction = new CommandActionT(this);
            ActionUtility = new ActionUtilityT(this);
            ClearAll();
        }

        /// <summary>Empties the drawing back to layer "0" and an empty Model layout.</summary>
        public void ClearAll()
        {
            m_Handles.Clear();
            m_NextHandle = 1;
            m_Grips.RemoveAllElements();
            Layers.Items.Clear();
            Blocks.Items.Clear();
            Images.Items.Clear();
            LayOuts.Items.Clear();
            Model = new vdLayout { Name = "Model" };
            Register(Model);
            ActiveLayOut = Model;
            ActiveLayer = Layers.Add("0");
            DefaultDimstyle = new vdDimstyle { Name = "Standard", Document = this };
            Palette.Background = Color.White;
            FileName = "";
            Invalidate();
        }

        /// <summary>The layout shown and edited.</summary>
        public vdLayout ActiveLayOut { get; set; }
        /// <summary>The layout user actions work in (the active one).</summary>
        public vdLayout ActionLayout { get { return ActiveLayOut; } }
        /// <summary>The Model layout.</summary>
        public vdLayout Model { get; private set; }
        /// <summary>The paper layouts.</summary>
        public vdLayouts LayOuts { get; private set; }
        /// <summary>The layers.</summary>
        public vdLayers Layers { get; private set; }
        /// <summary>The layer new figures go to.</summary>
        public vdLayer ActiveLayer { get; set; }
        /// <summary>The block definitions.</summary>
        public vdBlocks Blocks { get; private set; }
        /// <summary>The image definitions.</summary>
        public vdImages Images { get; private set; }
        /// <summary>Background colour.</summary>
        public vdPalette Palette { get; } = new vdPalette();
        /// <summary>Object snaps used by point picks (DISABLE: off).</summary>
        public OsnapMode osnapMode { get; set; }
        /// <summary>Whether the snap mode is kept between picks.</summary>
        public bool OsnapModePreserve { get; set; }
        /// <summary>Second points of picks are kept horizontal or vertical from the first.</summary>
        public bool OrthoMode { get; set; }
        /// <summary>Text shown beside the cursor in the control.</summary>
        public string ToolTipText
        {
            get { return m_ToolTipText; }
            set
            {
                m_ToolTipText = value ?? "";
                Invalidate();
            }
        }
        /// <summary>Look of the cursor text.</summary>
        public ToolTipDispPropsT ToolTipDispProps { get; } = new ToolTipDispPropsT();
        /// <summary>Colours used while picking.</summary>
        public GlobalRenderPropertiesT GlobalRenderProperties { get; } = new GlobalRenderPropertiesT();
        /// <summary>Commands (regen, rectangle, erase, cancel).</summary>
        public CommandActionT CommandAction { get; private set; }
        /// <summary>Interactive point picks.</summary>
        public ActionUtilityT ActionUtility { get; private set; }
        /// <summary>File permissions.</summary>
        public vdFileProperties FileProperties { get; } = new vdFileProperties();
        /// <summary>The file the drawing was opened from or saved to.</summary>
        public string FileName { get; set; }
        /// <summary>The drawings loaded into external-reference blocks.</summary>
        public IEnumerable<vdDocument> ExternalReferences
        {
            get { return Blocks.Items.Where(b => b.XRefDocument != null).Select(b => b.XRefDocument).ToList(); }
        }
        /// <summary>Set while a program builds the drawing (kept for the caller).</summary>
        public bool FreezeActions { get; set; }
        /// <summary>Undo recording switch.</summary>
        public UndoHistoryT UndoHistory { get; } = new UndoHistoryT();
        /// <summary>Line weight display setting (kept and copied).</summary>
        public object LineWeightDisplay { get; set; }
        /// <summary>World position of the mouse in the control showing the drawing, or null.</summary>
        public gPoint CursorPos { get; internal set; }

        /// <summary>Raised for each mouse or key event while a pick is waiting; setting cancel ends the pick.</summary>
        public event ActionJobLoopExEventHandler OnActionJobLoopEx;

        internal BaseControlT View { get; set; }
        internal vdDimstyle DefaultDimstyle { get; private set; }

        /// <summary>Shows the whole active layout.</summary>
        public void ZoomExtents()
        {
            Box b = ActiveLayOut.Entities.GetBoundingBox(false, false);
            Size sz = View == null ? new Size(1, 1) : View.ClientSize;
            double aspect = sz.Width <= 0 || sz.Height <= 0 ? 1 : sz.Width / (double)sz.Height;
            double h = Math.Max(b.Height, b.Width / aspect) * 1.05;
            ActiveLayOut.ViewCenter = b.Center;
            ActiveLayOut.ViewHeight = h > 0 ? h : 1;
            Invalidate();
        }

        /// <summary>Shows the rectangle spanned by two points.</summary>
        public void ZoomWindow(gPoint p1, gPoint p2)
        {
            Box b = new Box(p1, p2);
            Size sz = View == null ? new Size(1, 1) : View.ClientSize;
            double h = Math.Max(b.Height, b.Width * Math.Max(1, sz.Height) / Math.Max(1, sz.Width));
            if (h <= 0)
                return;
            ActiveLayOut.ViewCenter = b.Center;
            ActiveLayOut.ViewHeight = h;
            Invalidate();
        }

        internal void Zoom(double factor, gPoint about)
        {
            vdLayout l = ActiveLayOut;
            if (l.ViewHeight <= 0)
                ZoomExtents();
            about = about ?? l.ViewCenter;
            l.ViewCenter = new gPoint(about.x + (l.ViewCenter.x - about.x) / factor, about.y + (l.ViewCenter.y - about.y) / factor);
            l.ViewHeight /= factor;
            Invalidate();
        }

        /// <summary>Repaints the control showing the drawing at once.</summary>
        public void Redraw(bool b)
        {
            if (View != null && !View.IsDisposed)
                View.Refresh();
        }

        internal void Invalidate()
        {
            if (View != null && !View.IsDisposed)
                View.Invalidate();
        }

        /// <summary>Shows a prompt line under the drawing (null clears it).</summary>
        public void Prompt(string s)
        {
            if (View != null)
                View.SetPrompt(s);
        }

        /// <summary>Removes for good the erased figures, layers, blocks, images and layouts (and figures on erased layers).</summary>
        public void ClearEraseItems()
        {
            RemoveFigures(f => f.Deleted || (f.Layer != null && f.Layer.Deleted));
            Layers.Items.RemoveAll(l => l.Deleted);
            Blocks.Items.RemoveAll(b => b.Deleted);
            Images.Items.RemoveAll(i => i.Deleted);
            LayOuts.Items.RemoveAll(l => l.Deleted);
            EnsureDefaults();
        }

        internal void RemoveFigures(Predicate<vdFigure> match)
        {
            foreach (vdEntities ents in AllLayouts().Select(l => l.Entities).Concat(Blocks.Items.Select(b => b.Entities)))
            {
                foreach (vdFigure f in ents.Items)
                    if (match(f))
                        m_Grips.Remove(f);
                ents.Items.RemoveAll(match);
            }
            Invalidate();
        }

        /// <summary>Unselects every figure.</summary>
        public void ClearSelection()
        {
            m_Grips.RemoveAllElements();
            Invalidate();
        }

        /// <summary>Makes sure layer "0", an active layer, an active layout and figure pen colours exist.</summary>
        public void EnsureDefaults()
        {
            vdLayer zero = Layers.Add("0");
            if (ActiveLayer == null || ActiveLayer.Deleted || !Layers.Items.Contains(ActiveLayer))
                ActiveLayer = zero;
            if (ActiveLayOut == null || ActiveLayOut.Deleted)
                ActiveLayOut = Model;
            foreach (vdEntities ents in AllLayouts().Select(l => l.Entities).Concat(Blocks.Items.Select(b => b.Entities)))
                foreach (vdFigure f in ents.Items)
                    if (f.PenColor == null)
                        f.PenColor = new vdColor(vdColor.ColorType.ByLayer);
        }

        /// <summary>Opens a .vdml/.vdcl drawing or a raster image (as one image figure in Model, one unit wide); sets FileName.</summary>
        public bool Open(string fileName)
        {
            string path = LocalPath(fileName);
            string ext = Path.GetExtension(path).ToLowerInvariant();
            if (ext == ".dwg" || ext == ".dxf" || ext == ".dwf")
                throw new NotSupportedException(string.Format("Cannot open '{0}': {1} files are not supported; only .vdml/.vdcl drawings, PDF pages and images can be opened.",
                    Path.GetFileName(path), ext.TrimStart('.').ToUpperInvariant()));
            byte[] bytes = File.ReadAllBytes(path);
            if (s_Raster.Contains(ext))
            {
                ClearAll();
                vdImageDef def = Images.Add(Path.GetFileNameWithoutExtension(path));
                def.InternalSetBytes(new ByteArray(bytes));
                Model.Entities.AddItem(new vdImage(this, def, new gPoint(0, 0, 0), 1, 0));
            }
            else if (!LoadFromStream(new MemoryStream(bytes)))
                return false;
            FileName = fileName;
            return true;
        }

        /// <summary>Saves as .vdml/.vdcl (XML) or, for a raster extension, as a picture of the drawing's extents.</summary>
        public bool SaveAs(string file)
        {
            string path = LocalPath(file);
            string ext = Path.GetExtension(path).ToLowerInvariant();
            if (ext == ".dwg" || ext == ".dxf" || ext == ".dwf" || ext == ".pdf")
                throw new NotSupportedException(string.Format("Cannot save '{0}': {1} files are not supported.", Path.GetFileName(path), ext.TrimStart('.').ToUpperInvariant()));
            if (s_Raster.Contains(ext))
            {
                Box b = ActiveLayOut.Entities.GetBoundingBox(false, false);
                double k = Math.Max(b.Width, b.Height) / 50;
                b = new Box(new gPoint(b.Left - k, b.Bottom - k), new gPoint(b.Right + k, b.Top + k));
                k = 2000 / Math.Max(Math.Max(b.Width, b.Height), 1e-9);
                using (Bitmap bmp = RenderToBitmap(b, Math.Max(1, (int)(b.Width * k)), Math.Max(1, (int)(b.Height * k)), Palette.Background))
                    bmp.Save(path, ext == ".png" ? ImageFormat.Png : ext == ".bmp" ? ImageFormat.Bmp : ext == ".gif" ? ImageFormat.Gif
                        : ext.StartsWith(".tif") ? ImageFormat.Tiff : ImageFormat.Jpeg);
            }
            else
                using (FileStream fs = File.Create(path))
                    SaveToStream(fs);
            FileName = file;
            return true;
        }

        /// <summary>Writes the drawing in its XML format (images embedded as base64).</summary>
        public void SaveToStream(Stream s)
        {
            using (XmlWriter w = XmlWriter.Create(s, new XmlWriterSettings { CloseOutput = false }))
                VdXml.Write(this).Save(w);
        }

        /// <summary>Replaces the drawing by one read from its XML format; false when the data is not such a drawing.</summary>
        public bool LoadFromStream(Stream s)
        {
            XElement r;
            try
            {
                r = XElement.Load(s);
            }
            catch (XmlException)
            {
                return false;
            }
            if (r.Name.LocalName != "vdml")
                return false;
            ClearAll();
            return VdXml.Read(this, r);
        }

        /// <summary>Appends copies of another drawing's layers and layouts' figures (and what they use).</summary>
        public void CopyDocument(vdDocument src, bool b)
        {
            XmlCtx c = new XmlCtx(this, src);
            foreach (vdLayer l in src.Layers.Items)
                if (!l.Deleted)
                    c.Layer(l.Name);
            foreach (vdLayout l in src.AllLayouts())
            {
                vdLayout t = l == src.Model ? Model : LayOuts.Add(l.Name);
                foreach (vdFigure f in l.Entities.Items)
                    if (!f.Deleted)
                        t.Entities.AddItem(c.Clone(f));
            }
            Invalidate();
        }

        /// <summary>Adds copies of the selected figures (from any drawing) to the active layout.</summary>
        public void MergeSelection(vdSelection sel)
        {
            Dictionary<vdDocument, XmlCtx> ctx = new Dictionary<vdDocument, XmlCtx>();
            foreach (vdFigure f in sel)
            {
                vdDocument src = f.Document ?? sel.Document ?? this;
                XmlCtx c;
                if (!ctx.TryGetValue(src, out c))
                    ctx[src] = c = new XmlCtx(this, src);
                ActiveLayOut.Entities.AddItem(c.Clone(f));
            }
            Invalidate();
        }

        /// <summary>The selected figures (the live selection of the drawing).</summary>
        public vdSelection GetGripsCollection(bool b)
        {
            return m_Grips;
        }

        /// <summary>The object with that handle if it is of the given type, else null.</summary>
        public vdBaseObject FindFromHandle(vdHandle h, Type t)
        {
            vdPrimary p;
            return m_Handles.TryGetValue(h.Value, out p) && !p.Deleted && t.IsInstanceOfType(p) ? p : null;
        }

        /// <summary>The top figure of the active layout within a few pixels of a point (shown figures only), or null.</summary>
        public vdFigure GetEntityFromPoint(gPoint p)
        {
            double tol = 5 / ViewScale();
            List<vdFigure> items = ActiveLayOut.Entities.Items;
            for (int i = items.Count - 1; i >= 0; i--)
            {
                PickSink s = new PickSink(p);
                items[i].Render(new Matrix(), Color.Black, s);
                if (s.Distance <= tol)
                    return items[i];
            }
            return null;
        }

        /// <summary>A picture of the active layout's area in the box, fitted into width x height pixels.</summary>
        public Bitmap RenderToBitmap(Box box, int width, int height, Color background)
        {
            Bitmap bmp = new Bitmap(width, height);
            double scale = Math.Min(width / Math.Max(box.Width, 1e-9), height / Math.Max(box.Height, 1e-9));
            using (Graphics g = Graphics.FromImage(bmp))
                Paint(g, new Size(width, height), box.Center, scale, background);
            return bmp;
        }

        internal void Paint(Graphics g, Size size, gPoint center, double scale, Color bg)
        {
            g.Clear(bg);
            using (DrawSink s = new DrawSink(g, center, scale, size, bg))
                ActiveLayOut.Entities.Render(new Matrix(), Color.Black, s);
        }

        /// <summary>Pixels per drawing unit in the view.</summary>
        internal double ViewScale()
        {
            if (ActiveLayOut.ViewHeight <= 0)
                ZoomExtents();
            return (View == null ? 100 : Math.Max(1, View.ClientSize.Height)) / ActiveLayOut.ViewHeight;
        }

        internal bool RaiseActionJobLoop(object action)
        {
            bool cancel = false;
            if (OnActionJobLoopEx != null)
                OnActionJobLoopEx(this, action, new MessageManager.MSG(), ref cancel);
            return cancel;
        }

        internal IEnumerable<vdLayout> AllLayouts()
        {
            return new[] { Model }.Concat(LayOuts.Items);
        }

        internal void Register(vdPrimary p)
        {
            p.Document = this;
            if (m_Loading)
                return;
            vdPrimary o;
            if (p.HandleId == 0 || (m_Handles.TryGetValue(p.HandleId, out o) && o != p))
                p.HandleId = m_NextHandle;
            m_Handles[p.HandleId] = p;
            m_NextHandle = Math.Max(m_NextHandle, p.HandleId + 1);
        }

        internal void BeginLoad()
        {
            m_Handles.Clear();
            m_NextHandle = 1;
            m_Loading = true;
        }

        internal void EndLoad()
        {
            m_Loading = false;
            IEnumerable<vdPrimary> all = Layers.Items.Cast<vdPrimary>().Concat(Images.Items);
            foreach (vdPrimary p in all.Concat(Blocks.Items).Concat(AllLayouts()).ToList())
            {
                Register(p);
                vdEntities ents = p is vdBlock ? ((vdBlock)p).Entities : p is vdLayout ? ((vdLayout)p).Entities : null;
                if (ents != null)
                    foreach (vdFigure f in ents.Items)
                        Register(f);
            }
        }

        /// <summary>A path with the platform's directory separator (the module joins paths with backslashes).</summary>
        internal static string LocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }
    }
}
