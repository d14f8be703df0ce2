/*
 * Describes one dialog button: label, visibility, enabled, default and cancel flags, each raising
 * PropertyChanged when set. The Result is fixed at construction and has no setter. Until Text is
 * set explicitly, the label falls back to the default text given to the constructor.
 */
namespace Dialogs
{
    public class DialogButton : NotifyPropertyChanged
    {
        private readonly string _defaultText;
        private string _text;
        private bool _isDefault;
        private bool _isCancel;
        /// <summary>
        /// Buttons start visible and enabled.
        /// </summary>
        private bool _isVisible = true;
        private bool _isEnabled = true;

        public DialogButton()
        {
        }

        public DialogButton(string defaultText)
        {
            _defaultText = defaultText;
        }

        public DialogButton(string defaultText, DialogResult result)
        {
            _defaultText = defaultText;
            Result = result;
        }

        public string Text
        {
            // Assigning null to Text brings back the constructor's default text.
            get => _text ?? _defaultText;
            set => Set(ref _text, value);
        }

        public bool IsVisible
        {
            get => _isVisible;
            set => Set(ref _isVisible, value);
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set => Set(ref _isEnabled, value);
        }

        public bool IsDefault
        {
            get => _isDefault;
            set => Set(ref _isDefault, value);
        }

        public bool IsCancel
        {
            get => _isCancel;
            set => Set(ref _isCancel, value);
        }

        /// <summary>
        /// The parameterless and single-argument constructors leave this at default(DialogResult).
        /// </summary>
        public DialogResult Result { get; }
    }
}
