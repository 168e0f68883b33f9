namespace NetFlowGenerator.Net {
	/// <summary>
	/// NetFlow version 9 field type numbers (RFC 3954).
	/// </summary>
	public enum FieldEnum : ushort {
		LAST_SWITCHED	= 21,
		FIRST_SWITCHED	= 22,
	}
}
