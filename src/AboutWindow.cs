namespace Dialogs
{
    public class AboutWindow
    {
        /// <summary>
        /// When set, the name and version come from the installed MSI product with this upgrade code.
        /// </summary>
        public string MsiUpgradeCode { get; set; }

        public string LearnMoreUrl { get; set; }

        public string LearnMoreUrlText { get; set; }

        public void Show()
        {
            ResourceHelper.EnsureResourcesLoaded();

            var aboutWindow = new AboutWindowInternal(this);
            aboutWindow.Owner = WindowHelper.InferOwnerOf(aboutWindow);
            aboutWindow.ShowDialog();
        }
    }
}
