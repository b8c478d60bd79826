using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MBUS_Param.Logik;
using Xunit;

// The program keeps its state in static fields and the working directory, and the forms need
// the test thread to pump their messages: the tests run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MBUS_Param.Tests
{
    /// <summary>
    /// Each test runs in a fresh working directory with its own param.dav (port, baud rate index
    /// 3, English, interval 30 s, readout folder = the directory) and the texts loaded, as
    /// Program.Main does.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected readonly string dir;
        protected readonly string port;
        protected StandIn standIn;

        /// <summary>
        /// Under dotnet test the process is Mono running the SDK's testhost, so
        /// Application.StartupPath is the testhost's folder: the program's Language/, Config/ and
        /// Help/ are copied there from beside MBUS_Param.exe, where the program has them.
        /// </summary>
        static TestBase()
        {
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string sub in new[] { "Language", "Config", "Help" })
            {
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, sub));
                foreach (string file in Directory.GetFiles(Path.Combine(exeDir, sub)))
                {
                    File.Copy(file, Path.Combine(Application.StartupPath, sub, Path.GetFileName(file)), true);
                }
            }
        }

        protected TestBase()
        {
            dir = Path.Combine(Path.GetTempPath(), "mbus-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            port = Path.Combine(dir, "ttyUSB0");
            File.WriteAllLines("param.dav", new[] { port, "3", "1", "0", "3", dir });
            Language.load();
        }

        /// <summary>
        /// Starts the meter stand-in on this test's port with the given meters
        /// (PRIM:SECONDARY:MAN:VERSION:MEDIUM).
        /// </summary>
        protected void startMeters(params string[] meters)
        {
            standIn = new StandIn(port, meters);
        }

        public virtual void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Close();
                f.Dispose();
            }
            if (standIn != null)
            {
                standIn.Dispose();
            }
            Directory.SetCurrentDirectory(Path.GetTempPath());
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// Pumps the forms' messages until the condition holds; worker threads reach the forms
        /// through Invoke, which needs this.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The checkout's root, found upward from the test assembly.
        /// </summary>
        public static string Root
        {
            get
            {
                string d = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(d, "stubs")))
                {
                    d = Path.GetDirectoryName(d.TrimEnd(Path.DirectorySeparatorChar));
                }
                return d;
            }
        }
    }

    /// <summary>
    /// The meter stand-in (stubs/MeterStandIn) in its own process; Output holds the lines it
    /// printed.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        public StandIn(string port, string[] meters)
        {
            string dll = Path.Combine(TestBase.Root, "stubs", "MeterStandIn", "bin", "Release", "net10.0", "MeterStandIn.dll");
            ProcessStartInfo psi = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + port + " " + string.Join(" ", meters));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            process = Process.Start(psi);
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            TestBase.WaitFor(() => Output.Any(l => l.StartsWith("READY")));
        }

        public List<string> Output
        {
            get { lock (lines) return lines.ToList(); }
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
            }
            process.WaitForExit();
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open while the test waits: a file dialog gets the path and
    /// its Save/Open button, a message box its first button (OK, Yes) and its text is kept in
    /// Messages. It works by a
    /// timer on the test thread, which also ticks inside the dialogs' own message loops.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly List<string> messages = new List<string>();
        private readonly HashSet<Form> answered = new HashSet<Form>();

        public Dialogs(string path = null)
        {
            timer.Interval = 100;
            timer.Tick += (s, e) => answer(path);
            timer.Start();
        }

        public List<string> Messages
        {
            get { lock (messages) return messages.ToList(); }
        }

        private void answer(string path)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
            {
                if (!answered.Add(f))
                {
                    continue;
                }
                if (f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                {
                    object dialog = f.GetType().GetField("owner", Private).GetValue(f);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = path;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                }
                else if (f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                {
                    lock (messages) messages.Add((string)f.GetType().GetField("msgbox_text", Private).GetValue(f));
                    Button first = ((Button[])f.GetType().GetField("buttons", Private).GetValue(f))[0];
                    f.BeginInvoke(new MethodInvoker(first.PerformClick));
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
