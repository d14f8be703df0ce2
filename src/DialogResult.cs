namespace Dialogs
{
    /// <summary>
    /// Undefined, the default, means the dialog closed without a button.
    /// </summary>
    public enum DialogResult
    {
        Undefined,
        OK,
        Cancel,
        Close,
        Retry,
        Yes,
        No,
        Help,
        Primary,
        Secondary,
        Tertiary,
    }
}
