/*
 * Asks for a new maximum capacity, prefilled with DataModel.MaxCapacity. After the dialog closes,
 * callers read Result and ResultValue. Result is OK, with ResultValue set, only after a valid
 * positive entry; it is Cancel from the Cancel button and stays None if the window is closed any
 * other way.
 */
using System.Windows;


namespace MS800.UI
{
    public partial class MaxCapacityWindow : Window
    {
        public MessageBoxResult Result = MessageBoxResult.None;
        public double ResultValue = 0;
        public MaxCapacityWindow()
        {
            InitializeComponent();
            CapacityMax.Text = DataModel.MaxCapacity.ToString();
            CapacityMax.Focus();

        }
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            double maxCapacity;

            // Unparsable, zero or negative text shows an error and keeps the dialog open, so
            // ResultValue only ever receives a value above zero.
            if (ReadingModel.TryParseDouble(CapacityMax.Text, out maxCapacity) && maxCapacity > 0)
            {
                ResultValue = maxCapacity;
                Result = MessageBoxResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show(Localizations.resources["MessageBox_InvalidData"].ToString(), Localizations.resources["MessageBox_Error"].ToString(), MessageBoxButton.OK, MessageBoxImage.Error);                
            }

        }
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Result = MessageBoxResult.Cancel;
            this.Close();
        }
    }
}
