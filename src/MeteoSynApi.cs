/*
 * Finds .wbv files in the configured folder whose text contains a marker; if any exist, it calls
 * the callback once and then deletes them all.
 */
using System;
using System.IO;
using System.Linq;

namespace QuareTix.MeteoSyn.Api {
    /// <summary>
    /// Works on the weather files in the shared folder.
    /// </summary>
    public class MeteoSynApi {
        private readonly MeteoSynConfig config;

        public MeteoSynApi(MeteoSynConfig config) {
            this.config = config;
        }

        public void CheckForMn72Bug(Action inform) {
            // Creating the folder first means a fresh setup scans an empty folder instead of
            // throwing.
            Directory.CreateDirectory(config.DataDir);
            var damaged = Directory.GetFiles(config.DataDir, "*.wbv")
                .Where(file => File.ReadAllText(file).Contains("Meteonorm 7.2")).ToList();
            if (damaged.Count > 0) {
                inform();
                damaged.ForEach(File.Delete);
            }
        }
    }
}
