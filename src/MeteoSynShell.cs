using System.IO;
using System.Windows.Forms;
using QuareTix.MeteoSyn.Api;

namespace QuareTix.MeteoSyn {
    /// <summary>
    /// Main window: lists the weather files in the shared folder.
    /// </summary>
    public class MeteoSynShell : Form {
        public MeteoSynShell(MeteoSynConfig config) {
            Text = "MeteoSyn";
            var files = new ListBox { Dock = DockStyle.Fill };
            files.Items.AddRange(Directory.GetFiles(config.DataDir, "*.wbv"));
            Controls.Add(files);
        }
    }
}
