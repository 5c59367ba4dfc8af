/*
 * Holds one PDF page's paths and letters and loads them lazily. The first read of Paths or Letters
 * opens the file with the stored parsing options, copies that page's paths and letters into lists,
 * and closes the file. Later reads reuse those lists. Read can also fill the lists from a page
 * that is already open, and Load then never opens the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Graphics;
using Pig = UglyToad.PdfPig;

namespace PdfToVector
{
    /// <summary>
    /// One page of a PDF file read by <see cref="PdfDocument.ReadPdfFile"/>: its paths and letters, read from the
    /// file when first needed.
    /// </summary>
    public class PdfPage
    {
        private readonly string m_File;
        private readonly Pig.ParsingOptions m_Options;
        private List<PdfPath> m_Paths;
        private List<Letter> m_Letters;

        /// <summary>
        /// Number goes to GetPage, and PdfPig numbers pages from 1.
        /// </summary>
        internal PdfPage(string file, int number, Pig.ParsingOptions options)
        {
            m_File = file;
            Number = number;
            m_Options = options;
        }

        internal int Number { get; private set; }

        internal List<PdfPath> Paths
        {
            get
            {
                Load();
                return m_Paths;
            }
        }

        internal List<Letter> Letters
        {
            get
            {
                Load();
                return m_Letters;
            }
        }

        internal void Read(Page page)
        {
            m_Paths = page.Paths.ToList();
            m_Letters = page.Letters.ToList();
        }

        private void Load()
        {
            // Only m_Paths is tested, because Read always sets both lists together.
            if (m_Paths != null)
                return;
            using (Pig.PdfDocument pdf = Pig.PdfDocument.Open(m_File, m_Options))
                Read(pdf.GetPage(Number));
        }
    }
}
