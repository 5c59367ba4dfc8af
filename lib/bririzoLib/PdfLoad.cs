using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdObjects;

namespace bririzoLib
{
    /// <summary>
    /// PDF pages as raster drawings: pages are rendered to PNG images with pdftoppm (poppler-utils) in a temporary
    /// folder of this process, one subfolder per file version and resolution.
    /// </summary>
    public static class PdfLoad
    {
        private const int m_DefaultDpi = 200;
        private static readonly string m_ImagesPath = Path.Combine(Path.GetTempPath(), "miraRixPdf" + Process.GetCurrentProcess().Id);
        private static readonly Dictionary<string, int> m_Dpi = new Dictionary<string, int>();

        static PdfLoad()
        {
            AppDomain.CurrentDomain.ProcessExit += (s, e) => DeleteImages();
        }

        /// <summary>Renders every page of the file at dpi (unless already done) and returns the page count.</summary>
        public static int PreparePdfPages(string file, int dpi)
        {
            string path = LocalPath(file);
            int pages = PageCount(path);
            string folder = PagesFolder(path, dpi);
            if (Enumerable.Range(1, pages).Any(i => !File.Exists(PageImage(folder, path, i))))
            {
                string tmp = Path.Combine(folder, "render");
                Directory.CreateDirectory(tmp);
                RunPdfToPpm(string.Format("-r {0} -png \"{1}\" \"{2}\"", dpi, path, Path.Combine(tmp, "p")));
                foreach (string f in Directory.GetFiles(tmp, "p-*.png"))
                {
                    string target = PageImage(folder, path, int.Parse(Path.GetFileNameWithoutExtension(f).Substring(2)));
                    File.Delete(target);
                    File.Move(f, target);
                }
                Directory.Delete(tmp, true);
            }
            m_Dpi[Path.GetFullPath(path)] = dpi;
            return pages;
        }

        /// <summary>
        /// A document holding the image of page pageNo (1-based, of pagesNo) at the resolution the file was last
        /// prepared with (200 dpi if never), rendering it if not yet done.
        /// </summary>
        public static vdDocument PdfLoadPage(object p1, string file, int pagesNo, int pageNo)
        {
            if (pageNo < 1 || pageNo > pagesNo)
                throw new ArgumentOutOfRangeException("pageNo", string.Format("Page {0} is not in {1} ({2} pages).", pageNo, file, pagesNo));
            int dpi;
            if (!m_Dpi.TryGetValue(Path.GetFullPath(LocalPath(file)), out dpi))
                dpi = m_DefaultDpi;
            return LoadPage(file, pageNo, dpi);
        }

        /// <summary>A document holding the image of a page (1-based) rendered at dpi; its FileName is the PDF file.</summary>
        internal static vdDocument LoadPage(string file, int pageNo, int dpi)
        {
            string path = LocalPath(file);
            string image = PageImage(PagesFolder(path, dpi), path, pageNo);
            if (!File.Exists(image))
                RunPdfToPpm(string.Format("-r {0} -png -f {1} -l {1} -singlefile \"{2}\" \"{3}\"", dpi, pageNo, path, image.Substring(0, image.Length - 4)));
            vdDocument doc = new vdDocumentComponent().Document;
            if (!doc.Open(image))
                throw new IOException("Cannot open the image of page " + pageNo + " of " + file);
            doc.FileName = file;
            return doc;
        }

        /// <summary>The number of pages of a PDF file.</summary>
        internal static int PageCount(string file)
        {
            using (UglyToad.PdfPig.PdfDocument pdf = UglyToad.PdfPig.PdfDocument.Open(LocalPath(file)))
                return pdf.NumberOfPages;
        }

        /// <summary>Removes the rendered page images.</summary>
        internal static void DeleteImages()
        {
            m_Dpi.Clear();
            if (Directory.Exists(m_ImagesPath))
                Directory.Delete(m_ImagesPath, true);
        }

        /// <summary>A path with the platform's directory separator (the module joins paths with backslashes).</summary>
        internal static string LocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        private static string PagesFolder(string path, int dpi)
        {
            string key = Path.GetFullPath(path) + "|" + File.GetLastWriteTimeUtc(path).Ticks + "|" + new FileInfo(path).Length;
            string folder = Path.Combine(m_ImagesPath, ((uint)key.GetHashCode()).ToString("x8") + "_" + dpi);
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string PageImage(string folder, string path, int pageNo)
        {
            return Path.Combine(folder, Path.GetFileNameWithoutExtension(path) + "-" + pageNo + ".png");
        }

        private static void RunPdfToPpm(string args)
        {
            ProcessStartInfo si = new ProcessStartInfo("pdftoppm", args) { UseShellExecute = false, CreateNoWindow = true, RedirectStandardError = true };
            try
            {
                using (Process p = Process.Start(si))
                {
                    string err = p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    if (p.ExitCode != 0)
                        throw new IOException("pdftoppm failed: " + err.Trim());
                }
            }
            catch (Win32Exception e)
            {
                throw new IOException("PDF pages are rendered with pdftoppm (poppler-utils), which cannot be started: " + e.Message, e);
            }
        }
    }
}
