/*
 * Builds a NetFlow version 9 generator from five templates kept in the application settings and
 * field definitions read from XML. The constructor turns each field element into a FieldDefinition
 * and, through AddFieldDefinitionToTemplate, either updates the matching field in each template or
 * adds a new typed field with a default value range. MinimumUptime scans the selected templates'
 * switched-time fields through GetMinimumUptime, the refresh settings are only stored, and
 * GeneratePacket always throws.
 */
namespace NetFlowGenerator
{
	using System;
	using System.IO;
	using System.Xml;
	using System.Reflection;
	using System.Windows.Forms;
	using System.Net;
	using System.Collections.Generic;
	
	using NetFlowGenerator.Properties;
	using NetFlowGenerator.Net;
	using NetFlowGenerator.Version9;

	public class Version9Generator
		: FlowGenerator
	{
		public enum TemplateRefreshType
		{
			Seconds,
			Packets
		}

		private const UInt16 Version = 9;

		private Template m_v9Template1;
		private Template m_v9Template2;
		private Template m_v9Template3;
		private Template m_v9Template4;
		private Template m_v9Template5;

		/// <summary>
		/// A new generator starts with RefreshType at Seconds, the enum's first member, and
		/// RefreshValue at 300.
		/// </summary>
		private TemplateRefreshType m_trtRefreshType;
		private UInt32 m_iRefreshValue = 300;

		public Version9Generator()
		{
			Settings settings = new Settings();
			this.m_v9Template1 = settings.Version9Template1;
			this.m_v9Template2 = settings.Version9Template2;
			this.m_v9Template3 = settings.Version9Template3;
			this.m_v9Template4 = settings.Version9Template4;
			this.m_v9Template5 = settings.Version9Template5;

			Dictionary<UInt16, FieldDefinition> definitions = new Dictionary<UInt16, FieldDefinition>();

			XmlDocument document;

			// The XML file is looked for next to the executable; when it is absent, or present but
			// fails to load, the copy embedded in the assembly is used instead.
			String currentDirectory = Path.GetDirectoryName(Application.ExecutablePath);
			String fieldDefinitionFile = Path.Combine(currentDirectory, "Version9FieldDefinitions.xml");

			if (File.Exists(fieldDefinitionFile))
			{
				document = new XmlDocument();

				try
				{
					document.Load(fieldDefinitionFile);
				}
				catch (Exception)
				{
					document = this.LoadFieldDefinitionsFromAssembly();
				}
			}
			else
			{
				document = this.LoadFieldDefinitionsFromAssembly();
			}
			
			foreach (XmlElement element in document.SelectNodes("/fields/field"))
			{
				try
				{
					FieldDefinition fieldDefinition = new FieldDefinition(element);
					// Adding to the dictionary first means a second element with the same type
					// number throws here and reaches no template; any exception from an element
					// ends its processing at that point and is swallowed, so later elements still
					// load.
					definitions.Add(fieldDefinition.Type, fieldDefinition);

					this.AddFieldDefinitionToTemplate(this.m_v9Template1, fieldDefinition);
					this.AddFieldDefinitionToTemplate(this.m_v9Template2, fieldDefinition);
					this.AddFieldDefinitionToTemplate(this.m_v9Template3, fieldDefinition);
					this.AddFieldDefinitionToTemplate(this.m_v9Template4, fieldDefinition);
					this.AddFieldDefinitionToTemplate(this.m_v9Template5, fieldDefinition);
				}
				catch (Exception)
				{ }
			}
		}

		/// <summary>
		/// Reads the definitions embedded under the resource name below; exceptions from a missing
		/// or malformed resource are not caught by the constructor.
		/// </summary>
		private XmlDocument LoadFieldDefinitionsFromAssembly()
		{
			XmlDocument document = new XmlDocument();
			using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("NetFlowGenerator.Version9FieldDefinitions.xml"))
			{
				document.Load(stream);
			}
			return document;
		}

