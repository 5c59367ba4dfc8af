using System;
using System.Collections.Generic;
using UglyToad.PdfPig.Logging;
using Pig = UglyToad.PdfPig;

namespace PdfToVector
{
    /// <summary>A PDF file read with PdfPig into pages of paths and letters.</summary>
    public class PdfDocument
    {
        /// <summary>
        /// Reads the file: one <see cref="PdfPage"/> per page (0-based), the content of page pageNo (1-based) read
        /// now, the others when first used. Returns "" on success, otherwise the error message.
        /// </summary>
        public string ReadPdfFile(string file, int pageNo)
        {
            PdfPages = new List<PdfPage>();
            Messages = new List<string>();
            string path = bririzoLib.PdfLoad.LocalPath(file);
            Pig.ParsingOptions options = new Pig.ParsingOptions { UseLenientParsing = true, Logger = new MessagesLog(Messages) };
            try
            {
                using (Pig.PdfDocument pdf = Pig.PdfDocument.Open(path, options))
                {
                    for (int i = 1; i <= pdf.NumberOfPages; i++)
                        PdfPages.Add(new PdfPage(path, i, options));
                    if (pageNo < 1 || pageNo > PdfPages.Count)
                        return string.Format("Page {0} is not in {1} ({2} pages).", pageNo, file, PdfPages.Count);
                    PdfPages[pageNo - 1].Read(pdf.GetPage(pageNo));
                }
            }
            catch (Exception e)
            {
                PdfPages.Clear();
                return e.Message;
            }
            return "";
        }

        /// <summary>The pages of the file read last (0-based).</summary>
        public List<PdfPage> PdfPages { get; set; } = new List<PdfPage>();

        /// <summary>Warnings and errors reported while reading the file.</summary>
        public List<string> Messages { get; set; } = new List<string>();

        private class MessagesLog : ILog
        {
            private readonly List<string> m_Messages;

            public MessagesLog(List<string> messages)
            {
                m_Messages = messages;
            }

            public void Debug(string message)
            {
            }

            public void Debug(string message, Exception ex)
            {
            }

            public void Warn(string message)
            {
                m_Messages.Add(message);
            }

            public void Error(string message)
            {
                m_Messages.Add(message);
            }

            public void Error(string message, Exception ex)
            {
                m_Messages.Add(message + ": " + ex.Message);
            }
        }
    }
}
