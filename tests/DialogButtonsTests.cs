/*
 * Checks the DialogButtons factory methods. Each call returns a new DialogButton whose result,
 * default text and cancel/default flags match its kind, and custom text replaces only the label.
 * It also checks that clearing Text falls back to the default label, that PropertyChanged fires
 * only on real changes, and that casting an array to DialogButtonCollection keeps its order.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Dialogs.Tests
{
    public class DialogButtonsTests
    {
        [Fact]
        public void StandardButtonsCarryTheirResultLabelAndRole()
        {
            var ok = DialogButtons.OK();
            var cancel = DialogButtons.Cancel();
            var yes = DialogButtons.Yes(isDefault: true);

            Assert.Equal((DialogResult.OK, "OK", false, false), (ok.Result, ok.Text, ok.IsCancel, ok.IsDefault));
            Assert.Equal((DialogResult.Cancel, "Cancel", true, false), (cancel.Result, cancel.Text, cancel.IsCancel, cancel.IsDefault));
            Assert.Equal((DialogResult.Yes, "Yes", false, true), (yes.Result, yes.Text, yes.IsCancel, yes.IsDefault));
        }

        [Fact]
        public void CustomTextKeepsTheResult()
        {
            var no = DialogButtons.No("Don't save");
            var cancel = DialogButtons.Cancel("Stop");
            var primary = DialogButtons.Primary("Go", isDefault: true);

            Assert.Equal((DialogResult.No, "Don't save"), (no.Result, no.Text));
            Assert.Equal((DialogResult.Cancel, "Stop", true), (cancel.Result, cancel.Text, cancel.IsCancel));
            Assert.Equal((DialogResult.Primary, "Go", true), (primary.Result, primary.Text, primary.IsDefault));
        }

        [Fact]
        public void EachCallBuildsANewButton()
        {
            var first = DialogButtons.OK();
            // Changing the first button must not affect a later call's button, which would happen
            // if the factory handed out a shared instance.
            first.IsDefault = true;

            Assert.False(DialogButtons.OK().IsDefault);
        }

        [Fact]
        public void NullTextRestoresTheDefaultText()
        {
            var button = DialogButtons.Retry();
            button.Text = "Try again";
            Assert.Equal("Try again", button.Text);

            // Assigning null is expected to make Text report the kind's default label again rather
            // than null.
            button.Text = null;
            Assert.Equal("Retry", button.Text);
        }

        [Fact]
        public void PropertyChangedIsRaisedOnlyWhenAValueChanges()
        {
            var button = DialogButtons.OK();
            var changed = new List<string>();
            button.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            // The test expects IsEnabled to start true: setting true raises nothing, switching to
            // false raises one event, and the repeated false raises none.
            button.IsEnabled = true;
            button.IsEnabled = false;
            button.IsEnabled = false;

            Assert.Equal(new[] { nameof(DialogButton.IsEnabled) }, changed);
        }

        [Fact]
        public void ConversionToCollectionKeepsTheOrder()
        {
            var buttons = (DialogButtonCollection)new[] { DialogButtons.Yes(), DialogButtons.No(), DialogButtons.Cancel() };

            Assert.Equal(new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }, buttons.Select(button => button.Result));
        }
    }
}
