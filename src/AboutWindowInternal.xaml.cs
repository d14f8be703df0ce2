/*
 * Builds the About window's content and binds the window to itself. The app name and version come
 * from the installed Windows Installer product with the given upgrade code when that lookup
 * succeeds, and otherwise from the entry assembly's title attribute (or simple name) and version.
 * An optional learn-more URL is first built into an anchor-tag string, then parsed back with a
 * regex to fill the LearnMore text block with plain text followed by a clickable hyperlink. The
 * icon is read lazily from the entry assembly's file, and the Escape key handler closes the
 * window.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Dialogs.Library;
using Dialogs.Library.Native;

namespace Dialogs
{
    internal partial class AboutWindowInternal
    {
        private ImageSource _iconSource;

        public AboutWindowInternal()
        {
            InitializeComponent();
        }

        public AboutWindowInternal(AboutWindow dataSource)
            : this()
        {
            DataContext = this;

            // Falls back to the entry assembly when no upgrade code is given or any MSI call
            // fails; values written into the out variables by a failed lookup are overwritten
            // here.
            if (dataSource.MsiUpgradeCode == null || !TryGetAppInfoFromMsi(dataSource.MsiUpgradeCode, out var name, out var version))
            {
                var assembly = Assembly.GetEntryAssembly();
                // Uses the AssemblyTitle attribute when present, otherwise the assembly's simple
                // name.
                name = assembly.GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? assembly.GetName().Name;
                version = assembly.GetName().Version.ToString();
            }

            AppName = name;
            AppVersion = $"Version {version}";
            Title = $"About {AppName}";

            // When LearnMoreUrlText is null, the URL itself becomes the link text.
            LearnMoreHypertext = dataSource.LearnMoreUrl != null
                ? $"Learn more at <a href=\"{dataSource.LearnMoreUrl}\">{dataSource.LearnMoreUrlText ?? dataSource.LearnMoreUrl}</a>"
                : null;

            if (LearnMoreHypertext != null)
            {
                // Text before the link stays plain; the link opens its URL in the browser.
                var link = Regex.Match(LearnMoreHypertext, "<a href=\"([^\"]*)\">(.*)</a>");
                // Group 1 is the href value and group 2 the link text; the Uri constructor needs a
                // URL that parses as absolute.
                var hyperlink = new Hyperlink(new Run(link.Groups[2].Value)) { NavigateUri = new Uri(link.Groups[1].Value) };
                hyperlink.RequestNavigate += (sender, e) => Process.Start(e.Uri.AbsoluteUri);
                // link.Index is where the anchor tag starts, so this adds only the leading "Learn
                // more at " as plain text.
                LearnMore.Inlines.Add(LearnMoreHypertext.Substring(0, link.Index));
                LearnMore.Inlines.Add(hyperlink);
                // The block is made visible only when a link was built.
                LearnMore.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Reads the name and version of the first installed product with this upgrade code; false
        /// when none is installed or a Windows Installer call fails.
        /// </summary>
        private static bool TryGetAppInfoFromMsi(string upgradeCode, out string name, out string version)
        {
            // Both out values must be assigned on every path, including early failure.
            name = version = null;
            // Capacity 39 matches the buffer size that MsiEnumRelatedProducts requires for a
            // product code.
            var productCode = new StringBuilder(39);
            // Only index 0 is enumerated, so only the first related product is read; && stops at
            // the first call that fails.
            return NativeMethods.MsiEnumRelatedProducts(upgradeCode, 0, 0, productCode) == 0
                && TryGetProductInfo(productCode.ToString(), "ProductName", out name)
                && TryGetProductInfo(productCode.ToString(), "VersionString", out version);
        }

        private static bool TryGetProductInfo(string productCode, string property, out string value)
        {
            value = null;
            var length = 0;
            // This first call passes no buffer and only retrieves the value's length.
            if (NativeMethods.MsiGetProductInfo(productCode, property, null, ref length) != 0)
            {
                return false;
            }

            // The length excludes the terminating null, which the buffer must also hold.
            var buffer = new StringBuilder(++length);
            // For a five-character value, length is 5 after the first call and 6 here, so the
            // buffer can hold the null.
            if (NativeMethods.MsiGetProductInfo(productCode, property, buffer, ref length) != 0)
            {
                return false;
            }

            value = buffer.ToString();
            return true;
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Close();
            }
        }

        public string AppName { get; }

        public string AppVersion { get; }

        public ImageSource IconSource
        {
            get
            {
                // Cached after the first successful load; a null result is not cached, so the
                // lookup repeats on the next read.
                if (_iconSource == null)
                {
                    _iconSource = IconHelper.GetIconFromFile(Assembly.GetEntryAssembly().Location, smallIcon: false);
                }

                return _iconSource;
            }
        }

        public string LearnMoreHypertext { get; }
    }
}
