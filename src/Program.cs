/*
 * Builds the services from a store path, wires a mediator, project domain and drawings interface
 * to them, then runs the main form. Exceptions on the UI thread are shown in a message box rather
 * than ending the program.
 */
using System;
using System.IO;
using System.Windows.Forms;
using HostServices;
using ILVSLib;
using bririzoLib;
using bririzoMediatorLib;

namespace miraRix
{
    /// <summary>
    /// Starts the program: Drawings.exe [store.xml].
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Must run before any form is created, or Windows Forms throws.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message, Application.ProductName);

            // With no argument, drawings.xml in the current directory is used.
            var services = new Services(Path.GetFullPath(args.Length > 0 ? args[0] : "drawings.xml"));
            var mediator = new MediatorBase();
            var proj = new ProjectDomain(services, mediator);
            new DrawingsIntfc(mediator, proj);
            var mainFrm = new MainFrm(proj);
            MainOps.MainFrmOperations = mainFrm;
            Application.Run(mainFrm);
        }
    }
}
