/*
 * Pairs a version label with the NetFlowSimulatorEditor that belongs to it. Both are set once in
 * the constructor and can only be read afterwards.
 */
namespace NetFlowGenerator
{
    public sealed class FlowGeneratorVersionListItem
    {
        private string                  m_sVersionString;
        private NetFlowSimulatorEditor	m_formEditor;

        public FlowGeneratorVersionListItem( string versionString, NetFlowSimulatorEditor editor )
        {
			this.m_sVersionString	= versionString;
			this.m_formEditor		= editor;
        }

        public string VersionString
        {
            get { return this.m_sVersionString; }
        }

        public NetFlowSimulatorEditor Editor
        {
            get { return this.m_formEditor; }
        }
    }
}
