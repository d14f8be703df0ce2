/*
 * A plain Control subclass with no members beyond an empty constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dialogs.Controls
{
    public class BusyIndicator : Control
    {
        public BusyIndicator()
        {
        }
    }
}
