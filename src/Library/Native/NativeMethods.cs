using System;
using System.Runtime.InteropServices;

namespace Dialogs.Library.Native
{
    internal static class NativeMethods
    {
        /// <summary>
        /// CharSet.Unicode binds the wide-character entry point, SHGetFileInfoW.
        /// </summary>
        [DllImport("shell32", CharSet = CharSet.Unicode)]
        public static extern IntPtr SHGetFileInfo(string pszPath, FILE_ATTRIBUTE dwFileAttributes, out SHFILEINFO psfi, int cbFileInfo, SHGFI flags);
    }
}
