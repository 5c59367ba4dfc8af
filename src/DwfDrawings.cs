/*
 * Caches loaded DWF drawings by file path. Load reads a file while the wait form is shown and
 * stores the result; LoadLayout later finds the cached drawing for a DrawingToOpen's File and
 * hands it the chosen layout's document through SetDoc. A file that was not loaded through Load
 * first gives false from LoadLayout and leaves the DrawingToOpen unchanged.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ILVSLib;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace miraRix
{
	public class DwfDrawings
	{
		/// <summary>
		/// Keys are the exact path strings, compared case-sensitively by the default comparer.
		/// </summary>
		Dictionary<string, DwfDrawing> m_DwfFiles = new Dictionary<string, DwfDrawing>();


		public DwfDrawings()
		{
		}

		public DwfDrawing Load(string dwfFile)
		{
			object data = dwfFile;
			ilWaitFrm.ShowProgress(cbLoadDwf, ref data, null);
			// Null when the callback did not leave a DwfDrawing in data.
			return data as DwfDrawing;
		}

		/// <summary>
		/// Runs under the wait form, and data carries the path in and the DwfDrawing out. Loading
		/// the same path again reads the file again and replaces its cache entry.
		/// </summary>
		private int cbLoadDwf(ilWaitFrm sender, ref object data)
		{
			sender.Msg=ILStandardLIB.ilStandardLIB.RsrcMngr.rsrcGetMessage ("LoadingDwf");  
			string dwfFile = data.ToString();
			data = null;
			vdDocument doc = exnLib.exnLibExt.LoadDocument(null, dwfFile, 0, 200);
			DwfDrawing dwfDrawing = new DwfDrawing(dwfFile, doc);
			if (dwfDrawing.Layouts.Count == 0)
				ilLIB.MessageExceptionRsrc("NoLayoutsInDoc");
			this.m_DwfFiles[dwfFile] = dwfDrawing;
			data = dwfDrawing;
			return 1;
		}

		public bool LoadLayout(DrawingToOpen drngInfo)
		{
			DwfDrawing dwfDrawing;
			// Lookup uses the same path string that Load was given.
			if (this.m_DwfFiles.TryGetValue(drngInfo.File, out dwfDrawing))
			{
				System.Windows.Forms.Cursor origCursor = System.Windows.Forms.Cursor.Current;
				try 
				{
					
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
					VectorDraw.Professional.vdObjects.vdDocument newDoc = dwfDrawing.GetLayoutDoc(drngInfo.LayoutName);
					if (newDoc != null)
					{
						// SetDoc replaces the previous document without clearing it.
						drngInfo.SetDoc(newDoc);		
						return true;
					}
				}
				finally
				{		
					// Runs on both returns, so the cursor is restored whether or not a layout
					// document was produced.
					System.Windows.Forms.Cursor.Current = origCursor;
				}
			}
			return false;
		}

		
	}
}
