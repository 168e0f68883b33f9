using System;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using System.ComponentModel;
using PacketDotNet;

using SharpPcap;
using System.Diagnostics;

namespace NetFlowGenerator
{
    /// <summary>
    /// Serializable, but only the address, version name, packet interval and V5 header are kept;
    /// every other field comes back as its default after deserialization.
    /// </summary>
    [Serializable()]
    public class NetFlowSimulator : INotifyPropertyChanged
    {

        #region properties for the UI

        // Not kept: the handlers are the listening window's.
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                // An InvalidOperationException thrown by a handler is dropped so the send loop
                // keeps going.
                try
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(info));
                }
                catch (InvalidOperationException)
                {

                }
            }

        }

        #endregion

        #region constructor, simulator startor, worker, and destructor

        public NetFlowSimulator()
        {
        }

        public void Stop()
        {
            m_bContinue = false;
            // Before the first Start there is no stop event; only the flag is cleared.
            if (m_mreStop != null)
            {
                m_mreStop.Set();
            }

        }

        public void Start(int packetLimit, int minuteLimit)
        {
            // Also restores 1500 after deserialization, where the non-serialized m_iMTU is 0.
            if (m_iMTU < 32)
            {
                m_iMTU = 1500;
            }
            m_iPacketsToSend = packetLimit;
            m_iTotalTimeToSend = minuteLimit;
            m_iPacketsSent = 0;
            m_iFlowsSeen = 0;
            V9Header.LastRefresh = System.DateTime.MinValue;   // reset sending template every start

            m_tThread = new Thread(new ThreadStart(GeneratePackets));
            m_bContinue = true;

            // A fresh stop event each run, so a Set left over from an earlier Stop cannot end this
            // run at once.
            m_mreStop = new ManualResetEvent(false);
            if (m_mreFinished == null)
            {
                m_mreFinished = new ManualResetEvent(false);
            }
            else
            {
                // Reused across runs; reset so waiters on Finished block until this run ends.
                m_mreFinished.Reset();
            }
            m_tThread.Start();
        }

        PacketDotNet.EthernetPacket CreateEthernetPacket(OutputSettings settings, PacketDotNet.UdpPacket udpPacket)
        {
            // create the IP packet for this
            PacketDotNet.IPv4Packet ipPacket = new PacketDotNet.IPv4Packet(IPAddress, settings.CollectorEndPoint.Address);
            ipPacket.TimeToLive = 255;
            ipPacket.Protocol = PacketDotNet.ProtocolType.Udp;
            PhysicalAddress hardwareSource = settings.MacAddress;
            PhysicalAddress hardwareDest = settings.GatewayMacAddress;
            PacketDotNet.EthernetPacket ethernetPacket = new PacketDotNet.EthernetPacket(hardwareSource, hardwareDest, PacketDotNet.EthernetType.None);
            ipPacket.PayloadPacket = udpPacket;
            ethernetPacket.PayloadPacket = ipPacket;
            // The UDP checksum covers the IPv4 pseudo-header, so it is computed after the UDP
            // packet is placed inside the IP packet.
            udpPacket.UpdateUdpChecksum();
            ipPacket.UpdateIPChecksum();

            return ethernetPacket;
        }

        void GeneratePackets()
        {
            bool bDone = false;
            PacketDotNet.UdpPacket newUDPPacket = null;

            Trace.WriteLine(String.Format("{0} starting...", this.IPAddress.ToString()));
            try
            {
                long iSmallest = m_fgGenerator.MinimumUptime;
                m_dtActualStartTime = System.DateTime.Now;
                // Backdates the start by the smallest uptime, in milliseconds. For example,
                // MinimumUptime 5000 puts the effective start 5 s before the real start.
                m_dtEffectiveStartTime = m_dtActualStartTime.AddMilliseconds(-iSmallest); // by definition One of the flows has sysuptime of zero
                while (m_bContinue && !bDone)
                {
                    newUDPPacket = m_fgGenerator.GeneratePacket(this);

                    // construct an ethernet packet around the UdpPacket
                    PacketDotNet.EthernetPacket ethernetPacket = CreateEthernetPacket(this.OutputSettings,newUDPPacket);

                    // Compares the whole Ethernet frame, headers included, against m_iMTU.
                    if (ethernetPacket.BytesSegment.Length > m_iMTU)
                    {
                        FragmentAndSendPacket(ethernetPacket, this.OutputSettings.OutputDevice);
                    }
                    else
                    {
                        try
                        {
                            this.OutputSettings.OutputDevice.SendPacket(ethernetPacket);
                        }
                        catch(PcapException)
                        {
                            // adjust mtu to be 8 less
                            m_iMTU -= 8;
                            // The reduced MTU stays on the instance, so later packets and later
                            // Starts use it. For example, one failure at 1500 leaves 1492.
                            Trace.WriteLine(String.Format("adjusted MTU to {0}",m_iMTU));
                            FragmentAndSendPacket(ethernetPacket, this.OutputSettings.OutputDevice);
                        }
                    }
                    // Goes through the property so the UI is notified; PropertyChanged handlers
                    // therefore run on the worker thread.
                    PacketsSent = m_iPacketsSent + 1;
                    // A packet limit or minute limit of zero or less means no limit; with both at
                    // zero or less, only Stop ends the run.
                    if (m_iPacketsToSend > 0 && m_iPacketsSent >= m_iPacketsToSend)
                    {
                        bDone = true;
                    }
                    else if (m_iTotalTimeToSend > 0)
                    {
                        // Measured from the real start, not the backdated one. A limit of 2 ends
                        // after the first packet sent at or after 2 minutes.
                        if ((System.DateTime.Now.Subtract(m_dtActualStartTime)).TotalMinutes >= m_iTotalTimeToSend)
                        {
                            bDone = true;
                        }
                    }
                    // WaitOne returns true as soon as Stop signals, so a Stop cuts the pause
                    // short. An interval of 0 sends back to back, and -1 waits until Stop.
                    if (bDone || m_mreStop.WaitOne(m_iIntervalBetweenPackets))
                    { break; }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("exception in simulator {0}", this.IPAddress.ToString()));
                Trace.WriteLine(ex.ToString());
            }
            finally
            {
                // Signalled in finally, so Finished fires on a limit, a Stop or an exception
                // alike.
                m_mreFinished.Set();
                Trace.WriteLine(String.Format("{0} ending.", this.IPAddress.ToString()));
            }

        }
        private static int sm_iFragmentedPacketId;

        /// <summary>
        /// Sends the frame's IP packet as IPv4 fragments (RFC 791), each in a frame of its own no
        /// longer than m_iMTU. Every fragment's payload but the last is a multiple of 8 bytes; the
        /// fragments share one Identification and keep the original header's addresses, protocol
        /// and TTL. The UDP header, with the checksum of the whole datagram, goes in the first.
        /// </summary>
        void FragmentAndSendPacket(PacketDotNet.EthernetPacket packet, SharpPcap.LibPcap.PcapDevice outputDevice)
        {
            PacketDotNet.IPv4Packet ipPacket = (PacketDotNet.IPv4Packet)packet.PayloadPacket;
            byte[] datagram = ipPacket.PayloadPacket.Bytes;
            // Room for the IP payload once the Ethernet and IP headers are counted, in 8-byte units.
            int iFragmentLength = (m_iMTU - packet.HeaderData.Length - PacketDotNet.IPv4Packet.HeaderMinimumLength) & ~7;
            ushort iId = (ushort)Interlocked.Increment(ref sm_iFragmentedPacketId);

            for (int iOffset = 0; iOffset < datagram.Length; iOffset += iFragmentLength)
            {
                int iLength = Math.Min(iFragmentLength, datagram.Length - iOffset);
                byte[] fragmentData = new byte[iLength];
                Array.Copy(datagram, iOffset, fragmentData, 0, iLength);

                PacketDotNet.IPv4Packet fragment = new PacketDotNet.IPv4Packet(ipPacket.SourceAddress, ipPacket.DestinationAddress);
                fragment.Protocol = ipPacket.Protocol;
                fragment.TimeToLive = ipPacket.TimeToLive;
                fragment.Id = iId;
                fragment.FragmentOffset = iOffset / 8;
                // More Fragments on all but the last.
                fragment.FragmentFlags = (iOffset + iLength < datagram.Length) ? 1 : 0;
                fragment.PayloadData = fragmentData;
                fragment.UpdateCalculatedValues();
                fragment.UpdateIPChecksum();

                PacketDotNet.EthernetPacket ethernetPacket = new PacketDotNet.EthernetPacket(packet.SourceHardwareAddress, packet.DestinationHardwareAddress, packet.Type);
                ethernetPacket.PayloadPacket = fragment;
                ((SharpPcap.IInjectionDevice)outputDevice).SendPacket(ethernetPacket);
            }
        }

        #endregion

        #region various accessors and mutators

        public WaitHandle Finished
        {
            get { return m_mreFinished; }
        }
        public Thread WorkerThread
        {
            get { return m_tThread; }
        }
        public bool Running
        {
            get { return m_tThread != null && m_tThread.IsAlive; }
        }
        public string Name
        {
            get { return m_fgGenerator.Name; }
        }
        public FlowGenerator Generator
        {
            get { return m_fgGenerator; }
            // Setting the generator also overwrites NetFlowVersion with the generator's name.
            set { m_fgGenerator = value; m_sNetFlowVersion = m_fgGenerator.Name; }
        }
        public OutputSettings OutputSettings
        {
            get { return m_osOutputSettings; }
            set { m_osOutputSettings = value; }
        }
        public OutputSettings SecondarySettings
        {
            get { return m_osSecondarySettings; }
            set { m_osSecondarySettings = value; }
        }
        public string NetFlowVersion
        {
            get { return m_sNetFlowVersion; }
            set { m_sNetFlowVersion = value; }
        }
        public Version5Header V5Header
        {
            get { return m_v5Header; }
        }
        public NetFlowGenerator.Version9.Version9Header V9Header
        {
            get
            {
                // Created on demand because the non-serialized field is null after
                // deserialization.
                if (m_v9Header == null)
                {
                    m_v9Header = new NetFlowGenerator.Version9.Version9Header();
                }
                return m_v9Header;
            }
        }
        public IPAddress IPAddress
        {
            get { return m_ipAddress; }
            set { m_ipAddress = value; }
        }
        public int PacketsToSend
        {
            get { return m_iPacketsToSend; }
            set { m_iPacketsToSend = value; }
        }
        public int TotalTimeToSend
        {
            get { return m_iTotalTimeToSend; }
            set { m_iTotalTimeToSend = value; }
        }
        public int PacketsSent
        {
            get { return m_iPacketsSent; }
            private set { 
                if(m_iPacketsSent!=value)
                { 
                    m_iPacketsSent = value;
                    NotifyPropertyChanged("PacketsSent");
                } 
            }
        }
        public System.DateTime StartedTime
        {
            // Returns the backdated start, not the moment the thread began.
            get { return m_dtEffectiveStartTime; }
        }
        public int IntervalBetweenPackets
        {
            get { return m_iIntervalBetweenPackets; }
            set { m_iIntervalBetweenPackets = value; }
        }
        public UInt64 FlowsSeen
        {
            get { return m_iFlowsSeen; }
            set { m_iFlowsSeen = value; }
        }

        #endregion

        #region private instance variables

        private IPAddress m_ipAddress;
       
        // additional parameters for flows generation
        
        private string m_sNetFlowVersion;

        
        

        [NonSerialized]
        private FlowGenerator m_fgGenerator;
        [NonSerialized]
        private OutputSettings m_osOutputSettings;
        [NonSerialized]
        private OutputSettings m_osSecondarySettings;
        [NonSerialized]
        private Thread m_tThread;
        [NonSerialized]
        private ManualResetEvent m_mreStop;
        [NonSerialized]
        private ManualResetEvent m_mreFinished;
        [NonSerialized]
        private bool m_bContinue;

        private int m_iIntervalBetweenPackets;

        // used to limit the number of packets sent and total send time
        [NonSerialized]
        private int m_iPacketsToSend;
        [NonSerialized]
        private int m_iTotalTimeToSend;
        [NonSerialized]
        private System.DateTime m_dtActualStartTime;
        [NonSerialized]
        private System.DateTime m_dtEffectiveStartTime;
        [NonSerialized]
        private Int32 m_iPacketsSent;
        [NonSerialized]
        private UInt64 m_iFlowsSeen;  // the next flow to start.

        private Version5Header m_v5Header = new Version5Header();
        [NonSerialized]
        private NetFlowGenerator.Version9.Version9Header m_v9Header=new NetFlowGenerator.Version9.Version9Header();
        [NonSerialized]
        private Int32 m_iMTU = 1500;  // ethernet default, can be lower

        #endregion


    }

}
