using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using ILStandardLIB;
using ObjectSerialization;

namespace ILVSLib
{
    /// <summary>General helpers of the program: tokens, messages, conversions, layouts, settings and files.</summary>
    public static class ilLIB
    {
        /// <summary>Value of "token=value" in a ';'-separated list; "" when absent.</summary>
        public static string ReadToken(string token, string text)
        {
            return ReadToken(token, text, ";");
        }

        /// <summary>Value of "token=value" in a list split by separator; "" when absent.</summary>
        public static string ReadToken(string token, string text, string separator)
        {
            foreach (string item in (text ?? "").Split(new[] { separator }, StringSplitOptions.None))
            {
                int eq = item.IndexOf('=');
                if (eq > 0 && string.Equals(item.Substring(0, eq).Trim(), token, StringComparison.OrdinalIgnoreCase))
                    return item.Substring(eq + 1);
            }
            return "";
        }

        /// <summary>True when "token=..." appears in a list split by separator.</summary>
        public static bool TokenExists(string token, string text, string separator)
        {
            return (text ?? "").Split(new[] { separator }, StringSplitOptions.None).Any(item =>
                item.IndexOf('=') > 0 && string.Equals(item.Substring(0, item.IndexOf('=')).Trim(), token, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Throws a user-message exception with the text of the resource key.</summary>
        public static void MessageExceptionRsrc(string rsrcKey)
        {
            MessageException(ilStandardLIB.RsrcMngr.GetStrRsrc(rsrcKey));
        }

        /// <summary>Throws a user-message exception with msg.</summary>
        public static void MessageException(string msg)
        {
            throw new ApplicationException(msg);
        }

        /// <summary>Shows the text of the resource key as a warning.</summary>
        public static void MsgBoxRsrc(string rsrcKey)
        {
            MsgBoxRsrc(rsrcKey, true);
        }

        /// <summary>Shows the text of the resource key, as a warning when b, otherwise as information.</summary>
        public static void MsgBoxRsrc(string rsrcKey, bool b)
        {
            XtraMessageBox.Show(ilStandardLIB.RsrcMngr.GetStrRsrc(rsrcKey), ilStandardLIB.ApplicationName, MessageBoxButtons.OK,
                b ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }

        /// <summary>Throws for a state that should not happen.</summary>
        public static void ThrowExceptionSNH(string msg)
        {
            throw new InvalidOperationException("Should not happen. " + msg);
        }

        /// <summary>Throws for a function not available yet.</summary>
        public static void ThrowExceptionNIY(string msg)
        {
            throw new NotSupportedException("Not implemented yet. " + msg);
        }

        /// <summary>Throws an exception with msg.</summary>
        public static void ThrowException(string msg)
        {
            throw new Exception(msg);
        }

        /// <summary>Writes the form's controls and bar items (bm may be null) to a ';'-separated text file.</summary>
        public static void ExportFormControls(string XLSFilename, Form frm, BarManager bm)
        {
            var lines = new List<string> { "Kind;Name;Type;Text;Visible;Enabled" };
            AddControlLines(lines, frm);
            if (bm != null)
                foreach (BarItem item in bm.Items)
                    lines.Add(string.Join(";", "BarItem", item.Name, item.GetType().Name, item.Caption, item.Visibility, item.Enabled));
            File.WriteAllLines(XLSFilename, lines, Encoding.UTF8);
        }

        /// <summary>Restores the form's bounds saved by SaveControlLayout(frm).</summary>
        public static void RestoreControlLayout(Form frm)
        {
            RestoreControlLayout(frm, "");
        }

        /// <summary>Restores the form's bounds saved under key when the form's layout version is unchanged.</summary>
        public static void RestoreControlLayout(Form frm, string key)
        {
            MemoryStream ms = ApplicationGlobalObject?.ReadSetting(LayoutCode(frm, key)) as MemoryStream;
            if (ms == null)
                return;
            string[] v = Encoding.UTF8.GetString(ms.ToArray()).Split(';');
            if (v.Length < 6 || v[5] != ((frm as ilForm)?.FrmLayoutVersion ?? ""))
                return;
            var bounds = new Rectangle(s2i(v[0], 0), s2i(v[1], 0), s2i(v[2], frm.Width), s2i(v[3], frm.Height));
            if (!Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(bounds)))
                return;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Bounds = bounds;
            if (v[4] == FormWindowState.Maximized.ToString())
                frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>Saves the form's bounds and window state.</summary>
        public static void SaveControlLayout(Form frm)
        {
            SaveControlLayout(frm, "");
        }

        /// <summary>Saves the form's bounds and window state under key.</summary>
        public static void SaveControlLayout(Form frm, string key)
        {
            if (ApplicationGlobalObject == null)
                return;
            Rectangle r = frm.WindowState == FormWindowState.Normal ? frm.Bounds : frm.RestoreBounds;
            string text = string.Join(";", r.X, r.Y, r.Width, r.Height, frm.WindowState, (frm as ilForm)?.FrmLayoutVersion ?? "");
            ApplicationGlobalObject.SaveSetting(LayoutCode(frm, key), new MemoryStream(Encoding.UTF8.GetBytes(text)));
        }

        /// <summary>Saves the form's bounds and window state under key (p3 is not used).</summary>
        public static void SaveControlLayout(Form frm, string key, object p3)
        {
            SaveControlLayout(frm, key);
        }

        /// <summary>True when v is zero within 1e-9.</summary>
        public static bool IsZero(double v)
        {
            return Math.Abs(v) < 1e-9;
        }

        /// <summary>Case-insensitive comparison (file names).</summary>
        public static bool IsEqual(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>True when s is not blank and has no character forbidden in Windows file names.</summary>
        public static bool IsValidFileName(string s)
        {
            return !string.IsNullOrWhiteSpace(s) && s.IndexOfAny("<>:\"/\\|?*".ToCharArray()) < 0 && !s.Any(char.IsControl);
        }

        /// <summary>Object to int; def when empty or not a number.</summary>
        public static int o2i(object o, int def)
        {
            if (o == null || o is DBNull)
                return def;
            if (o is IConvertible && !(o is string))
            {
                try
                {
                    return Convert.ToInt32(o, CultureInfo.InvariantCulture);
                }
                catch (Exception e) when (e is InvalidCastException || e is OverflowException || e is FormatException)
                {
                    return def;
                }
            }
            return s2i(o.ToString(), def);
        }

        /// <summary>Object (Guid or text) to Guid; Guid.Empty when empty or not a Guid.</summary>
        public static Guid o2g(object o)
        {
            Guid g;
            if (o is Guid)
                return (Guid)o;
            return o != null && Guid.TryParse(o.ToString(), out g) ? g : Guid.Empty;
        }

        /// <summary>Object to text; "" for null or DBNull.</summary>
        public static string o2s(object o)
        {
            return o == null || o is DBNull ? "" : o.ToString();
        }

        /// <summary>Text to int; def when not an integer.</summary>
        public static int s2i(string s, int def)
        {
            int v;
            return int.TryParse((s ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : def;
        }

        /// <summary>Text (invariant culture) to double; throws when not a number.</summary>
        public static double s2d(string s)
        {
            return double.Parse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
        }

        /// <summary>Number text of the current culture rewritten in the invariant form used by calculations.</summary>
        public static string Num2Calc(string s)
        {
            double v;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out v) || double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                return v.ToString("R", CultureInfo.InvariantCulture);
            return s;
        }

        /// <summary>Names of the units systems; item i stands for units system i + 2.</summary>
        public static List<string> UnitTypes { get; } = new List<string> { "Metric (Decimal)", "US Engineering", "US Architecture" };

        /// <summary>True when the environment variable DRAWINGS_DEVMODE is "1".</summary>
        public static bool DevMode => Environment.GetEnvironmentVariable("DRAWINGS_DEVMODE") == "1";

        /// <summary>XML of the object's public read/write properties not marked [SerializeIgnore].</summary>
        public static MemoryStream SerializeObject(object o)
        {
            var root = new XElement("Object", new XAttribute("Type", o.GetType().FullName));
            foreach (PropertyInfo p in o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0 || p.IsDefined(typeof(SerializeIgnoreAttribute), true))
                    continue;
                object value = p.GetValue(o, null);
                TypeConverter conv = TypeDescriptor.GetConverter(p.PropertyType);
                if (value == null || !conv.CanConvertTo(typeof(string)) || !conv.CanConvertFrom(typeof(string)))
                    continue;
                string text = value is double ? ((double)value).ToString("R", CultureInfo.InvariantCulture) : conv.ConvertToInvariantString(value);
                root.Add(new XElement("Property", new XAttribute("Name", p.Name), text));
            }
            var ms = new MemoryStream();
            root.Save(ms);
            ms.Position = 0;
            return ms;
        }

        /// <summary>The file's bytes in a memory stream.</summary>
        public static MemoryStream StreamFromFile(string path)
        {
            return new MemoryStream(File.ReadAllBytes(path));
        }

        /// <summary>Writes the whole stream to the file.</summary>
        public static void StreamToFile(MemoryStream s, string path)
        {
            File.WriteAllBytes(path, s.ToArray());
        }

        /// <summary>Settings of the program, kept in Settings.xml of the application data folder.</summary>
        public static IApplicationGlobalObject ApplicationGlobalObject { get; set; } = new SettingsFile();

        /// <summary>Flags of the program.</summary>
        public static AppFlagsT AppFlags { get; } = new AppFlagsT { ImportDrawingParamsInFile = true };

        /// <summary>Main window services.</summary>
        public static IMainFrmIntfc MainFrmIntfc { get; set; } = new MainFrm();

        /// <summary>Asks for a file to open; "" when cancelled.</summary>
        public static string GetFileToOpen(string filter)
        {
            using (var dlg = new OpenFileDialog { Filter = filter, CheckFileExists = true })
                return dlg.ShowDialog(Form.ActiveForm) == DialogResult.OK ? dlg.FileName : "";
        }

        /// <summary>Opens the file with the program the system associates with it.</summary>
        public static void OpenFile(string path)
        {
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }

        /// <summary>Shows or hides a tree column, also in the customization list.</summary>
        public static void SetColumnVisibility(TreeListColumn col, bool visible)
        {
            col.Visible = visible;
            if (col.OptionsColumn != null)
                col.OptionsColumn.ShowInCustomizationForm = visible;
        }

        private static void AddControlLines(List<string> lines, Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                lines.Add(string.Join(";", "Control", c.Name, c.GetType().Name, (c.Text ?? "").Replace(';', ',').Replace(Environment.NewLine, " "), c.Visible, c.Enabled));
                AddControlLines(lines, c);
            }
        }

        private static string LayoutCode(Form frm, string key)
        {
            return "Layout." + frm.GetType().FullName + (string.IsNullOrEmpty(key) ? "" : "." + key);
        }

        /// <summary>Settings (code to bytes) stored in an XML file.</summary>
        private class SettingsFile : IApplicationGlobalObject
        {
            private string FileName => Path.Combine(ilStandardLIB.AppDataFolder, "Settings.xml");

            public object ReadSetting(string code)
            {
                XElement item = Load().Elements("Setting").FirstOrDefault(e => (string)e.Attribute("Code") == code);
                return item == null ? null : new MemoryStream(Convert.FromBase64String(item.Value));
            }

            public void SaveSetting(string code, MemoryStream value)
            {
                XElement root = Load();
                root.Elements("Setting").Where(e => (string)e.Attribute("Code") == code).Remove();
                root.Add(new XElement("Setting", new XAttribute("Code", code), Convert.ToBase64String(value.ToArray())));
                root.Save(FileName);
            }

            private XElement Load()
            {
                return File.Exists(FileName) ? XElement.Load(FileName) : new XElement("Settings");
            }
        }

        /// <summary>Main window services available without a main window.</summary>
        private class MainFrm : IMainFrmIntfc
        {
            public AppearanceT DefAppearance { get; } = new AppearanceT { BackColor = SystemColors.Window };
        }
    }
}
