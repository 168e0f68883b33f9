using System.ComponentModel.Design;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using PacketDotNet;

namespace NetFlowGenerator
{
	/// <summary>
	/// Pairs a version list entry with the simulator that owns it, so a selection in the list maps
	/// back to its generator.
	/// </summary>
	public sealed class FlowGeneratorListItem
	{
		private FlowGeneratorVersionListItem	m_liListItem;
		private NetFlowSimulator				m_fgGenerator	= null;
		
		public FlowGeneratorListItem(FlowGeneratorVersionListItem listItem, NetFlowSimulator generator) {
			m_liListItem	= listItem;
			m_fgGenerator	= generator;
		}

		public FlowGeneratorVersionListItem ListItem {
			get { return m_liListItem; }
		}

		public NetFlowSimulator Generator {
			get { return m_fgGenerator; }
		}
	}
}
