using System.Windows;

namespace MS800
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// The saved language's texts must be in the resources before the main window's XAML
        /// reads them, so they are applied here, before StartupUri opens it.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            Localizations.SetSavedLanguage(MS800.Properties.Settings.Default.ClientLanguage);
            base.OnStartup(e);
        }
    }
}
