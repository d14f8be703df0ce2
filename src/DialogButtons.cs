/*
 * Factory methods for dialog buttons. Every call creates a new DialogButton, so the same instance
 * is never shared between two dialogs. The standard buttons use fixed English labels (unless a
 * text overload is used) and a matching DialogResult. The custom Primary, Secondary and Tertiary
 * buttons require the caller to supply the label. Overloads that take isDefault set IsDefault; all
 * other overloads leave it false, so TaskDialog.Show makes the first button the default when none
 * is marked.
 */
namespace Dialogs
{
    public static class DialogButtons
    {
        // Standard

        public static DialogButton Cancel()
        {
            // IsCancel makes this the button whose result TaskDialogWindow reports when the window
            // closes without a click.
            return new DialogButton("Cancel", DialogResult.Cancel)
            {
                IsCancel = true,
            };
        }
        /// <summary>
        /// The text only replaces the label; the result is still Cancel and the button still counts
        /// as the cancel button.
        /// </summary>
        public static DialogButton Cancel(string text)
        {
            return new DialogButton(text, DialogResult.Cancel)
            {
                IsCancel = true,
            };
        }

        /// <summary>
        /// Passing true gives a button that is both the default and the cancel button.
        /// </summary>
        public static DialogButton Cancel(bool isDefault)
        {
            return new DialogButton("Cancel", DialogResult.Cancel)
            {
                IsCancel = true,
                IsDefault = isDefault,
            };
        }

        public static DialogButton Close()
        {
            // Not marked IsCancel, so closing the window without a click does not report Close.
            return new DialogButton("Close", DialogResult.Close);
        }

        public static DialogButton Close(bool isDefault)
        {
            return new DialogButton("Close", DialogResult.Close)
            {
                IsDefault = isDefault,
            };
        }

        public static DialogButton OK()
        {
            return new DialogButton("OK", DialogResult.OK);
        }

        public static DialogButton OK(bool isDefault)
        {
            return new DialogButton("OK", DialogResult.OK)
            {
                IsDefault = isDefault,
            };
        }

        public static DialogButton Retry()
        {
            return new DialogButton("Retry", DialogResult.Retry);
        }

        public static DialogButton Retry(bool isDefault)
        {
            return new DialogButton("Retry", DialogResult.Retry)
            {
                IsDefault = isDefault,
            };
        }

        public static DialogButton Yes()
        {
            return new DialogButton("Yes", DialogResult.Yes);
        }

        public static DialogButton Yes(string text)
        {
            return new DialogButton(text, DialogResult.Yes);
        }

        public static DialogButton Yes(bool isDefault)
        {
            return new DialogButton("Yes", DialogResult.Yes)
            {
                IsDefault = isDefault,
            };
        }

        public static DialogButton No()
        {
            return new DialogButton("No", DialogResult.No);
        }

        public static DialogButton No(string text)
        {
            return new DialogButton(text, DialogResult.No);
        }

        public static DialogButton No(bool isDefault)
        {
            return new DialogButton("No", DialogResult.No)
            {
                IsDefault = isDefault,
            };
        }

        public static DialogButton Help()
        {
            return new DialogButton("Help", DialogResult.Help);
        }

        public static DialogButton Help(bool isDefault)
        {
            return new DialogButton("Help", DialogResult.Help)
            {
                IsDefault = isDefault,
            };
        }

        // Custom

        public static DialogButton Primary(string text)
        {
            // Custom results let a caller distinguish up to three action buttons with its own
            // labels.
            return new DialogButton(text, DialogResult.Primary);
        }

        public static DialogButton Primary(string text, bool isDefault)
        {
            return new DialogButton(text, DialogResult.Primary)
            {
                IsDefault = isDefault,
            };
        }

        public static DialogButton Secondary(string text)
        {
            return new DialogButton(text, DialogResult.Secondary);
        }

        public static DialogButton Secondary(string text, bool isDefault)
        {
            return new DialogButton(text, DialogResult.Secondary)
            {
                IsDefault = isDefault,
            };
        }

        public static DialogButton Tertiary(string text)
        {
            return new DialogButton(text, DialogResult.Tertiary);
        }

        public static DialogButton Tertiary(string text, bool isDefault)
        {
            return new DialogButton(text, DialogResult.Tertiary)
            {
                IsDefault = isDefault,
            };
        }
    }
}
