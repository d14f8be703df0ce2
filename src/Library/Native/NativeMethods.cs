using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Dialogs.Library.Native
{
    internal static class NativeMethods
    {
        /// <summary>
        /// CharSet.Unicode binds the wide-character entry point, SHGetFileInfoW.
        /// </summary>
        [DllImport("shell32", CharSet = CharSet.Unicode)]
        public static extern IntPtr SHGetFileInfo(string pszPath, FILE_ATTRIBUTE dwFileAttributes, out SHFILEINFO psfi, int cbFileInfo, SHGFI flags);

        [DllImport("user32")]
        public static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Writes the product code of the related product at iProductIndex into lpProductBuf, which
        /// must hold 39 characters; returns 0 on success.
        /// </summary>
        [DllImport("msi", CharSet = CharSet.Unicode)]
        public static extern int MsiEnumRelatedProducts(string lpUpgradeCode, int dwReserved, int iProductIndex, StringBuilder lpProductBuf);

        /// <summary>
        /// With a null lpValueBuf, returns 0 and sets pcchValueBuf to the value's length without
        /// its terminating null.
        /// </summary>
        [DllImport("msi", CharSet = CharSet.Unicode)]
        public static extern int MsiGetProductInfo(string szProduct, string szProperty, StringBuilder lpValueBuf, ref int pcchValueBuf);
    }
}
