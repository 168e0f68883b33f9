/*
 * Numeric codes for the version 8 aggregation schemes. Each scheme class returns its own code
 * through its AggregationMethod property.
 */
using System.Windows.Forms;

namespace NetFlowGenerator.Version8 {
	public enum AggregationMethod {
		RouterAS					= 0x01,
		RouterProtoPort				= 0x02,
		RouterSrcPrefix				= 0x03,
		RouterDstPrefix				= 0x04,
		RouterPrefix				= 0x05,
		DestOnly					= 0x06,
		SrcDst						= 0x07,
		FullFlow					= 0x08,
		TosAS						= 0x09,
		TosProtoPort				= 0x0A,
		TosSrcPrefix				= 0x0B,
		TosDstPrefix				= 0x0C,
		TosPrefix					= 0x0D,
		PrePortProtocol				= 0x0E,
	}
}
