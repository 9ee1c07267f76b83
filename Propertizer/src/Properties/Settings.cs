using System.Configuration;
using Propertizer.Domain;

namespace Propertizer.Properties
{
    /// <summary>
    /// User settings: first-use state, folders, the default attorney and the parts of the printed
    /// report.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool IsFirstUse
        {
            get => (bool)this[nameof(IsFirstUse)];
            set => this[nameof(IsFirstUse)] = value;
        }

        /// <summary>
        /// Folder the form templates are read from.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DefaultTemplateDirectory
        {
            get => (string)this[nameof(DefaultTemplateDirectory)];
            set => this[nameof(DefaultTemplateDirectory)] = value;
        }

        /// <summary>
        /// Folder case files are opened from and saved to.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DefaultDirectory
        {
            get => (string)this[nameof(DefaultDirectory)];
            set => this[nameof(DefaultDirectory)] = value;
        }

        /// <summary>
        /// Attorney a new case starts with; null until one is saved as default.
        /// </summary>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public Attorney Attorney
        {
            get => (Attorney)this[nameof(Attorney)];
            set => this[nameof(Attorney)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool PrintPropertyItems
        {
            get => (bool)this[nameof(PrintPropertyItems)];
            set => this[nameof(PrintPropertyItems)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool PrintSummary
        {
            get => (bool)this[nameof(PrintSummary)];
            set => this[nameof(PrintSummary)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool PrintItemDetailReport
        {
            get => (bool)this[nameof(PrintItemDetailReport)];
            set => this[nameof(PrintItemDetailReport)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool PrintAttachedMeldetorWorksheets
        {
            get => (bool)this[nameof(PrintAttachedMeldetorWorksheets)];
            set => this[nameof(PrintAttachedMeldetorWorksheets)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool PrintFL142
        {
            get => (bool)this[nameof(PrintFL142)];
            set => this[nameof(PrintFL142)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool PrintFL160
        {
            get => (bool)this[nameof(PrintFL160)];
            set => this[nameof(PrintFL160)] = value;
        }

        /// <summary>
        /// Leaves items excluded from the settlement off the item detail pages.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool SuppressIgnoredItems
        {
            get => (bool)this[nameof(SuppressIgnoredItems)];
            set => this[nameof(SuppressIgnoredItems)] = value;
        }
    }
}
