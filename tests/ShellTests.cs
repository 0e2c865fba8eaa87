/*
 * Checks that the shell shows plugin controls at start-up and picks up a plugin assembly copied in
 * after composition.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Plugin;
using Shell;
using Xunit;

public class ShellTests {
    [Fact]
    public void StartShowsPlugins() {
        bool shown = false;
        EventHandler idle = null;
        idle = (sender, e) => {
            // Idle is a static event, so the handler removes itself to run only once.
            Application.Idle -= idle;
            var shell = Application.OpenForms.OfType<MainShell>().Single();
            shown = shell.Controls.OfType<RefreshButton>().Any();
            shell.Close();
        };
        Application.Idle += idle;
        // Runs the shell assembly's entry point; the Idle handler records the result and closes
        // the form so this call returns.
        typeof(MainShell).Assembly.EntryPoint.Invoke(null, null);
        Assert.True(shown);
    }

    [Fact]
    public void RefreshAddsNewPlugins() {
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        // The folder is new and empty, so the shell starts with no controls.
        var directoryCatalog = new DirectoryCatalog(folder);
        var container = new CompositionContainer(new AggregateCatalog(directoryCatalog, new AssemblyCatalog(typeof(MainShell).Assembly)));
        container.ComposeParts(new RefreshCatalog(directoryCatalog));
        var shell = container.GetExportedValue<MainShell>();
        Assert.Empty(shell.Controls);
        File.Copy(typeof(RefreshButton).Assembly.Location, Path.Combine(folder, "Plugin.dll"));
        container.GetExportedValue<Action>("RefreshExtensions")();
        Assert.Single(shell.Controls.OfType<RefreshButton>());
    }
}
