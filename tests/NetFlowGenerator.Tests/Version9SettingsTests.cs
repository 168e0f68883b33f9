/*
 * Tests how Version9Generator fills its five templates from a definitions file, or from the
 * embedded definitions when there is none, and how it merges templates stored in settings.
 * Settings must also read a template saved in the older configuration layout. Each test writes
 * only the files it needs, and Dispose deletes both paths, whether or not they were written.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using NetFlowGenerator.Properties;
using NetFlowGenerator.Version9;
using Xunit;

namespace NetFlowGenerator.Tests {
	/// <summary>
	/// The definitions file beside the program and usersettings.config beside the assembly, as the
	/// program reads them; each test removes what it wrote.
	/// </summary>
	public class Version9SettingsTests : IDisposable {
		private readonly string m_sDefinitionsFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Version9FieldDefinitions.xml");
		private readonly string m_sSettingsFile = TestLink.SettingsFile;

		public void Dispose() {
			File.Delete(m_sDefinitionsFile);
			File.Delete(m_sSettingsFile);
		}

		/// <summary>
		/// Builds a definition of length 4 from a bare field element, using the same attribute
		/// names as the definitions file.
		/// </summary>
		private static FieldDefinition Definition(string name, int type) {
			XmlElement element = new XmlDocument().CreateElement("field");
			element.SetAttribute("name", name);
			element.SetAttribute("typevalue", type.ToString());
			element.SetAttribute("length", "4");
			return new FieldDefinition(element);
		}

		/// <summary>
		/// Stores a first template holding IN_BYTES 8 bytes long, from 5 to 9.
		/// </summary>
		private static void StoreTemplate() {
			Settings settings = new Settings();
			Template template = new Template();
			// The stored length 8 and bounds 5 to 9 differ from the definition's length 4, so the
			// assertions can tell stored values from fresh ones.
			template.AddField(new NumericField(Definition("IN_BYTES", 1), 8, 5, 9));
			// Saved under Version9Template1; the migration test reads this key back from the saved
			// XML.
			settings["Version9Template1"] = template;
			settings.Save();
		}

		[Fact]
		public void DefinitionsSkipBadAndRepeatedEntriesAndKeepStoredFields() {
			// BAD has a non-numeric type and AGAIN repeats type 1, so only BYTES and SOURCE are
			// expected to become fields.
			File.WriteAllText(m_sDefinitionsFile, "<fields>" +
				"<field name=\"BYTES\" typevalue=\"1\" length=\"4\" description=\"\" datatype=\"numeric\"/>" +
				"<field name=\"BAD\" typevalue=\"x\" length=\"4\" description=\"\" datatype=\"numeric\"/>" +
				"<field name=\"AGAIN\" typevalue=\"1\" length=\"2\" description=\"\" datatype=\"numeric\"/>" +
				"<field name=\"SOURCE\" typevalue=\"8\" length=\"4\" description=\"\" datatype=\"ipv4\"/>" +
				"</fields>");
			StoreTemplate();

			Version9Generator generator = new Version9Generator();

			Assert.Equal(new ushort[] { 1, 8 }, generator.Template2.Fields.Select(f => f.FieldType));
			NumericField fresh = (NumericField)generator.Template2.FieldsByType[1];
			// A fresh field takes the file's name and length 4 and the range 1 to uint.MaxValue.
			Assert.Equal(new object[] { "BYTES", (ushort)4, 1UL, (ulong)uint.MaxValue }, new object[] { fresh.Name, fresh.FieldLength, fresh.LowValue, fresh.HighValue });
			NumericField stored = (NumericField)generator.Template1.FieldsByType[1];
			// The stored field keeps length 8 and bounds 5 to 9 but takes its name from the file,
			// and the template also gains type 8 from the definitions.
			Assert.Equal(new object[] { "BYTES", (ushort)8, 5UL, 9UL }, new object[] { stored.Name, stored.FieldLength, stored.LowValue, stored.HighValue });
			Assert.Equal(2, generator.Template1.Fields.Count);
		}

		[Fact]
		public void EmbeddedDefinitionsFillEveryTemplate() {
			Version9Generator generator = new Version9Generator();
			foreach (Template template in new[] { generator.Template1, generator.Template2, generator.Template3, generator.Template4, generator.Template5 }) {
				// With no definitions file, every template gets 72 fields, and type 22 must have
				// the FirstFlow data type.
				Assert.Equal(72, template.Fields.Count);
			}
			Assert.Equal(FieldDefinition.DataTypeEnum.FirstFlow, generator.Template1.FieldsByType[22].FieldDefinition.DataType);
		}

		[Fact]
		public void SettingsFileFromAnOldVersionIsMigrated() {
			StoreTemplate();
			XmlDocument saved = new XmlDocument();
			saved.Load(m_sSettingsFile);
			string stored = saved.SelectSingleNode("/settings/Version9Template1").InnerText;
			// Rewrites the file in the older configuration, setting and value layout with the same
			// stored text.
			File.WriteAllText(m_sSettingsFile, "<configuration><setting name=\"Version9Template1\"><value>" + stored + "</value></setting></configuration>");

			Field field = new Settings().Version9Template1.Fields.Single();

			Assert.Equal(new object[] { (ushort)1, (ushort)8 }, new object[] { field.FieldType, field.FieldLength });
		}
	}
}
