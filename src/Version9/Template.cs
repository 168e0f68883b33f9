/*
 * Describes one version 9 template. It holds the template ID, an ordered field list and a
 * type-keyed lookup. Only selected fields count toward Count and Length, and only they are written
 * by WriteTemplate. The lookup is not serialized, so FieldsByType recreates it when it is null and
 * refills it when its size differs from the list. The ID setter rejects values below 256, so 255
 * throws and 256 is accepted.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace NetFlowGenerator.Version9 {
	[Serializable]
	public class Template {
		private ushort						m_iTemplateId;
		private bool						m_bSelected			= false;
		private BindingList<Field>			m_listFields		= new BindingList<Field>();
		[NonSerialized]
		private Dictionary<ushort, Field>	m_dicFieldsByType	= new Dictionary<ushort, Field>();
		private Pair<byte>					m_pDatasetsPerPacket = new Pair<byte>();

		public Template() {
		}

		public Dictionary<ushort, Field> FieldsByType {
			get {
				if (m_dicFieldsByType == null) {
					m_dicFieldsByType = new Dictionary<ushort, Field>();
				}
				// When refilling, a type that is already present keeps its first field, and later
				// fields of the same type are skipped.
				if (m_dicFieldsByType.Count != m_listFields.Count) {
					foreach (Field field in m_listFields) {
						if (!m_dicFieldsByType.ContainsKey(field.FieldType)) {
							m_dicFieldsByType.Add(field.FieldType, field);
						}
					}
				}
				return m_dicFieldsByType;
			}
		}

		public BindingList<Field> Fields {
			get { return m_listFields; }
		}
		
		public ushort TemplateId {
			get { return m_iTemplateId; }
			set {
				if (value < 256) {
					throw new ApplicationException("The template ID must be greater than 255.");
				}
				m_iTemplateId = value;
			}
		}
		
		/// <summary>
		/// Returns a string that represents an instance of this class.
		/// </summary>
		public virtual string DisplayString {
			get {
				return string.Format("Flowset {0}", this.TemplateId);
			}
		}

		/// <summary>
		/// Gets or sets whether this template is selected.
		/// </summary>
		public bool Selected {
			get { return m_bSelected; }
			set { m_bSelected = value; }
		}

		/// <summary>
		/// Recreated here if the field is null, so callers always receive an instance.
		/// </summary>
		public Pair<byte> DatasetsPerPacket {
			get {
				if (m_pDatasetsPerPacket == null) {
					m_pDatasetsPerPacket = new Pair<byte>();
				}
				return m_pDatasetsPerPacket;
			}
		}

		public ushort Length {
			get {
				// 4 header bytes plus 4 per selected field, so 3 selected fields give 16.
				ushort iLength = 4; //	Header
				foreach (Field field in m_listFields) {
					if (field.Selected) {
						iLength += 4;
					}
				}
				return iLength;
			}
		}

		public ushort Count {
			get {
				ushort iCount = 0;
				foreach (Field field in m_listFields) {
					if (field.Selected) {
						iCount++;
					}
				}
				return iCount;
			}
		}

		public void AddField(Field field) {
			m_listFields.Add(field);
			// Dictionary.Add throws if a field of the same type is already stored.
			m_dicFieldsByType.Add(field.FieldDefinition.Type, field);
		}

		public void WriteTemplate(byte[] bytes, int startPosition) {
			// Writes the ID and the selected-field count, then one type and length pair per
			// selected field. The buffer needs Length bytes from startPosition.
			FlowGenerator.GetBytes(TemplateId).CopyTo(bytes, startPosition);
			FlowGenerator.GetBytes(Count).CopyTo(bytes, startPosition + 2);
			startPosition += 4;
			foreach (Field field in m_listFields) {
				if (field.Selected) {
					FlowGenerator.GetBytes(field.FieldType).CopyTo(bytes, startPosition);
					FlowGenerator.GetBytes(field.FieldLength).CopyTo(bytes, startPosition + 2);
					startPosition += 4;
				}
			}
		}
	}
}
