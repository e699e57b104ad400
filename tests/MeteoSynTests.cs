/*
 * Runs the start-up jobs against a fresh temporary folder: one scan before any file exists, then
 * one matching and one non-matching file are written, then two more scans, and finally the main
 * window lists what remains.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuareTix.MeteoSyn.Api;
using Xunit;

namespace QuareTix.MeteoSyn.Tests {
    /// <summary>
    /// The start-up jobs in Program.Main's order.
    /// </summary>
    public class MeteoSynTests {
        [Fact]
        public void DamagedFilesAreDeletedAfterOneWarningAndTheRestListed() {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var config = new MeteoSynConfig { DataDir = dir };
            var informed = 0;
            var api = new MeteoSynApi(config);
            // This first scan finds nothing and only creates the folder, so the writes below have
            // a place to go.
            api.CheckForMn72Bug(() => informed++);
            var damaged = Path.Combine(dir, "damaged.wbv");
            var good = Path.Combine(dir, "good.wbv");
            File.WriteAllText(damaged, "Meteonorm 7.2");
            File.WriteAllText(good, "Meteonorm 7.1");
            api.CheckForMn72Bug(() => informed++);
            api.CheckForMn72Bug(() => informed++);
            // The second scan deletes the matching file, so the third finds nothing and the count
            // stays at one.
            Assert.Equal(1, informed);
            Assert.False(File.Exists(damaged));
            Assert.True(File.Exists(good));
            var files = (ListBox) new MeteoSynShell(config).Controls[0];
            Assert.Equal(new[] { good }, files.Items.Cast<string>());
        }
    }
}
