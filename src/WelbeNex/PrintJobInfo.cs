namespace WelbeNex
{
    /// <summary>
    /// One page of the print queue: the printer, the page's url and its description.
    /// </summary>
    public class PrintJobInfo
    {
        public string printerName { get; set; }
        public string url { get; set; }
        public string dscrp { get; set; }
    }
}
