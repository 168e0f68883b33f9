using System.Collections.Generic;
using System.Configuration;
using NetFlowGenerator.Version9;

namespace NetFlowGenerator.Properties
{
    /// <summary>
    /// The user settings, kept by AppLocationSettingsProvider in usersettings.config beside the
    /// program. An empty DefaultSettingValue makes a new instance where nothing is stored.
    /// </summary>
    [SettingsProvider(typeof(AppLocationSettingsProvider))]
    public sealed class Settings : ApplicationSettingsBase
    {
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Binary)]
        [DefaultSettingValue("")]
        public Template Version9Template1
        {
            get { return (Template)this["Version9Template1"]; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Binary)]
        [DefaultSettingValue("")]
        public Template Version9Template2
        {
            get { return (Template)this["Version9Template2"]; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Binary)]
        [DefaultSettingValue("")]
        public Template Version9Template3
        {
            get { return (Template)this["Version9Template3"]; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Binary)]
        [DefaultSettingValue("")]
        public Template Version9Template4
        {
            get { return (Template)this["Version9Template4"]; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Binary)]
        [DefaultSettingValue("")]
        public Template Version9Template5
        {
            get { return (Template)this["Version9Template5"]; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Binary)]
        [DefaultSettingValue("")]
        public List<NetFlowSimulator> Simulators
        {
            get { return (List<NetFlowSimulator>)this["Simulators"]; }
            set { this["Simulators"] = value; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Binary)]
        [DefaultSettingValue("")]
        public Version5Generator Version5Generator
        {
            get { return (Version5Generator)this["Version5Generator"]; }
            set { this["Version5Generator"] = value; }
        }
    }
}
