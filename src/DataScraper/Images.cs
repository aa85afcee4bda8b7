using System.Drawing;

namespace DataScraper
{
    /// <summary>
    /// The program's pictures (the language items, the wait label, the auto-scroll item). The art
    /// is missing, so each is a blank placeholder: no image, which every caller accepts.
    /// </summary>
    internal static class Images
    {
        internal static Image LanguageOption1() { return null; }
        internal static Image LanguageOption2() { return null; }
        internal static Image LanguageOption3() { return null; }
        internal static Image LanguageOption4() { return null; }
        internal static Image LanguageOption5() { return null; }
        internal static Image LanguageOption6() { return null; }
        internal static Image WaitImage() { return null; }
        internal static Image AutoScroll() { return null; }
    }
}
