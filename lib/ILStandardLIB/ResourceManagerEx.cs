using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ILStandardLIB
{
    /// <summary>
    /// Reads the program's text resources from the embedded "Resources.txt" (key=text lines) and
    /// supplies placeholder images by key.
    /// </summary>
    public class ResourceManagerEx
    {
        private Dictionary<string, string> m_Texts;

        /// <summary>Text of a string resource; the key itself when the key is unknown.</summary>
        public string GetStrRsrc(string key)
        {
            if (m_Texts == null)
                m_Texts = LoadTexts();
            string text;
            return key != null && m_Texts.TryGetValue(key, out text) ? text : key;
        }

        /// <summary>Text of a message resource; the key itself when the key is unknown.</summary>
        public string rsrcGetMessage(string key)
        {
            return GetStrRsrc(key);
        }

        /// <summary>
        /// Adds a blank 16x16 image for each ';'-separated key missing from the list (a new list
        /// when target is null) and returns the list.
        /// </summary>
        public ImageList LoadImages(ImageList target, string keys)
        {
            ImageList list = target ?? new ImageList();
            foreach (string item in (keys ?? "").Split(';'))
            {
                string key = item.Trim();
                if (key != "" && !list.Images.ContainsKey(key))
                    list.Images.Add(key, new Bitmap(list.ImageSize.Width, list.ImageSize.Height));
            }
            return list;
        }

        private static Dictionary<string, string> LoadTexts()
        {
            var texts = new Dictionary<string, string>(StringComparer.Ordinal);
            using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("Resources.txt"))
            {
                if (s == null)
                    return texts;
                using (var reader = new StreamReader(s))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        int eq = line.IndexOf('=');
                        if (eq <= 0 || line.StartsWith("#"))
                            continue;
                        texts[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Replace("\\n", Environment.NewLine);
                    }
                }
            }
            return texts;
        }
    }
}
