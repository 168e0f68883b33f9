/*
 * A field that carries a string value. It passes 0 as its numeric value to the base, and displays
 * as the field name followed by the string in quotes, for example: Name, "abc".
 */
using System;

namespace NetFlowGenerator.Version9 {
	[Serializable]
	public class StringField : Field {
		private string		m_sValue;

		public StringField(FieldDefinition definition, string value) : base(definition, 0) {
			m_sValue = value;
		}

		public string Value {
			get { return m_sValue; }
			set { m_sValue = value; }
		}

		public override string DisplayString {
			get {
				return string.Format("{0}, \"{1}\"", this.FieldDefinition.Name, this.Value);
			}
		}
	}
}
