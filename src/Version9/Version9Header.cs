/*
 * Holds the time of the last refresh. It starts at DateTime.MinValue until a caller sets it.
 */
using System;
using System.ComponentModel.Design;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using PacketDotNet;

namespace NetFlowGenerator.Version9 {
	public class Version9Header {
		private DateTime m_dtLastRefresh = DateTime.MinValue;

		public Version9Header() {
		}
		
		//	Version 9 Header
		public DateTime LastRefresh {
			get { return m_dtLastRefresh; }
			set { m_dtLastRefresh = value; }
		}
	}
}
