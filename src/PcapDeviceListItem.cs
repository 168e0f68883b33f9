/*
 * Wraps a SharpPcap live capture device and, when it can, links the device to the matching .NET
 * NetworkInterface. The interface list is read once, and each instance searches it when
 * constructed. Name returns the interface's name when a match was found and the device description
 * otherwise.
 */
using System;
using SharpPcap;
using System.Net.NetworkInformation;

namespace NetFlowGenerator
{
    public class PcapDeviceListItem
    {
        private readonly static NetworkInterface[] sm_niNetworkInterfaces;

        /// <summary>
        /// Runs once before the type is first used, so interfaces that appear later are never
        /// matched.
        /// </summary>
        static PcapDeviceListItem(){
            sm_niNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
        }

        private SharpPcap.LibPcap.LibPcapLiveDevice      m_pdDevice;
        private NetworkInterface    m_niNetworkInterface;

        public PcapDeviceListItem( SharpPcap.LibPcap.LibPcapLiveDevice device )
        {
            this.m_pdDevice = device;

            // Takes the first interface whose Id occurs anywhere inside the device name; this is a
            // containment test, not an equality test. With no match the field stays null.
            foreach( NetworkInterface ni in sm_niNetworkInterfaces )
            {
                if( m_pdDevice.Name.Contains( ni.Id ) )
                {
                    m_niNetworkInterface = ni;
                    break;
                }
            }
        }

        public SharpPcap.LibPcap.LibPcapLiveDevice PcapDevice
        {
            get { return this.m_pdDevice; }
        }

        public NetworkInterface NetworkInterface
        {
            get { return this.m_niNetworkInterface; }
        }

        public string Name
        {
            get
            {
                if( m_niNetworkInterface != null )
                    return m_niNetworkInterface.Name;

                return m_pdDevice.Description;
            }
        }
    }
}
