/*
 * Template field holding low and high hardware addresses as byte arrays. Two static helpers
 * convert between colon-separated hex text and six-byte arrays. DataFlowset draws values between
 * LowValue and HighValue, and DisplayString prints both bounds through MacAddressToString.
 */
using System;
using System.Text;

namespace NetFlowGenerator.Version9
{
    [Serializable()]
    public class MacAddressField : Field
    {
        private byte[]     m_ayLowValue;
        private byte[]     m_ayHighValue;

        public MacAddressField( FieldDefinition definition, 
            ushort fieldLength, byte[] low, byte[] high ) : base( definition, fieldLength)
        {
            this.m_ayLowValue       = low;
            this.m_ayHighValue      = high;
        }

        public static byte[] ParseMacAddress( string input )
        {
            // Only colons are removed. With another separator the 2-character slices no longer
            // line up, and Byte.Parse throws FormatException. Fewer than 12 remaining characters
            // make Substring throw, and characters past the twelfth are ignored.
            input = input.Replace( ":", string.Empty );

            byte[] result = new byte[6];

            // Example: "00:1a:2B:3c:4D:5e" becomes "001a2B3c4D5e" and parses to 0x00, 0x1A, 0x2B,
            // 0x3C, 0x4D, 0x5E; hex parsing accepts either case.
            result[ 0 ] = Byte.Parse( input.Substring( 0, 2 ), System.Globalization.NumberStyles.HexNumber );
            result[ 1 ] = Byte.Parse( input.Substring( 2, 2 ), System.Globalization.NumberStyles.HexNumber );
            result[ 2 ] = Byte.Parse( input.Substring( 4, 2 ), System.Globalization.NumberStyles.HexNumber );
            result[ 3 ] = Byte.Parse( input.Substring( 6, 2 ), System.Globalization.NumberStyles.HexNumber );
            result[ 4 ] = Byte.Parse( input.Substring( 8, 2 ), System.Globalization.NumberStyles.HexNumber );
            result[ 5 ] = Byte.Parse( input.Substring( 10, 2 ), System.Globalization.NumberStyles.HexNumber );

            return result;
        }

        public static string MacAddressToString( byte[] input )
        {
            System.Text.StringBuilder result = new StringBuilder();

            // Produces upper-case two-digit hex joined by colons, using at most six bytes: { 0x0A,
            // 0xFF } gives "0A:FF". An empty array throws IndexOutOfRangeException at the first
            // byte.
            result.Append( input[0].ToString( "X2" ) );

            for( int i = 1; i < input.Length && i < 6; i++ )
            {
                result.Append( ":" );
                result.Append( input[i].ToString( "X2" ) );
            }

            return result.ToString();
        }

        public byte[] LowValue
        {
            get { return this.m_ayLowValue; }
            set { this.m_ayLowValue = value; }
        }

        public byte[] HighValue
        {
            get { return this.m_ayHighValue; }
            set { this.m_ayHighValue = value; }
        }

        public override string DisplayString
        {
            get 
            { 
                // A null bound reaches MacAddressToString and throws there.
                return String.Format( "{0}, {1} bytes, {2} to {3}",
                    this.FieldDefinition.Name,
                    this.FieldLength,
                    MacAddressToString(LowValue),
                    MacAddressToString(HighValue) ); 
            }
        }
    }
}
