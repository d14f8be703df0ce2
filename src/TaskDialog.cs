/*
 * Holds a task dialog's settings as change-notifying properties and shows them modally. Show loads
 * shared resources, guarantees at least one button (a single OK) and at least one default button,
 * and then builds a TaskDialogWindow. That window binds to this object and keeps listening to its
 * property changes. The call blocks in ShowDialog and then returns the result of the clicked or
 * implied button. The static overloads create a dialog that can be cancelled, starts centered on
 * its owner, and leaves minimizing to the window; when no icon is passed, they use the Information
 * icon.
 */
using System.Linq;
using System.Windows.Media;

namespace Dialogs
{
    public class TaskDialog : NotifyPropertyChanged, ITaskDialog
    {
        private string _windowTitle;
        private ImageSource _windowIcon;
        private ImageSource _mainIcon;
        private string _mainInstruction;
        private string _content;
        /// <summary>
        /// Null means TaskDialogWindow decides from whether it has an owner.
        /// </summary>
        private bool? _canBeMinimized;
        private bool _canBeCancelled;
        private bool _startCenteredOnOwner;

        public string WindowTitle
        {
            get => _windowTitle;
            set => Set(ref _windowTitle, value);
        }

        public ImageSource WindowIcon
        {
            get => _windowIcon;
            set => Set(ref _windowIcon, value);
        }

        public ImageSource MainIcon
        {
            get => _mainIcon;
            set => Set(ref _mainIcon, value);
        }

        public string MainInstruction
        {
            get => _mainInstruction;
            set => Set(ref _mainInstruction, value);
        }

        public string Content
        {
            get => _content;
            set => Set(ref _content, value);
        }

        public bool? CanBeMinimized
        {
            get => _canBeMinimized;
            set => Set(ref _canBeMinimized, value);
        }

        public bool CanBeCancelled
        {
            get => _canBeCancelled;
            set => Set(ref _canBeCancelled, value);
        }

        public bool StartCenteredOnOwner
        {
            get => _startCenteredOnOwner;
            set => Set(ref _startCenteredOnOwner, value);
        }

        /// <summary>
        /// Starts empty, so Show replaces it with a single OK button unless buttons are added.
        /// </summary>
        private DialogButtonCollection _buttons = new DialogButtonCollection();
        public DialogButtonCollection Buttons
        {
            get => _buttons;
            set => Set(ref _buttons, value);
        }

        private void EnsureButtons()
        {
            // Only an empty collection is replaced, and the replacement goes through the setter,
            // so PropertyChanged fires.
            if (Buttons?.Count == 0)
            {
                Buttons = new DialogButtonCollection
                {
                    DialogButtons.OK(),
                };
            }
        }

        private void EnsureDefaultButton()
        {
            // When several buttons are already marked default, all of them are left as they are.
            if (Buttons.Any(button => button.IsDefault))
            {
                return;
            }

            // EnsureButtons runs first, so the collection is not empty here.
            Buttons.First().IsDefault = true;
        }

        public DialogResult Show()
        {
            // Runs before the window is constructed.
            ResourceHelper.EnsureResourcesLoaded();

            EnsureButtons();
            EnsureDefaultButton();

            // The window infers its owner in its constructor.
            var taskDialogWindow = new TaskDialogWindow(this);
            // The window icon is assigned directly rather than through binding.
            taskDialogWindow.Icon = WindowIcon;
            taskDialogWindow.ShowDialog();
            // This is read after ShowDialog returns, when the window has already set ButtonResult
            // on click or on close.
            return taskDialogWindow.ButtonResult;
        }

        // Convenience methods

        public static DialogResult Show(string mainInstruction, string content)
        {
            // Uses the Information icon and the default single OK button.
            var dialog = new TaskDialog
            {
                MainIcon = TaskDialogIcons.Information(),
                MainInstruction = mainInstruction,
                Content = content,
                CanBeMinimized = null, // Let the presentation layer choose
                CanBeCancelled = true,
                StartCenteredOnOwner = true,
            };
            return dialog.Show();
        }

        public static DialogResult Show(string mainInstruction, string content, ImageSource mainIcon)
        {
            var dialog = new TaskDialog
            {
                MainIcon = mainIcon,
                MainInstruction = mainInstruction,
                Content = content,
                CanBeMinimized = null, // Let the presentation layer choose
                CanBeCancelled = true,
                StartCenteredOnOwner = true,
            };
            return dialog.Show();
        }

        public static DialogResult Show(string mainInstruction, string content, ImageSource mainIcon, params DialogButton[] buttons)
        {
            var dialog = new TaskDialog
            {
                MainIcon = mainIcon,
                MainInstruction = mainInstruction,
                Content = content,
                CanBeMinimized = null, // Let the presentation layer choose
                CanBeCancelled = true,
                StartCenteredOnOwner = true,
                Buttons = (DialogButtonCollection)buttons,
            };
            return dialog.Show();
        }

        public static DialogResult Show(string windowTitle, string mainInstruction, string content, ImageSource mainIcon, params DialogButton[] buttons)
        {
            var dialog = new TaskDialog
            {
                WindowTitle = windowTitle,
                MainIcon = mainIcon,
                MainInstruction = mainInstruction,
                Content = content,
                CanBeMinimized = null, // Let the presentation layer choose
                CanBeCancelled = true,
                StartCenteredOnOwner = true,
                Buttons = (DialogButtonCollection)buttons,
            };
            return dialog.Show();
        }
    }
}
