/*
 * Shows an ITaskDialog in a window bound to it. The constructor infers an owner, then derives
 * taskbar visibility, resize mode, startup location and a fallback title from the dialog's
 * settings and that owner. While the window is open, PropertyChanged keeps the resize mode and
 * startup location current; the subscription is removed on close. A button click, or Escape when
 * the dialog can be cancelled, records the DialogResult and closes the window. A close with no
 * button falls back to the first cancel button's result.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dialogs
{
    public partial class TaskDialogWindow
    {
        private readonly ITaskDialog _taskDialog;

        public TaskDialogWindow()
        {
            InitializeComponent();
        }

        public TaskDialogWindow(ITaskDialog taskDialog) : this()
        {
            DataContext = taskDialog;

            _taskDialog = taskDialog;
            _taskDialog.PropertyChanged += TaskDialog_PropertyChanged;
            // Inferred here, before the updates below read it.
            Owner = WindowHelper.InferOwnerOf(this);

            UpdateShowInTaskbar();
            UpdateResizeMode();
            UpdateWindowStartupLocation();
            UpdateWindowTitle();

            // A caller may still change Owner after this constructor, so the resize mode is
            // recomputed once loaded.
            Loaded += (sender, e) => UpdateResizeMode();
        }

        private void UpdateWindowTitle()
        {
            // The fallback applies only when the dialog has no title, in which case the owner's
            // title or the entry executable's file name is used.
            if (string.IsNullOrEmpty(_taskDialog.WindowTitle))
            {
                Title = Owner?.Title ?? GetWindowTitleFromAssemblyName();
            }
        }

        private string GetWindowTitleFromAssemblyName()
        {
            return Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
        }

        private void TaskDialog_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ITaskDialog.CanBeMinimized):
                    UpdateResizeMode();
                    break;
                case nameof(ITaskDialog.StartCenteredOnOwner):
                    UpdateWindowStartupLocation();
                    break;
            }
        }

        private void UpdateResizeMode()
        {
            // Reads as (CanBeMinimized ?? Owner == null) ? CanMinimize : NoResize; for example,
            // null with no owner gives CanMinimize, and false always gives NoResize.
            ResizeMode = _taskDialog?.CanBeMinimized ?? Owner == null ? ResizeMode.CanMinimize : ResizeMode.NoResize;
        }

        private void UpdateWindowStartupLocation()
        {
            // Centering on the owner needs both the option and an owner; otherwise the window is
            // centered on the screen.
            WindowStartupLocation = _taskDialog?.StartCenteredOnOwner == true && Owner != null
                ? WindowStartupLocation.CenterOwner
                : WindowStartupLocation.CenterScreen;
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape does nothing unless CanBeCancelled is true.
            if (e.Key == Key.Escape && (_taskDialog?.CanBeCancelled ?? false))
            {
                InvokeButton(Dialogs.DialogResult.Cancel);
            }
        }

        public DialogResult ButtonResult { get; private set; }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Every dialog button shares this handler; the DialogButton is found through the
            // clicked Button's DataContext.
            if (!((sender as Button)?.DataContext is DialogButton dialogButton))
            {
                return;
            }

            InvokeButton(dialogButton.Result);
        }

        private void InvokeButton(DialogResult dialogResult)
        {
            // The WPF result is true for any result except Undefined and Cancel, so ShowDialog
            // reports false for a cancellation.
            DialogResult = dialogResult != Dialogs.DialogResult.Undefined && dialogResult != Dialogs.DialogResult.Cancel;
            // Set before Close so that OnClosed sees a recorded result and skips its fallback.
            ButtonResult = dialogResult;

            Close();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            if (_taskDialog != null)
            {
                _taskDialog.PropertyChanged -= TaskDialog_PropertyChanged;
            }

            // Reached when the window is closed without any button, for example from the title
            // bar; a DialogButtons.Cancel button then yields Cancel, and with no cancel button the
            // result stays Undefined.
            if (ButtonResult == Dialogs.DialogResult.Undefined && _taskDialog != null)
            {
                ButtonResult = _taskDialog.Buttons.FirstOrDefault(button => button.IsCancel)?.Result ?? Dialogs.DialogResult.Undefined;
            }
        }

        private void UpdateShowInTaskbar()
        {
            // An owned window stays out of the taskbar; a window with no owner appears there.
            ShowInTaskbar = Owner == null;
        }
    }
}
