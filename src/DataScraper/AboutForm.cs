namespace DataScraper
{
    /// <summary>
    /// Help > About: the splash screen's product, version and copyright, shown as a dialog that
    /// its own close button ends.
    /// </summary>
    public class AboutForm : SplashScreen1
    {
        public AboutForm()
        {
            CancelButton.BringToFront();
        }
    }
}
