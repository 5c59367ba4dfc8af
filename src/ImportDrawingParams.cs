/*
 * Holds the settings used when importing drawings and persists them either as a file in the
 * application data folder or as a setting of the application global object, depending on the
 * ImportDrawingParamsInFile flag. Load returns the stored copy or, when nothing is stored, an
 * instance with default values; Save writes to the same place. CloneGlobal overwrites an existing
 * instance with freshly loaded values, which DrawingToOpen does before each load.
 */
using System;
using System.IO;
using System.Reflection;
using ILVSLib;

namespace miraRix
{
	[Serializable]
	public class ImportDrawingParams: exnLib.IImportDrawingParams
	{
		public static ImportDrawingParams Load()
		{
			ImportDrawingParams _Params = null;
			System.IO.MemoryStream stream = null;
			// With the file flag off and no application global object, nothing is read and
			// defaults are returned.
			if (ilLIB.AppFlags.ImportDrawingParamsInFile)
			{
				if (File.Exists(Code))
					stream = ilLIB.StreamFromFile(Code);
			}
			else if (ilLIB.ApplicationGlobalObject != null)
				stream = ilLIB.ApplicationGlobalObject.ReadSetting(Code) as System.IO.MemoryStream;
			if (stream == null)
			{
				_Params = new ImportDrawingParams();
				_Params.SetDefaults();
			}
			else
			{
				// The deserializer is given the executing assembly's name.
				ObjectSerialization.ObjectDeserializer _Deserializer = new ObjectSerialization.ObjectDeserializer(Assembly.GetExecutingAssembly().GetName().Name);
				// Stored data that is not an ImportDrawingParams gives the defaults.
				_Params = _Deserializer.Deserialize(stream) as ImportDrawingParams ?? new ImportDrawingParams();
			}
			return _Params;
		}
		private static string Code
		{
			get {
				// Used as a full file path in file mode, for example AppDataFolder plus
				// "\ImportDrawingParams.xml", and otherwise as a setting key built from
				// ApplicationName plus the same entry.
				string _entry = "\\ImportDrawingParams.xml";
				if (ilLIB.AppFlags.ImportDrawingParamsInFile)
					return ILStandardLIB.ilStandardLIB.AppDataFolder + _entry;
				return ILStandardLIB.ilStandardLIB.ApplicationName + _entry;
			}
		}


		public ImportDrawingParams()
		{
			SetDefaults();
		}

		/// <summary>
		/// These nine values apply whenever no stored settings exist.
		/// </summary>
		private void SetDefaults()
		{
			Pln2PointDist=0.1;
			TextWidthFactor = 0.8;
			TextHeightFactor = 0.8;
			CheckWithPreviousNo = 10;
			MaxEntitiesNo = 300000;
			IgnorePoints = true;
			Dpi = 200;
			ConvertWhiteElements = true;
			PdfToVectorOriginal = false;
		}


		public void Save()
		{
			System.IO.MemoryStream stream = ilLIB.SerializeObject(this);
			// Writes to the same target Load reads from; with the file flag off and no application
			// global object, nothing is saved.
			if (ilLIB.AppFlags.ImportDrawingParamsInFile)
				ilLIB.StreamToFile (stream, Code);
			else if (ilLIB.ApplicationGlobalObject != null)
				ilLIB.ApplicationGlobalObject.SaveSetting(Code,stream);

		}

		/// <summary>
		/// Copies each of the nine settings one by one; a property added to the class must be added
		/// here too or it keeps its old value.
		/// </summary>
		public void CloneGlobal()
		{
			ImportDrawingParams _Params = ImportDrawingParams.Load();
			this.Pln2PointDist = _Params.Pln2PointDist;
			this.TextWidthFactor = _Params.TextWidthFactor;
			this.TextHeightFactor = _Params.TextHeightFactor;
			this.CheckWithPreviousNo = _Params.CheckWithPreviousNo;
			this.MaxEntitiesNo = _Params.MaxEntitiesNo;
			this.IgnorePoints = _Params.IgnorePoints;
			this.Dpi = _Params.Dpi;
			this.ConvertWhiteElements = _Params.ConvertWhiteElements;
			this.PdfToVectorOriginal = _Params.PdfToVectorOriginal;
        }

        [LocalizedDescriptionAttribute(typeof(ImportDrawingParams), "Pln2PointDist")]
		public double Pln2PointDist {get; set;}

		[LocalizedDescriptionAttribute(typeof(ImportDrawingParams), "TextWidthFactor")]
		public double TextWidthFactor {get; set;}

		[LocalizedDescriptionAttribute(typeof(ImportDrawingParams), "TextHeightFactor")]
		public double TextHeightFactor {get; set;}

		[LocalizedDescriptionAttribute(typeof(ImportDrawingParams), "CheckWithPreviousNo")]
		public int CheckWithPreviousNo {get; set;}

		[LocalizedDescriptionAttribute(typeof(ImportDrawingParams), "MaxEntitiesNo")]
		public int MaxEntitiesNo {get; set;}

        [LocalizedDescriptionAttribute(typeof(ImportDrawingParams), "IgnorePoints")]
		public bool IgnorePoints {get; set;}

		[LocalizedDescriptionAttribute(typeof(ImportDrawingParams), "Dpi")]
		public int Dpi {get; set;}
		
		[LocalizedDescriptionAttribute(typeof(ImportDrawingParams), "ConvertWhiteElements")]
		public bool ConvertWhiteElements {get; set;}

        [LocalizedDescriptionAttribute(typeof(ImportDrawingParams), "PdfToVectorOriginal")]
        public bool PdfToVectorOriginal { get; set; }
    }
}
