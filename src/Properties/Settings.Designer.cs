namespace Spa24H_Evo.Properties
{
    /// <summary>
    /// The user settings: the fuel rig history and fits, and the map window's place, colours,
    /// rotation and file.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        /// <summary>
        /// Mono writes a setting that still holds its default as an empty value, which the next
        /// start can't read back, so each setting is set to its value before a save.
        /// </summary>
        public Settings()
        {
            SettingsSaving += (sender, e) =>
            {
                foreach (global::System.Configuration.SettingsProperty property in Properties)
                {
                    this[property.Name] = this[property.Name];
                }
            };
        }

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string amounts
        {
            get { return (string)this["amounts"]; }
            set { this["amounts"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string refillTimes
        {
            get { return (string)this["refillTimes"]; }
            set { this["refillTimes"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100;100;320;400")]
        public string FuelRigCoords
        {
            get { return (string)this["FuelRigCoords"]; }
            set { this["FuelRigCoords"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100;440;400;400")]
        public string TrackCoords
        {
            get { return (string)this["TrackCoords"]; }
            set { this["TrackCoords"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double linSlope
        {
            get { return (double)this["linSlope"]; }
            set { this["linSlope"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double linOffset
        {
            get { return (double)this["linOffset"]; }
            set { this["linOffset"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double polySquared
        {
            get { return (double)this["polySquared"]; }
            set { this["polySquared"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double polyLinear
        {
            get { return (double)this["polyLinear"]; }
            set { this["polyLinear"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double polyOffset
        {
            get { return (double)this["polyOffset"]; }
            set { this["polyOffset"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double angoloRotazionePista
        {
            get { return (double)this["angoloRotazionePista"]; }
            set { this["angoloRotazionePista"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color colorePista
        {
            get { return (global::System.Drawing.Color)this["colorePista"]; }
            set { this["colorePista"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Silver")]
        public global::System.Drawing.Color coloreSfondo
        {
            get { return (global::System.Drawing.Color)this["coloreSfondo"]; }
            set { this["coloreSfondo"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TrackFileName
        {
            get { return (string)this["TrackFileName"]; }
            set { this["TrackFileName"] = value; }
        }
    }
}
