/*
 * A headered content control that adds an Icon image and a free-form Subheader as dependency
 * properties. Its static constructor sets the default style key to its own type, so WPF looks up a
 * style keyed to DialogContentControl rather than HeaderedContentControl. Both properties are
 * registered with AffectsRender so that a change causes a re-render; their change callbacks do
 * nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Dialogs.Controls
{
    public class DialogContentControl : HeaderedContentControl
    {
        /// <summary>
        /// Defaults to null; AffectsRender invalidates rendering whenever the icon changes.
        /// </summary>
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register(
                "Icon",
                typeof(ImageSource),
                typeof(DialogContentControl),
                new FrameworkPropertyMetadata(default, FrameworkPropertyMetadataOptions.AffectsRender, IconChanged));

        static DialogContentControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DialogContentControl),
                new FrameworkPropertyMetadata(typeof(DialogContentControl)));
        }

        public ImageSource Icon
        {
            get => (ImageSource)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        /// <summary>
        /// Called on every Icon change but takes no action.
        /// </summary>
        private static void IconChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Typed as object so that either text or arbitrary content can be assigned.
        /// </summary>
        public static readonly DependencyProperty SubheaderProperty =
            DependencyProperty.Register(
                "Subheader",
                typeof(object),
                typeof(DialogContentControl),
                new FrameworkPropertyMetadata(default, FrameworkPropertyMetadataOptions.AffectsRender, SubheaderChanged));

        public object Subheader
        {
            get => GetValue(SubheaderProperty);
            set => SetValue(SubheaderProperty, value);
        }

        private static void SubheaderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }
    }
}
