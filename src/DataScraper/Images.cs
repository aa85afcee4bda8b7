using System.Drawing;

namespace DataScraper
{
    /// <summary>
    /// The program's pictures (the language items, the wait label, the auto-scroll item). The art
    /// is missing, so each is a blank placeholder: no image, which every caller accepts.
    /// </summary>
    internal static class Images
    {
        internal static Image d() { return null; }
        internal static Image i() { return null; }
        internal static Image E() { return null; }
        internal static Image e() { return null; }
        internal static Image h() { return null; }
        internal static Image F() { return null; }
        internal static Image f() { return null; }
        internal static Image aaq() { return null; }
    }
}
