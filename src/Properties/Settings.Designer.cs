namespace MS800.Properties
{
    /// <summary>
    /// The user-scope application settings described in Settings.settings.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Name
        {
            get
            {
                return ((string)(this["Name"]));
            }
            set
            {
                this["Name"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Company
        {
            get
            {
                return ((string)(this["Company"]));
            }
            set
            {
                this["Company"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Email
        {
            get
            {
                return ((string)(this["Email"]));
            }
            set
            {
                this["Email"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Phone
        {
            get
            {
                return ((string)(this["Phone"]));
            }
            set
            {
                this["Phone"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Address
        {
            get
            {
                return ((string)(this["Address"]));
            }
            set
            {
                this["Address"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LogoData
        {
            get
            {
                return ((string)(this["LogoData"]));
            }
            set
            {
                this["LogoData"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Colors
        {
            get
            {
                return ((string)(this["Colors"]));
            }
            set
            {
                this["Colors"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NameToShow
        {
            get
            {
                return ((bool)(this["NameToShow"]));
            }
            set
            {
                this["NameToShow"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CompanyToShow
        {
            get
            {
                return ((bool)(this["CompanyToShow"]));
            }
            set
            {
                this["CompanyToShow"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EmailToShow
        {
            get
            {
                return ((bool)(this["EmailToShow"]));
            }
            set
            {
                this["EmailToShow"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PhoneToShow
        {
            get
            {
                return ((bool)(this["PhoneToShow"]));
            }
            set
            {
                this["PhoneToShow"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AddressToShow
        {
            get
            {
                return ((bool)(this["AddressToShow"]));
            }
            set
            {
                this["AddressToShow"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseStep
        {
            get
            {
                return ((bool)(this["UseStep"]));
            }
            set
            {
                this["UseStep"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int LineWidth
        {
            get
            {
                return ((int)(this["LineWidth"]));
            }
            set
            {
                this["LineWidth"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public double MaxCapacity
        {
            get
            {
                return ((double)(this["MaxCapacity"]));
            }
            set
            {
                this["MaxCapacity"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("English (USA)")]
        public string ClientLanguage
        {
            get
            {
                return ((string)(this["ClientLanguage"]));
            }
            set
            {
                this["ClientLanguage"] = value;
            }
        }
    }
}
