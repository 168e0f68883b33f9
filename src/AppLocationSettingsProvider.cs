/*
 * Stores application settings in an XML file called usersettings.config next to the executing
 * assembly. GetPropertyValues reads each property from a child element of the settings root.
 * SetPropertyValues updates or appends those elements and then saves the whole document. Both
 * paths share one XmlDocument that is loaded once, on first use, so later reads see changes made
 * earlier in memory. A file that fails to load starts as an empty settings root, and a root with
 * any other name is converted from name-attributed setting elements.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Xml;

namespace NetFlowGenerator
{
    public class AppLocationSettingsProvider : SettingsProvider
    {
        private XmlDocument m_xdSettingsDocument;

        public override void Initialize(string name, NameValueCollection config)
        {
            // The name passed in is ignored, and the fixed ApplicationName is used in its place.
            base.Initialize(this.ApplicationName, config);
            
        }

        public override string ApplicationName
        {
            get => "NetFlow Generator";
            // Assignments are discarded, so the getter always returns the fixed name.
            set { }
        }

        public override SettingsPropertyValueCollection GetPropertyValues(
                SettingsContext context, SettingsPropertyCollection collection)
        {
            SettingsPropertyValueCollection results =
                                 new SettingsPropertyValueCollection();

            foreach (SettingsProperty prop in collection)
            {
                SettingsPropertyValue spv = new SettingsPropertyValue(prop);
                // The raw stored text or bytes go into SerializedValue rather than PropertyValue,
                // and the value is marked clean because it matches what is stored.
                spv.IsDirty = false;
                spv.SerializedValue = GetValue(prop);

                results.Add(spv);
            }

            return results;
        }

        public override void SetPropertyValues(SettingsContext context,
                  SettingsPropertyValueCollection collection)
        {
            foreach (SettingsPropertyValue val in collection)
            {
                SetValue(val);
            }

            // Any save error is swallowed, while the in-memory document keeps the new values for
            // later reads.
            try
            {
                SettingsDocument.Save(GetSettingsFilename());
            }
            catch (Exception)
            {
            }
        }

        private object GetValue(SettingsProperty property)
        {
            object result = null;

            try
            {
                // The property name is used directly as an XPath step, so each setting must be a
                // direct child of the settings root.
                XmlNode xnId = SettingsDocument.SelectSingleNode(
                         String.Format("/settings/{0}", property.Name));

                if (xnId != null)
                {
                    if (property.SerializeAs == SettingsSerializeAs.Binary)
                    {
                        result = Convert.FromBase64String(xnId.InnerText);
                    }
                    else
                    {
                        result = xnId.InnerText;
                    }
                }
            }
            catch (Exception)
            {
                // Reached only when the lookup or the Base64 decode throws; a missing element
                // skips this and returns null.
                if (property.DefaultValue != null)
                {
                    result = property.DefaultValue;
                }
            }

            return result;
        }


        private void SetValue(SettingsPropertyValue value)
        {
            XmlElement xeSetting = null;

            try
            {
                // If the lookup throws, or the match is not an element and the cast fails, the
                // setting is treated as absent and appended below.
                xeSetting = (XmlElement)SettingsDocument.SelectSingleNode(
                                 string.Format("/settings/{0}", value.Name));
            }
            catch (Exception)
            {
            }

            if (xeSetting == null)
            {
                // CreateElement throws if the setting name is not a valid XML element name.
                xeSetting = (XmlElement)SettingsDocument.DocumentElement.
                               AppendChild(SettingsDocument.CreateElement(value.Name));
            }

            // Byte arrays are stored as Base64 and strings as they are; any other serialized type
            // leaves the element's existing text unchanged.
            if (value.SerializedValue != null)
            {
                if (value.SerializedValue is byte[])
                {
                    xeSetting.InnerText = Convert.ToBase64String(
                                                (byte[])value.SerializedValue);
                    return;
                }

                if(value.SerializedValue is string)
                {
                    xeSetting.InnerText = (string)value.SerializedValue;
                    return;
                }

            }
            else if (value.PropertyValue != null)
            {
                xeSetting.InnerText = value.PropertyValue.ToString();
            }
        }


        private XmlDocument SettingsDocument
        {
            get
            {
                if (m_xdSettingsDocument == null)
                {
                    m_xdSettingsDocument = new XmlDocument();
                    // With a null resolver, Load does not fetch external resources that the file
                    // references.
                    m_xdSettingsDocument.XmlResolver = null;

                    try
                    {
                        m_xdSettingsDocument.Load(GetSettingsFilename());
                    }
                    catch (Exception)
                    {
                        XmlDeclaration xmldecl =  m_xdSettingsDocument.CreateXmlDeclaration("1.0", "utf-8", string.Empty);
                        m_xdSettingsDocument.AppendChild(xmldecl);
                        XmlElement xmlelemRoot = m_xdSettingsDocument.CreateElement("settings");
                        m_xdSettingsDocument.AppendChild(xmlelemRoot);
                    }

                    // Check if config file from old version
                    if(m_xdSettingsDocument.DocumentElement.Name != "settings")
                    {
                        XmlDocument newxd = new XmlDocument();

                        XmlDeclaration xmldecl = newxd.CreateXmlDeclaration("1.0", "utf-8", string.Empty);
                        newxd.AppendChild(xmldecl);
                        XmlElement xmlelemRoot = newxd.CreateElement("settings");
                        newxd.AppendChild(xmlelemRoot);

                        XmlElement xeSetting;
                        XmlNodeList xnSettingList = m_xdSettingsDocument.SelectNodes("//setting");

                        foreach (XmlElement xeOldSetting in xnSettingList)
                        {
                            xeSetting = (XmlElement)xmlelemRoot.AppendChild(
                                         newxd.CreateElement(xeOldSetting.Attributes["name"].Value));
                            xeSetting.InnerText = xeOldSetting.InnerText;
                        }
                        // Only the in-memory copy is replaced; the file on disk keeps the old
                        // layout until the next save.
                        m_xdSettingsDocument = newxd;
                    }
                }

                return m_xdSettingsDocument;
            }
        }

        private string GetSettingsFilename()
        {
            // The path depends on where the assembly is located, so every user of one installation
            // shares a single file, and saving needs write access to that folder.
            return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "usersettings.config");
            
        }
    }
}
