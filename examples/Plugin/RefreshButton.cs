/*
 * Exports a button as a Control part; a click calls whatever action is imported under the
 * RefreshExtensions contract.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace Plugin {
    [Export(typeof(Control))]
    public class RefreshButton : Button {
        [Import("RefreshExtensions")]
        public Action RefreshExtensions { get; set; }

        public RefreshButton() {
            Text = "Refresh extensions";
            Click += (sender, e) => RefreshExtensions();
        }
    }
}
