/*
 * Keeps per-drawing display settings (units, scale specification, origin, rotation, background
 * colour, titles) and stores them as a serialized blob in the drawing's DRNGProperties column.
 * Load reads the drawing row, deserializes the blob or builds defaults when it is absent, then
 * copies title, path and in-database flag from plain columns. Save serializes the object back into
 * that row. Scale queries run ScaleX/ScaleY through GetScale and GetGlobalScale, which read tokens
 * from ScaleSpec and look up the static per-unit-system scale tables. Changing Unit or UnitsType
 * clears ScaleSpec, so any code that assigns several of these must set ScaleSpec last.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;

using ObjectSerialization;
using Extensions;

using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdCollections;

using ILStandardLIB;
using ILStandardLIB.License;

using ILVSLib;
using ILVSLib.reporting;
using ILVSLib.vdrawpro;
using ILVSLib.operations;

using bririzoLib;
using bririzoLib.Domain;
using bririzoLib.license;
using bririzoLib.bririzoServices;

namespace miraRix
{

    /// <summary>
    /// Serializable settings object; properties marked SerializeIgnore are runtime or row-backed
    /// values and are not part of the stored blob.
    /// </summary>
    [Serializable]
    public class DrawingProperties : IDrawingProperties
    {
        #region Constructor and supporting functions
        public DrawingProperties()
        {

        }

        /// <summary>
        /// DrawingGID is excluded from serialization, so it has to be supplied here or assigned
        /// after deserialization, as Load does.
        /// </summary>
        public DrawingProperties(string DrawingGID)
        {
            this.DrawingGID = DrawingGID;
        }

        /// <summary>
        /// Starts at 0 and is changed only through the UnitsType setter, which also clears the
        /// scale specification.
        /// </summary>
        private int m_UnitsType = 0;
        private string m_Unit;

        #region Units and scales
        /// <summary>
        /// Lazily built scale tables shared by all instances; each maps a scale label to a ratio of
        /// drawing size to real size.
        /// </summary>
        private static Dictionary<string, double> m_Architectural;
        private static Dictionary<string, double> m_Engineering;
        private static Dictionary<string, double> m_Decimal;

        /// <summary>
        /// Returns the cached table for a unit system, building it on first request: Metric and
        /// UserDefined share the decimal table, Imperial uses the architectural table and
        /// Engineering its own; any other value returns null.
        /// </summary>
        public static Dictionary<string, double> GetUnitTypeScales(int unitType)
        {
            switch (unitType)
            {
                // Decimal ratios are 1 divided by the denominator in the label, for example "1:50"
                // gives 0.02 and "1:750" gives about 0.001333.
                case (int)UnitSystems.Metric:
                case (int)UnitSystems.UserDefined:
                    {
                        if (m_Decimal == null)
                        {
                            m_Decimal = new Dictionary<string, double>();
                            m_Decimal.Add("1:1", 1.0);
                            m_Decimal.Add("1:2", 0.5);
                            m_Decimal.Add("1:5", 0.2);
                            m_Decimal.Add("1:10", 0.1);
                            m_Decimal.Add("1:20", 0.05);
                            m_Decimal.Add("1:25", 0.04);
                            m_Decimal.Add("1:30", 0.033333);
                            m_Decimal.Add("1:50", 0.02);
                            m_Decimal.Add("1:60", 0.016667);
                            m_Decimal.Add("1:75", 0.013333);
                            m_Decimal.Add("1:100", 0.01);
                            m_Decimal.Add("1:125", 0.008);
                            m_Decimal.Add("1:150", 0.006667);
                            m_Decimal.Add("1:200", 0.005);
                            m_Decimal.Add("1:250", 0.004);
                            m_Decimal.Add("1:300", 0.003333);
                            m_Decimal.Add("1:500", 0.002);
                            m_Decimal.Add("1:750", 0.001333);
                            m_Decimal.Add("1:1000", 0.001);
                            m_Decimal.Add("1:1250", 0.0008);
                            m_Decimal.Add("1:2500", 0.0004);
                            m_Decimal.Add("1:5000", 0.0002);
                        }

                        return m_Decimal;
                    }
                case (int)UnitSystems.Imperial:
                    {
                        if (m_Architectural == null)
                        {
                            m_Architectural = new Dictionary<string, double>();
                            m_Architectural.Add("1'=1'-0\"", 1.0);
                            m_Architectural.Add("6\"=1'-0\"", 0.5);
                            m_Architectural.Add("1-1/2\"=1'-0\"", 0.125);
                            m_Architectural.Add("1\"=1'-0\"", 0.08333);
                            m_Architectural.Add("3/4\"=1'-0\"", 0.0625);
                            m_Architectural.Add("1/2\"=1'-0\"", 0.041667);
                            m_Architectural.Add("3/8\"=1'-0\"", 0.03125);
                            m_Architectural.Add("1/4\"=1'-0\"", 0.020833);
                            m_Architectural.Add("3/16\"=1'-0\"", 0.015625);
                            m_Architectural.Add("1/8\"=1'-0\"", 0.010417);
                            m_Architectural.Add("3/32\"=1'-0\"", 0.007813);
                            m_Architectural.Add("1/16\"=1'-0\"", 0.005208);
                            m_Architectural.Add("1/32\"=1'-0\"", 0.002604);
                            m_Architectural.Add("1/64\"=1'-0\"", 0.001302);
                            m_Architectural.Add("1/128\"=1'-0\"", 0.000651);
                        }

                        return m_Architectural;
                    }
                case (int)UnitSystems.Engineering:
                    {
                        if (m_Engineering == null)
                        {
                            m_Engineering = new Dictionary<string, double>();
                            m_Engineering.Add("1\"=1\"", 1.0);
                            m_Engineering.Add("1\"=10'", 0.008333);
                            m_Engineering.Add("1\"=20'", 0.004167);
                            m_Engineering.Add("1\"=30'", 0.002778);
                            m_Engineering.Add("1\"=40'", 0.002083);
                            m_Engineering.Add("1\"=50'", 0.001667);
                            m_Engineering.Add("1\"=60'", 0.001389);
                            m_Engineering.Add("1\"=70'", 0.00119);
                            m_Engineering.Add("1\"=80'", 0.001042);
                            m_Engineering.Add("1\"=90'", 0.000926);
                            m_Engineering.Add("1\"=100'", 0.000833);
                            m_Engineering.Add("1\"=150'", 0.000555);
                            m_Engineering.Add("1\"=200'", 0.000416);
                            m_Engineering.Add("1\"=300'", 0.000277);
                            m_Engineering.Add("1\"=400'", 0.000208);
                            m_Engineering.Add("1\"=500'", 0.000166);
                        }

                        return m_Engineering;
                    }
                default: return null;
            }
        }

        /// <summary>
        /// Builds the list shown for choosing a scale: two localized command entries come first, so
        /// the scale labels begin at index 2.
        /// </summary>
        public static List<string> GetScalesList(int unitType)
        {
            List<string> scales = new List<string>();

            scales.Add(ilStandardLIB.RsrcMngr.GetStrRsrc("SetScaleOnDrawing"));
            scales.Add(ilStandardLIB.RsrcMngr.GetStrRsrc("ResetScale"));

            // Keys come from the same table GetUnitTypeScales caches, so the labels match what
            // GetGlobalScale later looks up.
            Dictionary<string, double> typeScales = GetUnitTypeScales(unitType);

            foreach (var pair in typeScales)
                scales.Add(pair.Key);

            return scales;
        }
        #endregion

        /// <summary>
        /// Loads the drawing record with the "FieldsSpecId=1" field set; yields a row only when
        /// exactly one record comes back, otherwise null.
        /// </summary>
        private static DataRow GetPropsRow(IProjectDomainExt proj, string DrawingGID)
        {
            string specId = "FieldsSpecId=1";
            DataTable dt = proj.Services.ProjectsHostServices.LoadDrawing(new Guid(DrawingGID), specId);

            if (dt.Rows.Count == 1)
                return dt.Rows[0];
            else
                return null;
        }

        /// <summary>
        /// Turns the DRNGProperties bytes back into an object using a deserializer tied to the
        /// running assembly's name; a DBNull column, or a result of another type, gives null.
        /// </summary>
        private static DrawingProperties GetProps(DataRow dr)
        {
            DrawingProperties props = null;

            if (dr["DRNGProperties"] != DBNull.Value)
            {
                byte[] data = (byte[])dr["DRNGProperties"];
                MemoryStream ms = new MemoryStream(data);
                data = null;

                if (ms != null)
                {
                    ObjectDeserializer os = new ObjectDeserializer(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name);
                    props = os.Deserialize(ms) as DrawingProperties;
                }
            }

            return props;
        }

        /// <summary>
        /// Stored settings count as set only when the blob exists and its PropsAreSet is not -1,
        /// the marker SetDefaultValues writes.
        /// </summary>
        public static bool AreSet(IProjectDomainExt proj, string DrawingGID)
        {
            DataRow dr = GetPropsRow(proj, DrawingGID);

            if (dr != null && dr["DRNGProperties"] != DBNull.Value)
            {
                DrawingProperties dp = GetProps(dr);
                return dp.PropsAreSet != -1;
            }
            else
                return false;
        }

        /// <summary>
        /// Writes fresh defaults marked as set (PropsAreSet = 1) while keeping any units already
        /// stored for the drawing.
        /// </summary>
        public static void StoreDefaultValues(IProjectDomainExt proj, DrawingType drngType, string DrawingGID)
        {
            DataRow dr = GetPropsRow(proj, DrawingGID);

            DrawingProperties oldDp = null;
            if (dr != null)
                oldDp = GetProps(dr);

            DrawingProperties dp = new DrawingProperties(DrawingGID);
            dp.SetDefaultValues(proj, drngType);
            dp.PropsAreSet = 1;
            // The old units are assigned after SetDefaultValues so they replace the defaults; both
            // setters clear ScaleSpec, which is already empty at this point.
            if (oldDp != null)
            {
                dp.UnitsType = oldDp.UnitsType;
                dp.Unit = oldDp.Unit;
            }
            dp.Save(proj);
        }

        /// <summary>
        /// Returns settings for a drawing: stored values when the blob exists, otherwise defaults
        /// for the drawing type reported by the host; title, original path and in-database flag
        /// always come from the row columns.
        /// </summary>
        public static DrawingProperties Load(IProjectDomainExt proj, string DrawingGID)
        {
            DrawingProperties DP = null;

            DataRow dr = GetPropsRow(proj, DrawingGID);
            if (dr != null && dr["DRNGProperties"] != DBNull.Value)
            {
                DP = GetProps(dr);
                // DrawingGID is not in the blob, so it is restored from the argument.
                DP.DrawingGID = DrawingGID;
            }
            //this means that the props don't exist (we have a drawing with no extended data, or has just been loaded for the first time
            if (DP == null)
            {
                DP = new DrawingProperties(DrawingGID);
                // No stored blob, or one that deserialized to null: build defaults, choosing the
                // background from the drawing type.
                DP.SetDefaultValues(proj, (DrawingType)proj.Services.ProjectsHostServices.GetDrawingType(new Guid(DrawingGID)));
            }
            else
                DP.SetDefaultValuesAfterLoad();

            // These three properties are SerializeIgnore, so their values live in the row rather
            // than in the blob.
            if (dr != null)
            {
                DP.Title = dr["DRNGTitle"].ToString();
                DP.OriginalPath = dr["DRNGOriginalPath"].ToString();
                // The column is compared as text, so only the value "1" makes DrngInDB true.
                DP.DrngInDB = dr["DrngInDB"].ToString() == "1";
            }

            return DP;
        }
        #endregion

        #region IDrawingProperties Members

        /// <summary>
        /// Runs the edit-properties operation with the given parameter string and returns its
        /// PerformAction result.
        /// </summary>
        public static bool Edit(Guid operationId, IProjectDomainExt proj, string prms)
        {
            Operation op = new EditDrawingPropertiesAction(operationId, proj);
            return op.PerformAction(prms);
        }

        private string m_ScaleSpec = "";
        private vdDocument m_DrawingDoc = null;

        /// <summary>
        /// -1 marks default values that were never confirmed; StoreDefaultValues sets 1.
        /// </summary>
        public int PropsAreSet { get; set; }

        [SerializeIgnore]
        public string DrawingGID { get; set; }

        [SerializeIgnore]
        public vdDocument DrawingDoc
        {
            get
            {
                return m_DrawingDoc;
            }
            set
            {
                m_DrawingDoc = value;
            }
        }

        [SerializeIgnore]
        [LocalizedDescription(typeof(DrawingProperties), "DrngInDB")]
        public bool DrngInDB { get; set; }

        [SerializeIgnore]
        [LocalizedDescription(typeof(DrawingProperties), "Title")]
        public string Title { get; set; }

        [SerializeIgnore]
        [LocalizedDescription(typeof(DrawingProperties), "OriginalPath")]
        public string OriginalPath { get; set; }

        [LocalizedDescription(typeof(DrawingProperties), "XRefsPath")]
        public string XRefsPath { get; set; }

        [LocalizedDescription(typeof(DrawingProperties), "DecimalsNo")]
        public short DecimalsNo { get; set; }

        [LocalizedDescription(typeof(DrawingProperties), "ScaleDecimalsNo")]
        public short ScaleDecimalsNo { get; set; }

        /// <summary>
        /// Assigning a different unit system clears ScaleSpec, because scale labels belong to a
        /// specific unit table; assigning the same value leaves it untouched.
        /// </summary>
        [LocalizedDescription(typeof(DrawingProperties), "UnitsType")]
        public int UnitsType
        {
            get
            {
                return m_UnitsType;
            }
            set
            {
                if (m_UnitsType != value)
                {
                    ///Assign...
                    m_UnitsType = value;
                    ///...and reset ScaleSpec
                    ScaleSpec = "";
                }
            }
        }

        /// <summary>
        /// Display form of Unit: the stored name is normalized to a base unit, then mapped to its
        /// display name.
        /// </summary>
        [SerializeIgnore]
        [LocalizedDescription(typeof(DrawingProperties), "Unit")]
        public string UnitView
        {
            get
            {
                return UnitsLIB.GetDisplayUnit(BririzoAppServices.Lib.BaseToDisplayUnit, UnitsLIB.GetBaseUnit(BririzoAppServices.Lib.UnitAliases, m_Unit));
            }
            set
            {
                // The setter behaves like Unit's: the input is normalized through the unit aliases
                // before comparison, so an alias of the current unit does not clear ScaleSpec.
                value = UnitsLIB.GetBaseUnit(bririzoLib.bririzoServices.BririzoAppServices.Lib.UnitAliases, value);

                if (m_Unit != value)
                {
                    ///Assign...
                    m_Unit = value;
                    ///...and reset ScaleSpec
                    ScaleSpec = "";
                }
            }
        }

        /// <summary>
        /// Holds the base-unit name; a real change clears ScaleSpec, since a scale measured in the
        /// old unit no longer applies.
        /// </summary>
        [LocalizedDescription(typeof(DrawingProperties), "Unit")]
        public string Unit
        {
            get
            {
                return m_Unit;
            }
            set
            {
                value = UnitsLIB.GetBaseUnit(bririzoLib.bririzoServices.BririzoAppServices.Lib.UnitAliases, value);

                if (m_Unit != value)
                {
                    ///Assign...
                    m_Unit = value;
                    ///...and reset ScaleSpec
                    ScaleSpec = "";
                }
            }
        }

        /// <summary>
        /// Read-only text of X and Y with four decimals joined by ";", for example "1.5000;2.0000"
        /// in an en-US culture; Z is left out.
        /// </summary>
        [LocalizedDescription(typeof(DrawingProperties), "Origin")]
        public string Origin
        {
            get
            {
                return this.OriginX.ToString("n4") + ";" + OriginY.ToString("n4");
            }
        }
        [LocalizedDescription(typeof(DrawingProperties), "OriginX")]
        public double OriginX { get; set; }
        [LocalizedDescription(typeof(DrawingProperties), "OriginY")]
        public double OriginY { get; set; }
        [LocalizedDescription(typeof(DrawingProperties), "OriginZ")]
        public double OriginZ { get; set; }

        [LocalizedDescription(typeof(DrawingProperties), "ShowOrigin")]
        public bool ShowOrigin { get; set; }

        ///Rotation angle specified in radians
        [LocalizedDescription(typeof(DrawingProperties), "RotationAngle")]
        public double RotationAngle { get; set; }

        /// <summary>
        /// Returns the stored ScaleSpec; when it is empty, returns the label whose ratio is 1.0 in
        /// the table GetDrawingScale picks (for example "1:1" in the decimal table), or "" if no
        /// label has that ratio.
        /// </summary>
        public string GetScaleSpec(vdDocument doc)
        {
            if (ScaleSpec == "")
            {
                Dictionary<string, double> dScale = GetDrawingScale(doc);

                foreach (var pair in dScale)
                    if ((pair.Value - 1.0).IsZero())
                        return pair.Key;

                return "";
            }
            else
                return ScaleSpec;
        }

        /// <summary>
        /// Scale specification (key) - you may either use the scale specification key (example: 1:1, 1:2 - see descriptor above for possible values) or custom values for scales (i.e. x=2.5)
        /// </summary>
        public string ScaleSpec
        {
            get
            {
                return m_ScaleSpec;
            }
            set
            {
                m_ScaleSpec = value;
            }
        }

        /// <summary>
        /// Scale specification (key) - you may either use the scale specification key (example: 1:1, 1:2 - see descriptor above for possible values) or custom values for scales (i.e. x=2.5)
        /// </summary>
        [LocalizedDescription(typeof(DrawingProperties), "Scales")]
        public string Scales
        {
            get
            {
                string custsScaleSpec;
                // Returns the GLBSCALE token when present; otherwise the first metric label when
                // there is no document, or when the document has no image and no spec; in every
                // other case a localized text saying the scales are set on the drawing.
                if ((custsScaleSpec = ScaleSpec.ReadToken(ScaleSpecItems.GLBSCALE.ToString(), ";")) != "")
                    return custsScaleSpec;
                else
                    if (this.DrawingDoc == null || (this.DrawingDoc.GetImageDrawingEx() == null && ScaleSpec == ""))
                        return GetUnitTypeScales((int)UnitSystems.Metric).ToArray()[0].Key;
                    else
                        return ilStandardLIB.RsrcMngr.GetStrRsrc("ScalesSetOnDrawing");
            }
        }

        /// <summary>
        /// The true argument lets GetScale fall back to the vertical reference when no horizontal
        /// one is stored.
        /// </summary>
        public double ScaleX(vdDocument doc)
        {
            return GetScale(doc, ScaleDir.Horizontal, true);
        }

        public double ScaleY(vdDocument doc)
        {
            return GetScale(doc, ScaleDir.Vertical, true);
        }

        [LocalizedDescription(typeof(DrawingProperties), "ShowScale")]
        public bool ShowScale { get; set; }

        [LocalizedDescription(typeof(DrawingProperties), "BackgroundColor")]
        public Color BackgroundColor { get; set; }

        [SerializeIgnore]
        [LocalizedDescription(typeof(DrawingProperties), "SheetTitle")]
        public string SheetTitle { get; set; }
        #endregion

        /// <summary>
        /// Writes the blob only when the drawing record loads as exactly one row; Title is also
        /// written to its own column because the blob leaves it out.
        /// </summary>
        public void Save(IProjectDomainExt proj)
        {
            DataTable dt = proj.ProjectDrawingsManagement.LoadDoc(new Guid(DrawingGID), true);

            if (dt.Rows.Count == 1)
            {
                MemoryStream ms = ilLIB.SerializeObject(this);
                Byte[] data = ms.ToArray();
                dt.Rows[0]["DRNGProperties"] = data;
                // A null Title leaves the stored DRNGTitle column as it was.
                if (this.Title != null)
                    dt.Rows[0]["DRNGTitle"] = this.Title;
                data = null;
                proj.ProjectDrawingsManagement.SaveDoc(dt);
            }
        }

        /// <summary>
        /// Loaded values of zero or less for ScaleDecimalsNo become 4, the same value
        /// SetDefaultValues uses.
        /// </summary>
        private void SetDefaultValuesAfterLoad()
        {
            ScaleDecimalsNo = ScaleDecimalsNo <= 0 ? (short)4 : ScaleDecimalsNo;
        }

        /// <summary>
        /// Resets every stored setting and marks the result unconfirmed through PropsAreSet = -1;
        /// Title, SheetTitle and DrawingDoc are not touched.
        /// </summary>
        public void SetDefaultValues(IProjectDomainExt proj, DrawingType drngType)
        {
            PropsAreSet = -1;
            DecimalsNo = 2;
            ScaleDecimalsNo = 4;
            OriginX = 0.0;
            OriginY = 0.0;
            OriginZ = 0.0;
            RotationAngle = 0.0; ///In rads
            ScaleSpec = "";
            ShowOrigin = false;
            ShowScale = false;
            OriginalPath = "";
            // Black is used only when the application flag asks for it and the drawing is a
            // sketch; every other case gets white.
            BackgroundColor = AppSpec.Flags.DrawingBackgroundColorIsBlack && drngType == DrawingType.Sketch ? Color.Black : Color.White;
            DrngInDB = true;
            XRefsPath = "";
            // UnitsType is assigned before Unit because the default linear unit is chosen for that
            // unit system.
            UnitsType = AppSpec.Flags.GetUnitsSystem();
            Unit = UnitsLIB.DefaultLinearUnit(BririzoAppServices.Lib.BaseToDisplayUnit, UnitsType);
        }

        /// <summary>
        /// Compares with another settings object and builds a bit mask of notification flags, one
        /// group per kind of change, so the caller knows which view updates are needed; an empty
        /// mask means Unchanged.
        /// </summary>
        public DrawingNotificationCode GetPropsChanges(IDrawingProperties source)
        {
            DrawingNotificationCode result = DrawingNotificationCode.Unchanged;

            if (this.DecimalsNo != source.DecimalsNo || this.ScaleDecimalsNo != source.ScaleDecimalsNo)
                result |= DrawingNotificationCode.ViewUpdateNoRegen;

            if (this.UnitsType != source.UnitsType || this.UnitView != source.UnitView)
                result |= DrawingNotificationCode.ViewerMsgUpdate;

            if (this.RotationAngle != source.RotationAngle)
                result |= DrawingNotificationCode.RotationParams;

            // A changed ScaleSpec needs both a new scale and a viewer message; a change to
            // ShowScale alone needs only the message.
            if (this.ScaleSpec != source.ScaleSpec || this.ShowScale != source.ShowScale)
            {
                if (this.ScaleSpec != source.ScaleSpec)
                    result |= DrawingNotificationCode.ApplyNewScale;

                result |= DrawingNotificationCode.ViewerMsgUpdate;
            }

            if (this.OriginX != source.OriginX || this.OriginY != source.OriginY || this.OriginZ != source.OriginZ || this.ShowOrigin != source.ShowOrigin)
                result |= DrawingNotificationCode.OriginParams;

            if (this.BackgroundColor != source.BackgroundColor)
                result |= DrawingNotificationCode.BackColor;

            // A blank title on this object is first filled from the source, so it is never
            // reported as a title change.
            if (this.Title.Trim() == "")
                Title = source.Title;

            if (this.SheetTitle.Trim() == "")
                SheetTitle = source.SheetTitle;

            if (this.Title != source.Title || this.SheetTitle != source.SheetTitle)
                result |= DrawingNotificationCode.TitlesChanged;

            return result;
        }

        /// <summary>
        /// Copies every interface property from source onto this object.
        /// </summary>
        public void CopyFrom(IDrawingProperties source)
        {
            this.DecimalsNo = source.DecimalsNo;
            this.ScaleDecimalsNo = source.ScaleDecimalsNo;
            // UnitsType and Unit clear ScaleSpec when they change, so ScaleSpec is copied after
            // them; moving it earlier would lose the copied scale.
            this.UnitsType = source.UnitsType;
            this.Unit = source.Unit;
            this.RotationAngle = source.RotationAngle;
            this.ScaleSpec = source.ScaleSpec;
            this.ShowScale = source.ShowScale;
            this.OriginX = source.OriginX;
            this.OriginY = source.OriginY;
            this.OriginZ = source.OriginZ;
            this.ShowOrigin = source.ShowOrigin;
            this.BackgroundColor = source.BackgroundColor;
            this.Title = source.Title;
            this.SheetTitle = source.SheetTitle;
            this.OriginalPath = source.OriginalPath;
            this.DrngInDB = source.DrngInDB;
            this.DrawingGID = source.DrawingGID;
            this.XRefsPath = source.XRefsPath;
        }

        /// <summary>
        /// Reads the named token from ScaleSpec and converts its text to a number with ilLIB.s2d.
        /// </summary>
        public double ScaleSpecItem(ScaleSpecItems item)
        {
            string value = ScaleSpec.ReadToken(item.ToString(), ";");
            return ilLIB.s2d(value);
        }

        /// <summary>
        /// A document without an image always uses the decimal table; with an image, the table for
        /// this object's UnitsType is used.
        /// </summary>
        public Dictionary<string, double> GetDrawingScale(vdDocument doc)
        {
            if (doc.GetImageDrawingEx() == null)
                return GetUnitTypeScales((int)UnitSystems.Metric);
            else
                return GetUnitTypeScales(this.UnitsType);
        }

        /// <summary>
        /// return true if a global scale could be gotten, false otherwise
        /// </summary>
        public bool GetGlobalScale(vdDocument doc, out double scale)
        {
            // Returns true when the caller should use scale as is, and false only when a non-empty
            // spec lacks a GLBSCALE token, which sends GetScale to the reference-distance
            // calculation.
            scale = 1.0;

            // An empty spec returns true with scale left at 1.0.
            string spec = GetScaleSpec(doc);
            if (spec == "")
            {
                return true;
            }

            String specVal = spec.ReadToken(ScaleSpecItems.GLBSCALE.ToString(), ";");
            if (specVal == "")
                return false;

            Dictionary<string, double> scales = GetDrawingScale(doc);

            ///check global scale
            if (!scales.TryGetValue(specVal, out scale))
            {
                // A value missing from the table but starting with "1:" is read as a custom ratio,
                // for example "1:40" gives 1/40 = 0.025; text that cannot be parsed, or any other
                // form, gives 1.0.
                if (specVal.IndexOf("1:")==0)
                {
                    try
                    {
                        scale = 1.0 /ilLIB.s2d(specVal.Remove(0,2));
                    }
                    catch { 
                        scale = 1.0; 
                    }
                }else
                    scale = 1.0;
                return true;
            }

            // A label found in the table but with no image in the document returns that table
            // ratio unchanged.
            vdImage image = doc.GetImageDrawingEx();
            if (image == null) return true;

            // A horizontal resolution of zero would make the width infinite, so the table ratio is
            // returned instead.
            double res = image.ImageDefinition.Image.Image.HorizontalResolution;
            if (res.IsZero())
                return true;

            // Pixel width divided by dots per inch gives the image width in inches, for example
            // 3000 px at 300 dpi gives 10 in.
            double imageWidth = image.ImageDefinition.Image.Image.Width / res;

            double actualDim = imageWidth * UnitsLIB.UnitToUnitCoef(BririzoAppServices.Lib.UnitAliases, "in", Unit);
              
            // The real width in Unit is divided by the table ratio; with "1:50" (0.02) the 10 in
            // image above gives 50 times its width expressed in Unit.
            scale = actualDim / scale;

            return true;
        }

        /// <summary>
        /// Scale from a measured reference: the stored real distance divided by the distance
        /// between its two stored drawing points, used only when GetGlobalScale returns false.
        /// </summary>
        private double GetScale(vdDocument doc, ScaleDir dir, bool CheckOtherDir)
        {
            double scale = 0;

            if (GetGlobalScale(doc, out scale))
                return scale;

            gPoint p1, p2;
            double itemValue;

            if (dir == ScaleDir.Horizontal)
            {
                // Without a horizontal reference the vertical one is tried; CheckOtherDir is
                // passed as false so the two directions cannot call each other again, and 1.0 is
                // returned when neither exists.
                if (!ScaleSpecItemExists(ScaleSpecItems.HORREFDIST))
                {
                    if (CheckOtherDir)
                        return GetScale(doc, ScaleDir.Vertical, false);

                    return 1.0;
                }

                // Both points use the start Y, so the measured distance is purely horizontal.
                p1 = new gPoint(ScaleSpecItem(ScaleSpecItems.HORREFDISTEDGSTRTX),
                                ScaleSpecItem(ScaleSpecItems.HORREFDISTEDGSTRTY), 0);

                p2 = new gPoint(ScaleSpecItem(ScaleSpecItems.HORREFDISTENDX),
                                ScaleSpecItem(ScaleSpecItems.HORREFDISTEDGSTRTY), 0);

                itemValue = ScaleSpecItem(ScaleSpecItems.HORREFDIST);
            }
            else
            {
                if (!ScaleSpecItemExists(ScaleSpecItems.VERTICALREFERENCE))
                {
                    if (CheckOtherDir)
                        return GetScale(doc, ScaleDir.Horizontal, false);

                    return 1.0;
                }

                // Both points use the start X, so the measured distance is purely vertical.
                p1 = new gPoint(ScaleSpecItem(ScaleSpecItems.VERTREFDISTSTRTX),
                                ScaleSpecItem(ScaleSpecItems.VERTREFDISTSTRTY), 0);

                p2 = new gPoint(ScaleSpecItem(ScaleSpecItems.VERTREFDISTSTRTX),
                                ScaleSpecItem(ScaleSpecItems.VERTREFDISTENDY), 0);

                itemValue = ScaleSpecItem(ScaleSpecItems.VERTICALREFERENCE);
            }

            // Example: a reference of 5 between points 0 and 250 apart gives 5 / 250 = 0.02.
            double calc = (itemValue / Math.Abs(p2.Distance2D(p1)));
            int decimals;
            // ScaleDecimalsNo of 2 is raised to 4 for rounding; every other value is used as it
            // is.
            if (this.ScaleDecimalsNo != 2)
                decimals = this.ScaleDecimalsNo;
            else
                decimals = 4;
            scale = Math.Round(calc, decimals);
            // Coincident points give a zero distance and so an infinite or NaN result, which is
            // replaced with 999.0.
            if (double.IsInfinity(scale) || double.IsNaN(scale))
                scale = 999.0;

            return scale;
        }

        /// <summary>
        /// True when the named token is present in ScaleSpec with a non-empty value.
        /// </summary>
        public bool ScaleSpecItemExists(ScaleSpecItems item)
        {
            return ScaleSpec.ReadToken(item.ToString(), ";") != "";
        }

        /// <summary>
        /// Formats a global-scale token for ScaleSpec, for example code "1:50" gives
        /// "GLBSCALE=1:50".
        /// </summary>
        public string GlobalScale(string code)
        {
            return string.Format("{0}={1}", ScaleSpecItems.GLBSCALE, code);
        }
    }
}
