/*
 * Exposes a rescan of the shell's directory catalog as an Action export named RefreshExtensions.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;

namespace Shell {
    public class RefreshCatalog {
        private DirectoryCatalog directoryCatalog = null;

        public RefreshCatalog(DirectoryCatalog dc) {
            directoryCatalog = dc;
        }

        [Export("RefreshExtensions", typeof(Action))]
        public void RefreshExtensions() {
            // The rescan picks up added or removed assemblies.
            directoryCatalog.Refresh();
        }
    }
}
