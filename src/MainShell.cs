/*
 * A composable form that docks each imported Control at its top.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace Shell {
    [Export]
    public class MainShell : Form {
        /// <summary>
        /// AllowRecomposition lets MEF call this setter again when the catalogs gain exports.
        /// </summary>
        [ImportMany(AllowRecomposition = true)]
        public IEnumerable<Control> Plugins {
            set {
                foreach (Control control in value) {
                    control.Dock = DockStyle.Top;
                    Controls.Add(control);
                }
            }
        }
    }
}
