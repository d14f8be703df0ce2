/*
 * Shows the library's dialogs one after another. First comes a three-button task dialog, then a
 * second task dialog showing which result came back. Next is a plain WPF window hosting
 * DialogContentControl, and last the about window. The window and the about box open through
 * ShowDialog, so each blocks until it closes.
 */
using System;
using System.Windows;
using Dialogs;
using Dialogs.Controls;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// WPF windows and controls must be created on a single-threaded apartment thread,
        /// otherwise constructing them throws.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            var result = new TaskDialog
            {
                WindowTitle = "Example",
                MainIcon = TaskDialogIcons.Information(),
                MainInstruction = "Save changes to the document?",
                Content = "Your changes are lost if you don't save them.",
                CanBeCancelled = true,
                Buttons =
                {
                    DialogButtons.Yes("Save"),
                    DialogButtons.No("Don't save"),
                    DialogButtons.Cancel(),
                },
            }.Show();

            TaskDialog.Show("You chose", result.ToString());

            new Window
            {
                Title = "DialogContentControl",
                SizeToContent = SizeToContent.WidthAndHeight,
                Content = new DialogContentControl
                {
                    Margin = new Thickness(16),
                    Icon = TaskDialogIcons.Information(),
                    Header = "Header",
                    Subheader = "Subheader",
                    Content = "Content under the header.",
                },
            }.ShowDialog();

            // AboutWindow.Show loads the library's resources first, then makes the active
            // application window the owner before showing modally.
            new AboutWindow { LearnMoreUrl = "https://example.com" }.Show();
        }
    }
}
