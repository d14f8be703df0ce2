/*
 * Turns the system's information icon from a Win32 icon handle into a WPF ImageSource, using the
 * whole icon without resizing.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Dialogs
{
    public static class TaskDialogIcons
    {
        public static ImageSource Information()
        {
            return Imaging.CreateBitmapSourceFromHIcon(
                SystemIcons.Information.Handle,
                Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());
        }
    }
}
