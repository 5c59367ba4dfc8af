/*
 * Describes one drawing picked for opening: its file, page or layout, DPI, import parameters and,
 * once loaded, its vdDocument. Reading Drawing loads on demand through LoadDrawing, which passes
 * PDF files to PdfDrawings.PdfLoadPage and DWF files to DwfDrawings.LoadLayout (which hands the
 * layout copy back through SetDoc), and loads any other file directly. The drawing type comes from
 * the file-type checks on File plus the ConvertToVector flag, and changing that flag drops the
 * loaded document so the next read loads again.
 */
using System;
using ILVSLib;
using VectorDraw.Professional.vdObjects;

namespace miraRix
{
	public class DrawingToOpen
	{
		private PdfDrawings m_PdfDrawings = null;
		private DwfDrawings m_DwfDrawings = null;
		
		public DrawingToOpen(PdfDrawings pdfDrawings, DwfDrawings dwfDrawings)
		{
			m_PdfDrawings = pdfDrawings;
			m_DwfDrawings = dwfDrawings;
			this.Id = Guid.NewGuid();
			this.File = "";
			this.Name = "";
			this.m_Scale = "";	
			this.PageNo = 1;
			this.LayoutName = "";
			this.DrawingProps = new DrawingProperties();
			this.SaveToDB = true;
			this.m_ConvertToVector = false;
			this.IsAnalysing = false;
			this.Message = "";
			this.PdfToVectorMessages = new System.Collections.Generic.List<string>();
			this.ImportParams = ImportDrawingParams.Load();
			// Dpi starts from the stored parameters; LoadDrawing writes it back into ImportParams
			// after CloneGlobal, so a per-drawing Dpi is not lost when the stored values are
			// reloaded.
			this.Dpi = this.ImportParams.Dpi;
		}

		#region "Properties"
		public Guid Id {get; set;}
		public string File {get; set;}
		public string Name {get; set;}
		private string m_Scale = "";
		public string Scale
		{
			get {return m_Scale;}
			set {m_Scale = value;}
		}
		public int PageNo {get; set;}
		public string LayoutName {get; set;}
		public int Dpi {get; set;}
		public bool SaveToDB {get; set;}
		public ImportDrawingParams ImportParams {get; set;}
		private bool m_ConvertToVector = false;
		public bool ConvertToVector
		{
			get {return m_ConvertToVector;}
			set 
			{
				if (m_ConvertToVector != value)
				{
					m_ConvertToVector = value;
					// A PDF shown as a page and a PDF converted to vectors are different
					// documents, so the cached one is dropped and Drawing reloads on its next
					// read; unlike SetDoc(null), ClearAll is not called on the old document.
					this.m_Doc = null;
				}
			}
		}

		public bool IsPdf {get {return exnLib.exnLibExt.FileIsPDF(this.File);}}
		public bool IsDwf {get {return exnLib.exnLibExt.FileIsDWF(this.File);}}
		public bool IsImage {get {return exnLib.exnLibExt.FileIsImage(this.File);}}
		public bool IsVector {get {return exnLib.exnLibExt.FileIsVector(this.File);}}

		public DrawingProperties DrawingProps {get; set;}
		public bool IsAnalysing {get; set;}
		private vdDocument m_Doc = null;
		public vdDocument Doc {get {return this.m_Doc;}}
		public string Message {get; set;}
		public System.Collections.Generic.List<string> PdfToVectorMessages {get; set;}

		public exnLib.DrawingType DrngType
		{
			get 
			{	
				// PDF is tested first: a PDF with ConvertToVector set gives PDFTOVECTOR, a file
				// that is neither PDF, DWF nor vector gives IMAGE.
				exnLib.DrawingType _type = exnLib.DrawingType.DWG;
				if (this.IsPdf)
					_type = this.ConvertToVector ? exnLib.DrawingType.PDFTOVECTOR : exnLib.DrawingType.PDF;
				else if (this.IsDwf)
					_type = exnLib.DrawingType.DWF;
				else 
					_type = this.IsVector ? exnLib.DrawingType.DWG : exnLib.DrawingType.IMAGE;
				return _type;
			}
		}

		public bool StoreAsVector
		{
			// True for DWG, PDFTOVECTOR and DWF; false only for plain PDF pages and images.
			get {return (this.DrngType == exnLib.DrawingType.DWG || this.DrngType == exnLib.DrawingType.PDFTOVECTOR || this.DrngType == exnLib.DrawingType.DWF);}
		}
		#endregion		

		#region "public methods"
		
		public vdDocument Drawing
		{
			get 
			{
				// Loads without forcing; if loading leaves no document, every later read tries
				// again, and load exceptions reach the caller.
				if (this.m_Doc == null)
					LoadDrawing(false);
				return this.m_Doc;
			}
		}

		public void SetDoc(vdDocument doc)
		{
			// Passing null clears the old document's contents before dropping it; a non-null
			// document replaces the old one without clearing it.
			if (doc == null)
			{
				if (this.m_Doc != null)
					this.m_Doc.ClearAll();
				this.m_Doc = null;
			}
			else 
				this.m_Doc = doc;
		}

		public void LoadDrawing(bool forceLoad)
		{

			System.Windows.Forms.Cursor origCursor = System.Windows.Forms.Cursor.Current;
			try 
			{
				
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				try
				{
					this.Message="";
					PdfToVector.BuildResult br = PdfToVector.BuildResult.OK;
					this.PdfToVectorMessages.Clear();
					// The stored parameters are reloaded on every load, then this drawing's Dpi
					// overrides the stored one.
					this.ImportParams.CloneGlobal();
					this.ImportParams.Dpi = this.Dpi;
					if (this.IsPdf)
						br = this.m_PdfDrawings.PdfLoadPage(this, forceLoad);
					else if (this.IsDwf)
						this.m_DwfDrawings.LoadLayout(this);
					else 
						this.m_Doc = exnLib.exnLibExt.LoadDocument(null, this.File, 0, 200);

					// If no document came back, the only message set is the size-limit one, and
					// only when the PDF build reported MaxEntitiesExceeded; otherwise Message
					// stays empty.
					if (m_Doc != null)
					{
						// Emptiness is judged on the layout that is active after loading, before
						// it is switched to Model; an empty one is discarded and reported as
						// "NoElementsInDrawing".
						if (m_Doc.ActiveLayOut.Entities.Count > 0) 
						{
							// Vector files other than DWF get a black background; DWF, PDF and
							// image documents get white.
							m_Doc.Palette.Background = (this.IsVector && !this.IsDwf ? System.Drawing.Color.Black : System.Drawing.Color.White);
							m_Doc.ActiveLayOut= m_Doc.Model;
							this.Message = "OK";
						} 
						else 
						{
							this.m_Doc = null;
							this.Message = ILStandardLIB.ilStandardLIB.RsrcMngr.rsrcGetMessage("NoElementsInDrawing");
						}
					}
					else if (br == PdfToVector.BuildResult.MaxEntitiesExceeded)
						this.Message=ILStandardLIB.ilStandardLIB.RsrcMngr.rsrcGetMessage ("MaxSizeExceeded");
				}
				catch (Exception e)
				{
					// The caller still gets the exception, but Message keeps its text and no
					// half-loaded document is kept.
					this.Message = e.Message;
					this.m_Doc = null;
					throw;
				}

				
			}
			finally
			{
				// Restores the cursor on success and when the exception is rethrown.
				System.Windows.Forms.Cursor.Current = origCursor;
			}
		}
		#endregion

	}
}
