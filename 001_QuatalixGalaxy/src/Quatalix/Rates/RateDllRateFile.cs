using System;
using System.Runtime.InteropServices;

namespace Quatalix.Rates
{
    /// <summary>
    /// A price file as RateDll.DownloadRateFiles receives it. It is a struct, so adding one to a
    /// list copies it, and the callers can fill and add the same variable once per discount file.
    /// The strings go to the engine as ANSI char pointers, the dates as MM/dd/yyyy text.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RateDllRateFile
    {
        public string Desc;
        public string URL;
        public string Hash;
        public string FileName;
        public string LocalFile;
        public string StartDate;
        public string EndDate;
        public bool bRateShop;
    }
}
