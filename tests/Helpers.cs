using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms and SoftConfig's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PlayInternetAudiobook.Tests
{
    // The site stand-in of stubs/, hosted in the test run, and the program pointed at it.
    static class Site
    {
        static global::SiteServer.SiteServer server;

        public static void Start(int index)
        {
            if (server == null)
            {
                server = new global::SiteServer.SiteServer(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "books.txt"));
                server.Start();
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", server.Port);
            }
            SoftConfig.index = index;
        }
    }

    // Reaches a form's controls and handlers as the designer wires them.
    static class Ui
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, Private).GetValue(form);
        }

        public static void Call(object form, string handler, EventArgs e = null)
        {
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { form, e ?? EventArgs.Empty });
        }

        public static string[] Texts(ListBox list)
        {
            return list.Items.Cast<object>().Select(list.GetItemText).ToArray();
        }

        // Runs the message loop until done holds.
        public static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed.TotalSeconds < 30, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
