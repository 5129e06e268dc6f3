/*
 * Holds the service address as one shared, synchronized settings instance. ApplicationSettingsBase
 * reads the value from the application configuration and falls back to the default attribute when
 * the configuration lacks it.
 */
using System.Configuration;

namespace ProductActivationWizard.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>The activation web service; App.config gives its value.</summary>
        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://localhost:8088/ProductActivation.asmx")]
        public string ProductActivationWizard_com_atalasoft_ProductActivation
        {
            // The indexer key must equal the property's name, or the lookup throws.
            get { return (string)this["ProductActivationWizard_com_atalasoft_ProductActivation"]; }
        }
    }
}
