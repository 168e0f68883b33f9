using System;

namespace NetFlowGenerator.Version9
{
    /// <summary>
    /// Field holding a number range; values are generated between LowValue and HighValue.
    /// </summary>
    [Serializable()]
    public class NumericField : Field
    {
        private UInt64      m_iLowValue;
        private UInt64      m_iHighValue;

        public NumericField( FieldDefinition definition,
            ushort fieldLength, UInt64 low, UInt64 high ) : base( definition, fieldLength)
        {
            this.m_iLowValue        = low;
            this.m_iHighValue       = high;
        }

        public UInt64 LowValue
        {
            get { return this.m_iLowValue; }
            set { this.m_iLowValue = value; }
        }

        public UInt64 HighValue
        {
            get { return this.m_iHighValue; }
            set { this.m_iHighValue = value; }
        }

        public override string DisplayString
        {
            get
            {
                return String.Format( "{0}, {1} bytes, {2} to {3}",
                    this.FieldDefinition.Name,
                    this.FieldLength,
                    LowValue.ToString(),
                    HighValue.ToString() );
            }
        }
    }
}
