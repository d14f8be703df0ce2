/*
 * Returns the application's first active window other than the given one, or null without an
 * application or active window.
 */
using System.Linq;
using System.Windows;

namespace Dialogs
{
    internal static class WindowHelper
    {
        public static Window InferOwnerOf(Window window)
        {
            return Application.Current?.Windows.OfType<Window>().FirstOrDefault(other => other.IsActive && other != window);
        }
    }
}
