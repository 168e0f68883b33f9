/*
 * Turns one field element of the version 9 definition XML into a read-only description: name, type
 * number, default length, variable-length flag, description, data type and, for numeric fields, an
 * optional value range. The constructor does all the parsing and the properties only return what
 * it stored.
 */
namespace NetFlowGenerator.Version9
{
	using System;
	using System.Xml;

	public class FieldDefinition
	{
		String	m_sName;
		UInt16	m_iType;
		UInt16	m_iDefaultLength;
		Boolean m_bVariableLength;
		String	m_sDescription;
		DataTypeEnum m_dtDataType;
		UInt64? m_iMinValue = null;
		UInt64? m_iMaxValue = null;

		public enum DataTypeEnum
		{
			Numeric,
			IPv4,
			IPv6,
			MAC,
			String,
			FirstFlow,
			LastFlow,
			EngineId,
			EngineType
		}

		public FieldDefinition(XmlElement element)
		{
			this.m_sName = element.GetAttribute("name");
			// UInt16.Parse throws when typevalue or length is missing or not a number from 0 to
			// 65535, so such an element yields no definition.
			this.m_iType = UInt16.Parse(element.GetAttribute("typevalue"));
			this.m_iDefaultLength = UInt16.Parse(element.GetAttribute("length"));
			
			if (element.HasAttribute("variablelength"))
				this.m_bVariableLength = Boolean.Parse(element.GetAttribute("variablelength"));
			
			this.m_sDescription = element.GetAttribute("description");

			// Without a datatype attribute the field stays Numeric, the enum's first member;
			// Enum.Parse ignores case here, so "ipv4" and "IPv4" both match.
			if (element.HasAttribute("datatype"))
			{
				this.m_dtDataType = (DataTypeEnum) Enum.Parse(typeof(DataTypeEnum), element.GetAttribute("datatype"), true);
			}

			if (this.m_dtDataType == DataTypeEnum.Numeric)
			{
				UInt64 minValue = 0;
				UInt64 maxValue = 0;

				// A bound that is absent or not a valid UInt64 stays null, and non-numeric types
				// never get bounds.
				if (element.HasAttribute("minvalue") && UInt64.TryParse(element.GetAttribute("minvalue"), out minValue))
					this.m_iMinValue = minValue;
				if (element.HasAttribute("maxvalue") && UInt64.TryParse(element.GetAttribute("maxvalue"), out maxValue))
					this.m_iMaxValue = maxValue;
			}
		}

		public String Name
		{
			get
			{
				return this.m_sName;
			}
		}

		public UInt16 Type
		{
			get
			{
				return this.m_iType;
			}
		}

		public UInt16 DefaultLength
		{
			get
			{
				return this.m_iDefaultLength;
			}
		}

		public Boolean VariableLength
		{
			get
			{
				return this.m_bVariableLength;
			}
		}

		public String Description
		{
			get
			{
				return this.m_sDescription;
			}
		}

		public DataTypeEnum DataType
		{
			get
			{
				return this.m_dtDataType;
			}
		}

		public UInt64 MinValue
		{
			get
			{
				// Falls back to 1 when no minvalue was read, while MaxValue below falls back to
				// UInt64.MaxValue.
				return this.m_iMinValue ?? 1;
			}
		}

		public UInt64 MaxValue
		{
			get
			{
				return this.m_iMaxValue ?? UInt64.MaxValue;
			}
		}
	}
}
