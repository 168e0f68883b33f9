/*
 * Pairs a version list item with the simulator it belongs to. Both are set once in the constructor
 * and only exposed through read-only properties, and the class has no logic of its own.
 */
using System.ComponentModel.Design;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using PacketDotNet;

namespace NetFlowGenerator
{
	public sealed class FlowGeneratorListItem
	{
		private FlowGeneratorVersionListItem	m_liListItem;
		private NetFlowSimulator				m_nfsSimulator	= null;
		
		public FlowGeneratorListItem(FlowGeneratorVersionListItem listItem, NetFlowSimulator simulator) {
			m_liListItem	= listItem;
			m_nfsSimulator	= simulator;
		}

		public FlowGeneratorVersionListItem ListItem {
			get { return m_liListItem; }
		}

		public NetFlowSimulator Simulator {
			get { return m_nfsSimulator; }
		}
	}
}
