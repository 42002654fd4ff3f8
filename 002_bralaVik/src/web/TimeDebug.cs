namespace bralaVik.web
{
    /// <summary>
    /// A timed step of a run: what it was, how long it took and the time so far (seconds).
    /// </summary>
    public class TimeDebug
    {
        public string Description { get; set; }
        public double Time { get; set; }
        public double Total { get; set; }
    }
}
