/*
 * Starts the program: captures the UI culture and builds an Autofac container from every IService
 * class in this assembly plus the windows. It then resolves the main form presenter and runs it,
 * disposing the container and its single instances when Run returns.
 */
using System;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Autofac;
using Mars.Common;
using Mars.inPhoto.Core;
using Mars.inPhoto.Core.UI;
using Mars.inPhoto.Core.UI.HotKeys;
using Mars.inPhoto.Core.UI.InfoBar;
using Mars.inPhoto.Slr.Gui;

namespace ALRADOR.inPhoto.Slr.Gui
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // Stores the main thread's culture so other threads can adopt it through
            // Languages.AdjustCurrentThreadCulture.
            Languages.UICulture = Thread.CurrentThread.CurrentUICulture;
            using (var container = BuildContainer())
            {
                container.Resolve<MainFormPresenter>().Run();
            }
        }

        internal static IContainer BuildContainer()
        {
            var builder = new ContainerBuilder();
            foreach (var type in typeof(Program).Assembly.GetTypes()
                         .Where(t => t.IsClass && !t.IsAbstract && typeof(IService).IsAssignableFrom(t)))
            {
                // A class without the attribute gets the defaults: not registered as itself,
                // properties autowired.
                var meta = type.GetCustomAttribute<ServiceMetaAttribute>() ?? new ServiceMetaAttribute();
                // Each service is one shared instance under all its interfaces.
                var registration = builder.RegisterType(type).AsImplementedInterfaces().SingleInstance();
                if (meta.RegisterSelf)
                {
                    registration.AsSelf();
                }
                if (meta.PropertiesAutowired)
                {
                    registration.PropertiesAutowired();
                }
            }

            builder.RegisterType<MainForm>().As<IMainForm, IInfoBarControls, Form>().SingleInstance();
            // Observations scheduled on IScheduler run on the main form's thread.
            builder.Register(c => new ControlScheduler(c.Resolve<Form>())).As<IScheduler>().SingleInstance();
            // These windows dispose of themselves when closed, or their user does.
            builder.RegisterType<CameraSettingsForm>().As<ICameraSettingsForm>().ExternallyOwned();
            builder.RegisterType<FatalErrorDialog>().ExternallyOwned();
            // The menu items with hot keys, which a hot key must not clash with.
            builder.Register(c => c.Resolve<HotKeyManager>().MenuItems);
            // The presenter is one shared instance whose public properties are injected after
            // construction.
            builder.RegisterType<MainFormPresenter>().PropertiesAutowired().SingleInstance();
            return builder.Build();
        }
    }
}
