/*
 * Serializable holder for engine type, engine id, sampling mode and a 16-bit sampling interval,
 * each a plain get/set property with no checks. DataFlowset reads EngineId and EngineType from
 * here, not from a field's range, when a template field has one of those data types.
 */
using System;

namespace NetFlowGenerator
{
    [Serializable()]
    public class Version5Header
    {
        private byte        m_yEngineType;
        private byte        m_yEngineId;
        private byte        m_ySamplingMode;
        private ushort      m_iSamplingInterval;

        public Version5Header()
        {
        }

        public byte EngineType
        {
            get { return this.m_yEngineType; }
            set { this.m_yEngineType = value; }
        }

        public byte EngineId
        {
            get { return this.m_yEngineId; }
            set { this.m_yEngineId = value; }
        }

        public byte SamplingMode
        {
            get { return this.m_ySamplingMode; }
            set { this.m_ySamplingMode = value; }
        }

        public ushort SamplingInterval
        {
            get { return this.m_iSamplingInterval; }
            set { this.m_iSamplingInterval = value; }
        }
    }
}
