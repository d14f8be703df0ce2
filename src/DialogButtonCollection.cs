/*
 * Keeps a dialog's buttons in an observable list so bindings see additions and removals, and lets
 * a button array be cast into one with its order kept.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Dialogs
{
    public class DialogButtonCollection : ObservableCollection<DialogButton>
    {
        public DialogButtonCollection()
        {
        }

        public DialogButtonCollection(IEnumerable<DialogButton> buttons)
            : base(buttons)
        {
        }

        public static explicit operator DialogButtonCollection(DialogButton[] buttons)
        {
            return new DialogButtonCollection(buttons);
        }
    }
}
