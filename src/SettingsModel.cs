/*
 * Keeps the user's settings in static properties that raise change notices: contact details with
 * their show flags, a logo, a step option, a chart line width and the series colours. These values
 * are copied to and from Properties.Settings.Default. Load reads the stored values into the
 * properties, applies the line width to the charts and restores the colours into DataModel. Save
 * writes the values back and stores them. Every setter raises StaticPropertyChanged with its own
 * name, which lets WPF bindings to these static properties refresh. The logo has two slots: Logo
 * is the stored image, and LogoNew holds a pick made with LoadNewLogo until Save copies it into
 * Logo and stores it as Base64 PNG text.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Wpf;
using Microsoft.Win32;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media.TextFormatting;

using System.Text.Json;



namespace MS800
{
    internal class SettingsModel
    {
        /// <summary>
        /// Holds 41 colours under the keys 1 to 41 in a row, each key mapped to one named colour.
        /// </summary>
        public static Dictionary<int, Color> ColorsReserve = new Dictionary<int, Color>
    {
        {1, Colors.LightGreen},
        {2, Colors.Violet},
        {3, Colors.Blue},
        {4, Colors.Magenta},
        {5, Colors.BlueViolet},
        {6, Colors.Maroon},
        {7, Colors.Brown},
        {8, Colors.MediumAquamarine},
        {9, Colors.BurlyWood},
        {10, Colors.MediumBlue},
        {11, Colors.CadetBlue},
        {12, Colors.MediumOrchid},
        {13, Colors.Chartreuse},
        {14, Colors.MediumPurple},
        {15, Colors.Chocolate},
        {16, Colors.MediumSeaGreen},
        {17, Colors.Coral},
        {18, Colors.MediumSlateBlue},
        {19, Colors.CornflowerBlue},
        {20, Colors.MediumSpringGreen},
        {21, Colors.MediumTurquoise},
        {22, Colors.Crimson},
        {23, Colors.MediumVioletRed},
        {24, Colors.Cyan},
        {25, Colors.MidnightBlue },
        {26, Colors.Gold},
        {27, Colors.SandyBrown},
        {28, Colors.Goldenrod},
        {29, Colors.SeaGreen},
        {30, Colors.Gray},
        {31, Colors.LightPink},
        {32, Colors.Green},
        {33, Colors.Sienna},
        {34, Colors.GreenYellow},
        {35, Colors.Silver},
        {36, Colors.Honeydew},
        {37, Colors.SkyBlue},
        {38, Colors.HotPink},
        {39, Colors.SlateBlue},
        {40, Colors.IndianRed},
        {41, Colors.SlateGray}
    };
        /// <summary>
        /// Backing fields for the contact details, read and written only through the notifying
        /// properties below.
        /// </summary>
        static string _Name;
        static string _Company;
        static string _Email;
        static string _Phone;
        static string _Address;

        /// <summary>
        /// Backing fields for the per-field show flags, loaded and saved next to the matching
        /// detail.
        /// </summary>
        static bool _NameToShow;
        static bool _CompanyToShow;
        static bool _EmailToShow;
        static bool _PhoneToShow;
        static bool _AddressToShow;

        /// <summary>
        /// The logo as last stored, which is what SaveLogo encodes.
        /// </summary>
        static BitmapImage _Logo;

        //after load, before saved
        static BitmapImage _LogoNew;


        /// <summary>
        /// WPF listens for a static event with this name and signature to refresh bindings to
        /// static properties.
        /// </summary>
        public static event PropertyChangedEventHandler StaticPropertyChanged;
        public static void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string name = "")
        {
            // There is no instance, so the sender is null. The caller's member name is filled in,
            // so the setter of Email reports "Email".
            StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(name));
        }

        public static void Load() {
            // The colours are restored before anything else. If the stored JSON cannot be read,
            // DataModel.ColorDictionary keeps whatever it held.
            LoadColors();
            Logo = GetLogoFromSettings();
            // The pending logo starts as the same object as the stored one. A Save with no new
            // pick then re-encodes the same image.
            LogoNew = Logo;
            Name = Properties.Settings.Default.Name;
            Company = Properties.Settings.Default.Company;
            Email = Properties.Settings.Default.Email;
            Phone = Properties.Settings.Default.Phone;
            Address = Properties.Settings.Default.Address;

            NameToShow = Properties.Settings.Default.NameToShow;
            CompanyToShow = Properties.Settings.Default.CompanyToShow;
            EmailToShow = Properties.Settings.Default.EmailToShow;
            PhoneToShow = Properties.Settings.Default.PhoneToShow;
            AddressToShow = Properties.Settings.Default.AddressToShow;

            UseStep = Properties.Settings.Default.UseStep;

            // The setter turns a stored zero or negative width into 1, so a stored 0 reads back as
            // 1.
            LineWidth = Properties.Settings.Default.LineWidth;
            if (LineWidth <= 0) { Properties.Settings.Default.LineWidth = LineWidth = 1; Properties.Settings.Default.Save(); }
            // Pushes the width into the chart series if the charts already exist.
            UpdateLineWidth();

            // The capacity goes straight into DataModel and has no property here. Save does not
            // write it back.
            DataModel.MaxCapacity = Properties.Settings.Default.MaxCapacity;
        }

        public static void Save()
        {
            // Logo must take the pending image before SaveLogo runs, because SaveLogo encodes Logo
            // and not LogoNew.
            Logo = LogoNew;
            SaveLogo();
            Properties.Settings.Default.Name = Name;
            Properties.Settings.Default.Company = Company;
            Properties.Settings.Default.Email = Email;
            Properties.Settings.Default.Phone = Phone;
            Properties.Settings.Default.Address = Address;

            Properties.Settings.Default.NameToShow = NameToShow;
            Properties.Settings.Default.CompanyToShow = CompanyToShow;
            Properties.Settings.Default.EmailToShow = EmailToShow;
            Properties.Settings.Default.PhoneToShow = PhoneToShow;
            Properties.Settings.Default.AddressToShow = AddressToShow;

            Properties.Settings.Default.UseStep = UseStep;

            Properties.Settings.Default.LineWidth = LineWidth;
            // Reapplies the width so that open charts show the saved value at once.
            UpdateLineWidth();

            // Stores every field copied above. SaveLogo has already stored once for the logo.
            Properties.Settings.Default.Save();
        }



        /// <summary>
        /// Each setter stores the value and notifies without comparing it to the old one, so
        /// assigning the same value still raises StaticPropertyChanged.
        /// </summary>
        public static string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                _Name = value;
                OnPropertyChanged();
            }
        }
        public static string Company
        {
            get
            {
                return _Company;
            }

            set
            {
                _Company = value;
                OnPropertyChanged();
            }
        }
        public static string Email
        {
            get
            {
                return _Email;
            }

            set
            {
                _Email = value;
                OnPropertyChanged();
            }
        }
        public static string Phone
        {
            get
            {
                return _Phone;
            }

            set
            {
                _Phone = value;
                OnPropertyChanged();
            }
        }
        public static string Address
        {
            get
            {
                return _Address;
            }

            set
            {
                _Address = value;
                OnPropertyChanged();
            }
        }

        public static bool NameToShow
        {
            get
            {
                return _NameToShow;
            }

            set
            {
                _NameToShow = value;
                OnPropertyChanged();
            }
        }
        public static bool CompanyToShow
        {
            get
            {
                return _CompanyToShow;
            }

            set
            {
                _CompanyToShow = value;
                OnPropertyChanged();
            }
        }
        public static bool EmailToShow
        {
            get
            {
                return _EmailToShow;
            }

            set
            {
                _EmailToShow = value;
                OnPropertyChanged();
            }
        }
        public static bool PhoneToShow
        {
            get
            {
                return _PhoneToShow;
            }

            set
            {
                _PhoneToShow = value;
                OnPropertyChanged();
            }
        }
        public static bool AddressToShow
        {
            get
            {
                return _AddressToShow;
            }

            set
            {
                _AddressToShow = value;
                OnPropertyChanged();
            }
        }

        public static BitmapImage Logo
        {
            get
            {
                return _Logo;
            }

            set
            {
                _Logo = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The image picked but not yet saved, so the UI can show it before Save makes it the
        /// stored logo.
        /// </summary>
        public static BitmapImage LogoNew
        {
            get
            {
                return _LogoNew;
            }

            set
            {
                _LogoNew = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Lets the user pick an image file as the pending logo. Cancelling the dialog changes
        /// nothing.
        /// </summary>
        public static void LoadNewLogo()
        {
            OpenFileDialog dlg = new OpenFileDialog();

            // Pairs of description and pattern joined by bars, making seven entries. The dialog
            // opens on the first one, and the last one lets any file be picked.
            dlg.Filter = "All Image Files |  *.jpg; *.jpeg; *.jpe; *.jfif; *.bmp; *.dib; *.rle; *.gif; *.tif; *.tiff; *.png| " +
            "JPG Files (*.jpg; *.jpeg; *.jpe; *.jfif) | *.jpg; *.jpeg; *.jpe; *.jfif| " +
            "BMP Files (*.bmp; *.dib; *.rle) | *.bmp; *.dib; *.rle| " +
            "GIF Files (*.gif) | *.gif| " +
            "TIFF Files (*.tif; *.tiff) | *.tif; *.tiff| " +
            "PNG Files (*.png) | *.png| " +
            "All Files (*.*) | *.*";

            if (dlg.ShowDialog() == true)
            {
                string selectedFileName = dlg.FileName;
                // The image is built straight from the file path, with no cache option set. A file
                // that is no readable image is reported and leaves LogoNew as it was.
                try
                {
                    BitmapImage img = new BitmapImage(new Uri(selectedFileName));
                    LogoNew = img;
                }
                catch (Exception)
                {
                    // The message and caption texts are looked up by key in the current language's
                    // resources.
                    MessageBox.Show(Localizations.resources["MessageBox_InvalidFile"].ToString(), Localizations.resources["MessageBox_Error"].ToString(), MessageBoxButton.OK, MessageBoxImage.Error);
                }

            }
        }





        /// <summary>
        /// Encodes Logo as PNG, whatever format it came from, and stores it as Base64 text. When
        /// Logo is null nothing is written, so the earlier LogoData stays. As an example, 1000 PNG
        /// bytes become 1336 Base64 characters.
        /// </summary>
        public static void SaveLogo()
        {
            if (Logo != null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    BitmapEncoder encoder = new PngBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(Logo));
                    encoder.Save(stream);

                    byte[] imageBytes = stream.ToArray();
                    string imageBase64 = Convert.ToBase64String(imageBytes);
                    Properties.Settings.Default.LogoData = imageBase64;
                    // The settings are stored at once here, not only at the end of Save.
                    Properties.Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Rebuilds the stored logo from its Base64 text. It returns null when the text is null or
        /// empty, is not valid Base64, or does not decode as an image.
        /// </summary>
        public static BitmapImage GetLogoFromSettings()
        {
            try
            {
                string imageBase64 = Properties.Settings.Default.LogoData;
                if (!string.IsNullOrEmpty(imageBase64))
                {
                    byte[] imageBytes = Convert.FromBase64String(imageBase64);
                    using (MemoryStream stream = new MemoryStream(imageBytes))
                    {
                        BitmapImage bitmap = new BitmapImage();
                        bitmap.BeginInit();
                        // OnLoad decodes the whole image during EndInit. That lets the stream be
                        // disposed when the using block ends while the returned bitmap stays
                        // usable.
                        bitmap.CacheOption = BitmapCacheOption.OnLoad;
                        bitmap.StreamSource = stream;
                        bitmap.EndInit();
                        return bitmap;
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }

        }


        static bool _UseStep;
        public static bool UseStep
        {
            get
            {
                return _UseStep;
            }

            set
            {
                _UseStep = value;
                OnPropertyChanged();
            }
        }

        static int _LineWidth;
        public static int LineWidth
        {
            get
            {
                return _LineWidth;
            }

            set
            {
                // Values of zero or less become 1: -3 gives 1 and 2 stays 2.
                if (value <= 0) _LineWidth = 1;
                else _LineWidth = value;
                OnPropertyChanged();
            } 
               
        }

        /// <summary>
        /// Only VoltageChart is checked for null. The other three charts are then used directly.
        /// Each of the four needs at least 36 series, all LineSeries, or the index or the cast
        /// throws. The loop variable i runs from 1 to 36 and reaches series indexes 0 to 35.
        /// </summary>
        public static void UpdateLineWidth()
        {
            if(MainWindow.VoltageChart != null)
            {
                for (int i = 1; i <= 36; i++)
                {
                    ((LineSeries)MainWindow.VoltageChart.Series[i - 1]).StrokeThickness = LineWidth;
                    ((LineSeries)MainWindow.CurrentChart.Series[i - 1]).StrokeThickness = LineWidth;
                    ((LineSeries)MainWindow.TemperatureChart.Series[i - 1]).StrokeThickness = LineWidth;
                    ((LineSeries)MainWindow.CapacityChart.Series[i - 1]).StrokeThickness = LineWidth;
                }
            }
            
        }

        static BitmapImage _Flag;

        /// <summary>
        /// Raises a change notice like the other properties. Load and Save never touch it.
        /// </summary>
        public static BitmapImage Flag
        {
            get
            {
                return _Flag;
            }

            set
            {
                _Flag = value;
                OnPropertyChanged();
            }
        }

       

        /// <summary>
        /// Serialises DataModel.ColorDictionary to JSON and stores it. Any exception is swallowed,
        /// so a failure leaves the earlier stored text in place.
        /// </summary>
        public static void SaveColors()
        {
            try
            {
                
                string s = JsonSerializer.Serialize(DataModel.ColorDictionary);
                Properties.Settings.Default.Colors = s;
                Properties.Settings.Default.Save();
            }
            catch { }
        }

       /// <summary>
       /// Replaces DataModel.ColorDictionary with the stored JSON. An empty or unreadable setting
       /// throws inside the try and is ignored, so the dictionary keeps its earlier contents.
       /// </summary>
       public static  void LoadColors()
        {
            try
            {
                DataModel.ColorDictionary = JsonSerializer.Deserialize<Dictionary<int, Color>>(Properties.Settings.Default.Colors);

            }
            catch { }
        }

        



    }
}
