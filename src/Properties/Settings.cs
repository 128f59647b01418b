using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace AT_1500.Properties
{
#if !WINDOWS
    [SettingsProvider(typeof(UserConfigSettingsProvider))]
#endif
    internal sealed partial class Settings
    {
    }

    /// <summary>
    /// Mono's LocalFileSettingsProvider ignores the userSettings of Controller.exe.config and saves an
    /// empty user.config, so off Windows the settings are read from Controller.exe.config, then from
    /// the user.config in the local application data folder, and saved whole to that user.config.
    /// </summary>
    internal class UserConfigSettingsProvider : SettingsProvider
    {
        private static readonly string section = typeof(Settings).FullName;
        private static readonly string userConfig = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Controller", "user.config");

        public override string ApplicationName { get; set; } = "Controller";

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name ?? GetType().Name, config);
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            Dictionary<string, string> stored = new Dictionary<string, string>();
            foreach (string path in new[] { AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, userConfig })
            {
                if (!File.Exists(path)) continue;
                foreach (XElement setting in XDocument.Load(path).Descendants(section).Elements("setting"))
                {
                    stored[(string)setting.Attribute("name")] = (string)setting.Element("value");
                }
            }

            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                SettingsPropertyValue value = new SettingsPropertyValue(property);
                if (stored.TryGetValue(property.Name, out string text)) value.SerializedValue = text;
                value.IsDirty = false;
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            XElement settings = new XElement(section, collection.Cast<SettingsPropertyValue>().Select(value =>
                new XElement("setting", new XAttribute("name", value.Name), new XAttribute("serializeAs", "String"),
                    new XElement("value", value.SerializedValue))));
            Directory.CreateDirectory(Path.GetDirectoryName(userConfig));
            new XDocument(new XElement("configuration", new XElement("userSettings", settings))).Save(userConfig);
        }
    }
}
