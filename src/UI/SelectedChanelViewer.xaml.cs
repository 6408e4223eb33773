using System.Windows.Controls;

namespace MS800.UI
{
    /// <summary>
    /// Interaction logic for SelectedChanelViewer.xaml
    /// </summary>
    public partial class SelectedChanelViewer : UserControl
    {
        /// <summary>
        /// Layout and bindings come entirely from the XAML.
        /// </summary>
        public SelectedChanelViewer()
        {
            InitializeComponent();
        }
    }
}
