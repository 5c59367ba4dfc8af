using System;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace ILStandardLIB
{
    /// <summary>General helpers: resources, application folders, token and enum conversions.</summary>
    public class ilStandardLIB : ILStandardLIB.ilStandardLIBBase
    {
        /// <summary>The program's resource manager (same instance as ilStandardLIB.ilStandardLIB.RsrcMngr).</summary>
        public static ResourceManagerEx RsrcMngr => global::ILStandardLIB.ilStandardLIBBase.ilStandardLIB.RsrcMngr;

        /// <summary>Returns the text of s before the first token and removes it and the token from s.</summary>
        public static string StrUpToToken(ref string s, string token)
        {
            string text = s ?? "";
            int pos = string.IsNullOrEmpty(token) ? -1 : text.IndexOf(token, StringComparison.Ordinal);
            if (pos < 0)
            {
                s = "";
                return text;
            }
            s = text.Substring(pos + token.Length);
            return text.Substring(0, pos);
        }

        /// <summary>The program's folder under the user's application data folder (created).</summary>
        public static string AppDataFolder
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ApplicationName);
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>The program's name.</summary>
        public static string ApplicationName => "Drawings";

        /// <summary>Folder of the program's assembly.</summary>
        public static string ExecutingAssemblyFolder => Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        /// <summary>Converts a stored value (number or name) to the enum T.</summary>
        public static T ObjectToEnum<T>(object value) where T : struct
        {
            string text = value as string;
            long number;
            if (text != null && !long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                return (T)Enum.Parse(typeof(T), text, true);
            return (T)Enum.ToObject(typeof(T), Convert.ToInt64(value, CultureInfo.InvariantCulture));
        }
    }
}
