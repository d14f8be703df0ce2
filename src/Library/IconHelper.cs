using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Dialogs.Library.Native;

namespace Dialogs.Library
{
    internal static class IconHelper
    {
        public static ImageSource GetIconFromFile(string filePath, bool smallIcon = false)
        {
            // Without USEFILEATTRIBUTES the shell reads the file, so an executable gives its own
            // embedded icon rather than the generic one for its extension.
            var flags = SHGFI.ICON;
            if (smallIcon)
            {
                flags |= SHGFI.SMALLICON;
            }

            var result = NativeMethods.SHGetFileInfo(filePath, FILE_ATTRIBUTE.NORMAL, out var shinfo, Marshal.SizeOf(typeof(SHFILEINFO)), flags);
            // Zero means no icon was obtained; callers get null.
            if (result == IntPtr.Zero)
            {
                return null;
            }

            // 1:1 pixel density for 16x16 and 32x32 icons
            var imageSource = Imaging.CreateBitmapSourceFromHIcon(
                shinfo.hIcon,
                Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());
            // The bitmap is a copy; the shell's icon handle is ours to destroy.
            NativeMethods.DestroyIcon(shinfo.hIcon);
            return imageSource;
        }
    }
}
