using System.Configuration;
using System.Drawing;

namespace Access.Track.Properties
{
    /// <summary>
    /// The program's settings: the application settings come from App.config, the user settings are
    /// kept per user.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Server=127.0.0.1;Port=3306;Database=accesstrack;User ID=accesstrack;Password=accesstrack")]
        public string ConnectionString { get { return (string)this["ConnectionString"]; } }

        /// <summary>
        /// The connection parameters configured on this computer; empty: the default ones (ConnectionString).
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DataBaseConnection { get { return (string)this["DataBaseConnection"]; } set { this["DataBaseConnection"] = value; } }

        /// <summary>The connection the program uses: the one configured on this computer, else the default.</summary>
        public string ConfiguredConnectionString { get { return this.DataBaseConnection.Length > 0 ? this.DataBaseConnection : this.ConnectionString; } }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1/licence/ActivationService.asmx")]
        public string LicenceServiceUrl { get { return (string)this["LicenceServiceUrl"]; } }

        /// <summary>The file the card reader stand-in reads the card presented from.</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("CardReader.txt")]
        public string CardReaderFile { get { return (string)this["CardReaderFile"]; } }

        /// <summary>The file the SMS gateway stand-in appends each message sent to.</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("SmsOutbox.txt")]
        public string SmsOutboxFile { get { return (string)this["SmsOutboxFile"]; } }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LicenceKey { get { return (string)this["LicenceKey"]; } set { this["LicenceKey"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("Control")]
        public Color BackColor { get { return (Color)this["BackColor"]; } set { this["BackColor"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("ControlText")]
        public Color FontColor { get { return (Color)this["FontColor"]; } set { this["FontColor"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("8.25")]
        public float FontSize { get { return (float)this["FontSize"]; } set { this["FontSize"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string HelpTopicsOn { get { return (string)this["HelpTopicsOn"]; } }

        [UserScopedSetting]
        [DefaultSettingValue("2026")]
        public int HolidayYearForList { get { return (int)this["HolidayYearForList"]; } }

        /// <summary>The other software's database: its instance (the server), database, login and password.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string IntegrationInstance { get { return (string)this["IntegrationInstance"]; } set { this["IntegrationInstance"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string IntegrationDataBase { get { return (string)this["IntegrationDataBase"]; } set { this["IntegrationDataBase"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string IntegrationLogin { get { return (string)this["IntegrationLogin"]; } set { this["IntegrationLogin"] = value; } }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string IntegrationPassword { get { return (string)this["IntegrationPassword"]; } set { this["IntegrationPassword"] = value; } }
    }
}
