namespace QuareTix.MeteoSyn.Api {
    /// <summary>
    /// Settings of the shared weather storage.
    /// </summary>
    public class MeteoSynConfig {
        public bool Interpolation { get; set; }
        public string DataDir { get; set; }
    }
}
