using System.Windows.Forms;

namespace DataScraper
{
    /// <summary>
    /// Gives the next message box its button captions, one per button in order ([OK], [Yes, No],
    /// [OK, Cancel]). The captions are applied once the box is shown: a timer on the UI thread
    /// finds the box among the open forms and sets its buttons' text.
    /// </summary>
    public static class WindowTitlePatcher
    {
        private static string[] captions;
        private static Timer timer;

        public static void PatchMsgBox(string[] buttonCaptions)
        {
            captions = buttonCaptions;
            if (timer == null)
            {
                timer = new Timer();
                timer.Interval = 10;
                timer.Tick += delegate { Apply(); };
            }
            timer.Start();
        }

        private static void Apply()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (!form.GetType().Name.Contains("MessageBox")) continue;
                timer.Stop();
                int n = 0;
                foreach (Control control in form.Controls)
                    if (control is Button && n < captions.Length)
                        control.Text = captions[n++];
                return;
            }
        }
    }
}