		private void AddFieldDefinitionToTemplate(Template template, FieldDefinition fieldDefinition)
		{
			IPAddress ipv4MinimumValue = IPAddress.Parse("1.0.0.1");
			IPAddress ipv4MaximumValue = IPAddress.Parse("223.255.255.254");

			IPAddress ipv6MinimumValue = IPAddress.Parse("2000::");
			IPAddress ipv6MaximumValue = IPAddress.Parse("2FFF:FFFF:FFFF:FFFF:FFFF:FFFF:FFFF:FFFF");

			Byte[] macMinimumValue = new Byte[6] {
				0x00, 0x00,
				0x00, 0x00,
				0x00, 0x00
			};

			Byte[] macMaximumValue = new Byte[6] {
				0xFF, 0xFF,
				0xFF, 0xFF,
				0xFF, 0xFF
			};

			// A field of this type already in the template only receives the new definition and
			// keeps its current value range; the switch below runs only for types the template
			// lacks.
			if (template.FieldsByType.ContainsKey(fieldDefinition.Type))
			{
				template.FieldsByType[fieldDefinition.Type].FieldDefinition = fieldDefinition;
				return;
			}

			switch (fieldDefinition.DataType)
			{
				case FieldDefinition.DataTypeEnum.IPv4:
					template.AddField(new IPAddressField(fieldDefinition, 4, ipv4MinimumValue, ipv4MaximumValue));
					break;
				case FieldDefinition.DataTypeEnum.IPv6:
					template.AddField(new IPAddressField(fieldDefinition, 16, ipv6MinimumValue, ipv6MaximumValue));
					break;
				case FieldDefinition.DataTypeEnum.MAC:
					template.AddField(new MacAddressField(fieldDefinition, 6, macMinimumValue, macMaximumValue));
					break;
				case FieldDefinition.DataTypeEnum.Numeric:
				case FieldDefinition.DataTypeEnum.FirstFlow:
				case FieldDefinition.DataTypeEnum.LastFlow:
				case FieldDefinition.DataTypeEnum.EngineId:
				case FieldDefinition.DataTypeEnum.EngineType:
					// This is the largest value that fits in DefaultLength bytes. For example, a
					// length of 2 gives 2^16 - 1 = 65535 and a length of 4 gives 4294967295; 8 bytes
					// or more give UInt64.MaxValue, since 2^64 is past UInt64. It is then clamped to
					// the definition's MaxValue.
					UInt64 highValue = (fieldDefinition.DefaultLength >= 8) ? UInt64.MaxValue : (UInt64) Math.Pow(2, fieldDefinition.DefaultLength * 8) - 1;

					// For example, a 3-byte field gives 16777215, and a definition whose MaxValue
					// is 1000 lowers that to 1000; the low bound is the definition's MinValue,
					// which is 1 when unset.
					if (highValue > fieldDefinition.MaxValue)
						highValue = fieldDefinition.MaxValue;

					template.AddField(new NumericField(fieldDefinition, fieldDefinition.DefaultLength, fieldDefinition.MinValue, highValue));
					break;
				case FieldDefinition.DataTypeEnum.String:
					template.AddField(new StringField(fieldDefinition, String.Empty));
					break;
				default:
					break;
			}
		}

		public override String Name
		{
			get
			{
				return "Version 9";
			}
		}

		/// <summary>
		/// Always throws an ApplicationException, whatever the simulator.
		/// </summary>
		public override PacketDotNet.UdpPacket GeneratePacket(NetFlowSimulator simulator)
		{
			throw new ApplicationException("The demo version supports only one NetFlow V5 router.");
		}

		public Template Template1
		{
			get
			{
				return m_v9Template1;
			}
		}

		public Template Template2
		{
			get
			{
				return m_v9Template2;
			}
		}

		public Template Template3
		{
			get
			{
				return m_v9Template3;
			}
		}

		public Template Template4
		{
			get
			{
				return m_v9Template4;
			}
		}

		public Template Template5
		{
			get
			{
				return m_v9Template5;
			}
		}

		public TemplateRefreshType RefreshType
		{
			get
			{
				return m_trtRefreshType;
			}
			set
			{
				m_trtRefreshType = value;
			}
		}

		public UInt32 RefreshValue
		{
			get
			{
				return m_iRefreshValue;
			}
			set
			{
				m_iRefreshValue = value;
			}
		}
		
		private void GetMinimumUptime(Template template, ref UInt32 value)
		{
			if (template.Selected)
			{
				// Only selected templates count, and FIRST_SWITCHED is checked before
				// LAST_SWITCHED, so a template holding both contributes only its FIRST_SWITCHED
				// range; a field that is not a NumericField adds nothing.
				if (template.FieldsByType.ContainsKey((UInt16) FieldEnum.FIRST_SWITCHED))
				{
					Field field = template.FieldsByType[( UInt16 ) FieldEnum.FIRST_SWITCHED];

					// The value only rises to the field's HighValue: starting at 0 with a
					// HighValue of 5000 it becomes 5000, and a later template with 3000 leaves it
					// at 5000.
					if (field is NumericField)
						value = (UInt32) ((value < ((NumericField) field).HighValue) ? ((NumericField) field).HighValue : value);
				}
				else if (template.FieldsByType.ContainsKey((UInt16) FieldEnum.LAST_SWITCHED))
				{
					Field field = template.FieldsByType[(UInt16) FieldEnum.LAST_SWITCHED];

					if (field is NumericField)
						value = (UInt32) ((value < ((NumericField) field).HighValue) ? ((NumericField) field).HighValue : value);
				}
			}
		}

		/// <summary>
		/// Starting from 0, keeps the largest such HighValue over all five templates, so it stays 0
		/// when no selected template has either field.
		/// </summary>
		public override UInt32 MinimumUptime
		{
			get
			{
				UInt32 minimumUptime = 0;

				this.GetMinimumUptime(this.m_v9Template1, ref minimumUptime);
				this.GetMinimumUptime(this.m_v9Template2, ref minimumUptime);
				this.GetMinimumUptime(this.m_v9Template3, ref minimumUptime);
				this.GetMinimumUptime(this.m_v9Template4, ref minimumUptime);
				this.GetMinimumUptime(this.m_v9Template5, ref minimumUptime);

				return minimumUptime;
			}
		}
	}
}
