using System;
using System.Windows;

namespace Dialogs
{
    internal static class ResourceHelper
    {
        private static bool _resourcesLoaded;

        /// <summary>
        /// Makes the library's resources available even when the host is not a WPF application.
        /// </summary>
        public static void EnsureResourcesLoaded()
        {
            if (_resourcesLoaded)
            {
                return;
            }

            // A host without a WPF Application gets one that stays alive when a dialog closes.
            var application = Application.Current ?? new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
            application.Resources.MergedDictionaries.Add(new ResourceDictionary
            {
                Source = new Uri("/Dialogs;component/Themes/Generic.xaml", UriKind.Relative),
            });
            _resourcesLoaded = true;
        }
    }
}
