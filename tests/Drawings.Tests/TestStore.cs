using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using bririzoLib;
using bririzoMediatorLib;
using HostServices;
using ILVSLib;
using miraRix;
using VectorDraw.Professional.vdObjects;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Drawings.Tests
{
    /// <summary>
    /// A project on a new store file, opened the way the program's start opens it.
    /// </summary>
    class TestStore
    {
        public readonly string File = Path.Combine(Path.GetTempPath(), "drawings-test-" + Guid.NewGuid() + ".xml");

        public ProjectDomain Open(string user = null)
        {
            var services = new Services(File);
            if (user != null)
                services.UserName = user;
            var mediator = new MediatorBase();
            var proj = new ProjectDomain(services, mediator);
            new DrawingsIntfc(mediator, proj);
            return proj;
        }

        /// <summary>A drawing of the project opened from the file, with one sheet; returns the drawing's id.</summary>
        public static string DrawingWithSheet(ProjectDomain proj, string file, out Guid sheet)
        {
            var doc = new vdDocument();
            doc.Open(file);
            string drawing = proj.ProjectDrawingsManagement.AddDrawing(proj.ProjGID, Path.GetFileNameWithoutExtension(file), file,
                exnLib.DrawingType.DWG, true, 0, doc, null);
            sheet = new Guid(proj.ProjectDrawingsManagement.AddSheet("sheet", drawing, DrawingOperationMode.Drawings));
            return drawing;
        }

        /// <summary>A drawing file: a line on layer Walls and one on layer 0, and the lines given as Line elements.</summary>
        public static string Vdml(string lines = "")
        {
            string file = Path.Combine(Path.GetTempPath(), "drawings-props-" + Guid.NewGuid() + ".vdml");
            System.IO.File.WriteAllText(file, "<vdml Version=\"1\"><Layer Name=\"0\"/><Layer Name=\"Walls\"/><Layout Name=\"Model\">" +
                "<Line Layer=\"Walls\" P1=\"0,0,0\" P2=\"10,0,0\"/><Line P1=\"0,0,0\" P2=\"0,5,0\"/>" + lines + "</Layout></vdml>");
            return file;
        }

        /// <summary>
        /// Runs a form's private event handler as its button would.
        /// </summary>
        public static void Click(object form, string handler)
        {
            try
            {
                form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Closes the message boxes and file dialogs an action shows, and counts them.
        /// </summary>
        public static int AnswerDialogs(Action action)
        {
            int count = 0;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Namespace == "System.Windows.Forms")
                    {
                        count++;
                        f.Close();
                        break;
                    }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return count;
        }
    }
}
