using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ALRADOR.inPhoto.Slr;
using ALRADOR.inPhoto.Slr.Gui;
using Autofac;
using Mars.inPhoto.Core.UI;
using Xunit;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The program as Program.Main joins it, with its main window shown and the stand-in camera
    /// connecting; the test's thread pumps its messages.
    /// </summary>
    internal sealed class App : IDisposable
    {
        private readonly StringWriter log = new StringWriter();

        public App(String faults = null)
        {
            Environment.SetEnvironmentVariable("SLR_STUB_FAULTS", faults);
            Console.SetOut(TextWriter.Synchronized(log));
            Mars.inPhoto.Core.Properties.Settings.Default.CameraSettingsVisible = false;
            Container = Program.BuildContainer();
            Form = (MainForm) Container.Resolve<Form>();
            Container.Resolve<MainFormPresenter>().Initialize();
            Form.Show();
        }

        public IContainer Container { get; }
        public MainForm Form { get; }
        public ApplicationController Controller => Container.Resolve<ApplicationController>();

        /// <summary>
        /// What the stand-in camera printed.
        /// </summary>
        public String Log => log.ToString();

        public ToolStripMenuItem Item(String text)
        {
            return Form.MainMenu.Items.OfType<ToolStripMenuItem>()
                .SelectMany(menu => menu.DropDownItems.OfType<ToolStripMenuItem>())
                .Single(item => item.Text == text);
        }

        /// <summary>
        /// The open window of type T that the main window owns; null when there is none.
        /// </summary>
        public T Owned<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().SingleOrDefault(form => form.Owner == Form);
        }

        public Boolean PressKey(Control control, Keys keyData)
        {
            var message = new Message();
            return (Boolean) typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new Object[] { message, keyData });
        }

        public void Dispose()
        {
            Form.Close();
            Container.Dispose();
        }

        public static T Find<T>(Control parent, String name) where T : Control
        {
            return (T) parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Pumps messages until the condition holds; fails after ten seconds.
        /// </summary>
        public static void WaitFor(Func<Boolean> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action once a form of type T (that fits which) is open, also inside a modal loop.
        /// </summary>
        public static void OnForm<T>(Action<T> action, Func<T, Boolean> which = null) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
                if (form != null)
                {
                    timer.Dispose();
                    action(form);
                }
            };
            timer.Start();
        }
    }
}
