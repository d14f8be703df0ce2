using System;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Dialogs.Library;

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
            // Binds the XAML to this window's own properties, so AppName, AppVersion and
            // IconSource must stay public.
            DataContext = this;

            // MSI product data wins when an upgrade code is given and the lookup succeeds;
            // otherwise the entry assembly supplies both name and version.
            if (dataSource.MsiUpgradeCode == null || !TryGetAppInfoFromMsi(dataSource.MsiUpgradeCode, out var name, out var version))
            {
                var assembly = Assembly.GetEntryAssembly();
                // Without an AssemblyTitle attribute the assembly's simple name is shown.
                name = assembly.GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? assembly.GetName().Name;
                version = assembly.GetName().Version.ToString();
            }

            AppName = name;
            AppVersion = $"Version {version}";
            Title = $"About {AppName}";

            // Null when no URL is set; the link text falls back to the URL itself.
            LearnMoreHypertext = dataSource.LearnMoreUrl != null
                ? $"Learn more at <a href=\"{dataSource.LearnMoreUrl}\">{dataSource.LearnMoreUrlText ?? dataSource.LearnMoreUrl}</a>"
                : null;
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
                // Fetched once per window; a null result is looked up again on the next read.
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
