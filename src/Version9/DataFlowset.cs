/*
 * Builds one version 9 data flowset from a Template and a NetFlowSimulator, then writes it into a
 * packet buffer. The constructor produces every value up front: it walks the template's selected
 * fields Count times and stores each field with its value. It sums their lengths and rounds the
 * total up to a multiple of four. WriteFlowset then writes the flowset id, that length and the
 * stored values in list order, drawing no new random values.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NetFlowGenerator.Version9
{
    public class DataFlowset
    {
        private ushort		m_iFlowsetId;
        /// <summary>
        /// Starts at 4 to count the 2-byte flowset id and 2-byte length that WriteFlowset puts
        /// ahead of the field data.
        /// </summary>
        private ushort		m_iLength	= 4;
        /// <summary>
        /// Bytes added by the rounding step; they are already included in m_iLength.
        /// </summary>
        private byte        m_yPaddingBytes;
        private byte		m_yCount;
        private List<FieldValue>	m_listFieldValues	= new List<FieldValue>();

		public DataFlowset( NetFlowSimulator simulator, Template template)
		{
			this.m_iFlowsetId   = template.TemplateId;
			// Number of repetitions is drawn from the template's DatasetsPerPacket. Zero leaves a
			// flowset of only the 4 header bytes.
			this.m_yCount       = simulator.Generator.GenerateValue( template.DatasetsPerPacket );

            // Starts as the milliseconds from the Unix epoch to the simulator's start time in UTC.
            // A FirstFlow field overwrites it, and a LastFlow field adds to whatever it holds at
            // that moment, so the value carries across fields and repetitions.
            ulong firstTime = (ulong)simulator.StartedTime.ToUniversalTime().Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
            // Milliseconds elapsed since the simulator started, measured against DateTime.Now. It
            // is the upper bound for both time fields.
            ulong nowTime = (((ulong)DateTime.Now.Subtract(simulator.StartedTime).TotalMilliseconds));

			// Each pass appends one full set of selected fields; unselected fields add neither a
			// value nor length.
			for (int i=0; i< this.m_yCount; i++)
            {
				foreach(Field field in template.Fields)
				{
					if (field.Selected)
					{
                        object value = null;

                        // A field that matches none of these four types is still stored, with a
                        // null value, and its length still counts.
                        if (field is IPAddressField)
                        {
                            IPAddressField ipAddressField = (IPAddressField)field;
                            // WriteFlowset casts the stored value to byte[], so the generator must
                            // return a byte array here and for MAC ranges, or writing throws
                            // InvalidCastException.
                            value = simulator.Generator.GenerateValue(ipAddressField.LowValue, ipAddressField.HighValue);
                        }
                        else if (field is MacAddressField)
                        {
                            MacAddressField macAddressField = (MacAddressField)field;
                            value = simulator.Generator.GenerateValue(macAddressField.LowValue, macAddressField.HighValue);
                        }
                        else if (field is NumericField)
                        {
                            NumericField numericField = (NumericField)field;

                            switch (field.FieldDefinition.DataType)
                            {
                                // These two types ignore the field's range and take their byte
                                // from the simulator's V5Header.
                                case FieldDefinition.DataTypeEnum.EngineId:
                                    value = simulator.V5Header.EngineId;
                                    break;
                                case FieldDefinition.DataTypeEnum.EngineType:
                                    value = simulator.V5Header.EngineType;
                                    break;
                                // The drawn value is an age subtracted from nowTime. With nowTime
                                // 5000, a draw of 2000 gives 3000 and a draw of 7000 gives 0, so
                                // the result stays between 0 and nowTime.
                                case FieldDefinition.DataTypeEnum.FirstFlow:
                                    firstTime = simulator.Generator.GenerateValue(numericField.LowValue, numericField.HighValue);
                                    if (firstTime > nowTime)
                                        firstTime = 0;
                                    else
                                        firstTime = nowTime - firstTime;
                                    value = firstTime;
                                    break;
                                // Adds the drawn span to firstTime and caps the sum at nowTime:
                                // firstTime 3000, span 4000 and nowTime 5000 give 5000. If no
                                // FirstFlow field came earlier in this set, firstTime still holds
                                // the epoch-based start value or the previous set's value, so
                                // field order in the template matters.
                                case FieldDefinition.DataTypeEnum.LastFlow:
                                    ulong lastTime = firstTime + simulator.Generator.GenerateValue(numericField.LowValue, numericField.HighValue);
                                    if (lastTime > nowTime)
                                        lastTime = nowTime;
                                    value = lastTime;
                                    break;
                                default:
                                    value = simulator.Generator.GenerateValue(numericField.LowValue, numericField.HighValue);
                                    break;
                            }
                        }
                        else if (field is StringField)
                        {
                            value = ((StringField)field).Value;
                        }

                        m_listFieldValues.Add(new FieldValue(field, value));

						// Counting FieldLength per stored value matches how far WriteFlowset
						// advances for each value.
						this.m_iLength += field.FieldLength;
					}
				}
			}

            // Pad out to a 4-byte boundary

            int iInvalidByteCount = this.m_iLength % 4;

            if (iInvalidByteCount > 0)
            {
                // Example: 4 header bytes plus fields of 4, 2 and 1 bytes make 11; 11 % 4 = 3, so
                // 1 padding byte brings the length to 12.
                this.m_yPaddingBytes = (byte)(4 - iInvalidByteCount );
                this.m_iLength += this.m_yPaddingBytes;
            }
		}

        /// <summary>
        /// Puts the id at startPosition, Length at +2, and the stored values back to back from +4.
        /// The buffer must reach startPosition + Length. The padding counted in Length is not
        /// written here, so those bytes keep what the buffer already held.
        /// </summary>
        public void WriteFlowset( byte[] bytes, int startPosition )
        {
            FlowGenerator.GetBytes( this.m_iFlowsetId ).CopyTo( bytes, startPosition );
            FlowGenerator.GetBytes( this.m_iLength ).CopyTo( bytes, startPosition + 2 );
            startPosition += 4;

            foreach (FieldValue fieldValue in m_listFieldValues)
            {
                if (fieldValue.Field is IPAddressField)
                {
                    ((byte[])fieldValue.Value).CopyTo(bytes, startPosition);
                }
                else if (fieldValue.Field is MacAddressField)
                {
                    ((byte[])fieldValue.Value).CopyTo(bytes, startPosition);
                }
                else if (fieldValue.Field is NumericField)
                {
                    // Accepts every numeric type that was stored, such as the boxed byte from
                    // V5Header or the ulong time values, by widening to ulong.
                    ulong ulV = System.Convert.ToUInt64(fieldValue.Value);
                    byte[] bVal = System.BitConverter.GetBytes(ulV);

                    // Reversing on little-endian hosts puts the most significant byte first.
                    if (System.BitConverter.IsLittleEndian)
                        System.Array.Reverse(bVal);

                    // Copies the last FieldLength bytes, the low-order ones: 0x1234 in a 2-byte
                    // field writes 12 34, and higher bytes are dropped. A FieldLength above 8
                    // makes the source index negative, and Array.Copy throws.
                    System.Array.Copy(bVal, (8 - fieldValue.Field.FieldLength), bytes, startPosition, fieldValue.Field.FieldLength);
                }
                else if (fieldValue.Field is StringField)
                {
                    // Encoded with the system code page; an encoding longer than FieldLength is
                    // cut to it, so the next field keeps its bytes.
                    byte[] stringBytes = System.Text.Encoding.Default.GetBytes((fieldValue.Field as StringField).Value);
                    // This reads the field's current Value, not the stored one. A shorter encoding
                    // leaves the rest of the field's bytes as they were in the buffer.
                    System.Array.Copy(stringBytes, 0, bytes, startPosition, Math.Min(stringBytes.Length, fieldValue.Field.FieldLength));
                }

                // Advances by FieldLength even when nothing was written for a null value, keeping
                // positions in line with Length.
                startPosition += fieldValue.Field.FieldLength;
            }
        }

        public ushort FlowsetId
        {
            get { return this.m_iFlowsetId; }
        }

        public ushort Length
        {
            get { return this.m_iLength; }
        }

        public byte Count
        {
            get { return this.m_yCount; }
        }

        /// <summary>
        /// Pairs a template field with the value made for it in one repetition; the constructor
        /// fills the list and WriteFlowset reads it in insertion order.
        /// </summary>
        public class FieldValue
        {
            private Field m_fField;
            private object m_oValue;

            public FieldValue(Field field, object value)
            {
                m_fField = field;
                m_oValue = value;
            }

            public Field Field
            {
                get { return this.m_fField; }
            }

            public object Value
            {
                get { return this.m_oValue; }
            }

        }
    }
}
