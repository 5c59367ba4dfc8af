using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using bririzoLib;
using bririzoMediatorLib;
using HostServices;
using ILVSLib;
using miraRix;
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
