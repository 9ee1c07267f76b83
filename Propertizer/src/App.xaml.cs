using System.ComponentModel.Composition.Hosting;
using System.Windows;
using Propertizer.Applications.Controllers;

namespace Propertizer
{
    /// <summary>
    /// Program start: composes the ApplicationController from this assembly's parts and runs it.
    /// A file named on the command line is opened once the main window is up.
    /// </summary>
    public partial class App : Application
    {
        private CompositionContainer container;

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            if (e.Args.Length > 0)
                Properties["StartupFileLocation"] = e.Args[0];

            container = new CompositionContainer(new AssemblyCatalog(typeof(App).Assembly));
            var controller = container.GetExportedValue<ApplicationController>();
            controller.Initialize();
            controller.Run();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            container?.Dispose();
            base.OnExit(e);
        }
    }
}
