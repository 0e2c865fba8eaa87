/*
 * Starts a Windows Forms shell built with MEF, drawing parts from the assemblies in the
 * application directory and from this executable. A RefreshCatalog instance is composed into the
 * container so that its refresh action becomes an export. The MainShell export is then run as the
 * main form.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Reflection;

namespace Shell {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Compose();
        }

        static void Compose(){
            DirectoryCatalog directoryCatalog = new DirectoryCatalog(".");
            // DirectoryCatalog scans only *.dll files by default, so the executable's own parts
            // need this separate catalog.
            AssemblyCatalog assemblyCatalog = new AssemblyCatalog(Assembly.GetExecutingAssembly());
            AggregateCatalog catalogs = new AggregateCatalog();
            catalogs.Catalogs.Add(directoryCatalog);
            catalogs.Catalogs.Add(assemblyCatalog);
            //create a composition container
            var container = new CompositionContainer(catalogs);

            //create the refresh helper for the directory catalog
            RefreshCatalog refresh = new RefreshCatalog(directoryCatalog);

            //compose our export
            container.ComposeParts(refresh);

            // GetExportedValue throws unless exactly one MainShell export exists.
            Application.Run(container.GetExportedValue<MainShell>());
        }
    }
}
