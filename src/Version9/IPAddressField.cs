/*
 * Template field holding a low and a high IPAddress. DataFlowset passes both to the generator to
 * draw each value, and DisplayString renders the field and its range as text. The setters take any
 * value, including null.
 */
using System;
using System.Net;

namespace NetFlowGenerator.Version9
{
    [Serializable()]
    public class IPAddressField : Field
    {
        private IPAddress   m_ipLowValue;
        private IPAddress   m_ipHighValue;

        public IPAddressField( FieldDefinition definition, 
            ushort fieldLength, IPAddress low, IPAddress high ) : base( definition, fieldLength)
        {
            this.m_ipLowValue       = low;
            this.m_ipHighValue      = high;
        }

        public IPAddress LowValue
        {
            get { return this.m_ipLowValue; }
            set { this.m_ipLowValue = value; }
        }

        public IPAddress HighValue
        {
            get { return this.m_ipHighValue; }
            set { this.m_ipHighValue = value; }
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
