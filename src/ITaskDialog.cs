/*
 * Declares a read-only view of a task dialog's settings, extending INotifyPropertyChanged so
 * implementations can announce changes. CanBeMinimized is nullable, so it also has an unset state.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace Dialogs
{
    /// <summary>
    /// What TaskDialogWindow binds to and reads.
    /// </summary>
    public interface ITaskDialog : INotifyPropertyChanged
    {
        string WindowTitle { get; }

        ImageSource MainIcon { get; }

        string MainInstruction { get; }

        string Content { get; }

        bool? CanBeMinimized { get; }

        bool CanBeCancelled { get; }

        bool StartCenteredOnOwner { get; }

        DialogButtonCollection Buttons { get; }
    }
}
