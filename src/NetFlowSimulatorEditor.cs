using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net;

namespace NetFlowGenerator {

    public partial class NetFlowSimulatorEditor : Form {

        public NetFlowSimulatorEditor(List<FlowGenerator> generators) {
            InitializeComponent();

            m_listGenerators = generators;
        }

        private List<FlowGenerator> m_listGenerators;

        /// <summary>
        /// The version 5 generator of the list, whose flow ranges the dialog edits.
        /// </summary>
        private Version5Generator Version5Generator {
            get {
                return m_listGenerators.OfType<Version5Generator>().First();
            }
        }

        protected NetFlowSimulator m_nfsSimulator = null;
        public NetFlowSimulator Simulator {
            get {
                return m_nfsSimulator;
            }
            set {
                m_nfsSimulator = value;
            }
        }

        #region Utility Methods

        /// <summary>
        /// A value whose ToString throws leaves that box's text unchanged, and the other box is
        /// still filled.
        /// </summary>
        protected void PopulateTextBoxesFromPair<TValue>(TextBox first, TextBox second, Pair<TValue> pair) {
            try {
                first.Text = pair.First.ToString();
            }
            catch (Exception) { }

            try {
                second.Text = pair.Second.ToString();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Throws on text that doesn't convert, so validate the boxes first.
        /// </summary>
        protected void PopulatePairFromTextBoxes<TValue>(TextBox first, TextBox second, Pair<TValue> pair) {
            pair.First = (TValue)Convert.ChangeType(first.Text.Trim(), typeof(TValue));
            pair.Second = (TValue)Convert.ChangeType(second.Text.Trim(), typeof(TValue));
        }

        #endregion

        #region Validation Methods
        /// <summary>
        /// The first box is checked only against minimum, the second only against maximum. Errors
        /// go onto the offending box.
        /// </summary>
        private bool ValidateTextBoxPair<TValue>(TextBox first, TextBox second, TValue minimum, TValue maximum)
                where TValue : IComparable {
            bool valid = true;
            TValue firstValue = default(TValue);
            TValue secondValue = default(TValue);

            try {
                firstValue = (TValue)Convert.ChangeType(first.Text.Trim(), typeof(TValue));
                if (minimum.CompareTo(firstValue) > 0) {
                    errorProvider.SetError(first, String.Format("The value must be greater than or equal to {0}.", minimum));
                    valid = false;
                }
            }
            catch (Exception ex) {
                errorProvider.SetError(first, ex.Message);
                valid = false;
            }

            try {
                secondValue = (TValue)Convert.ChangeType(second.Text.Trim(), typeof(TValue));
                if (maximum.CompareTo(secondValue) < 0) {
                    errorProvider.SetError(second, String.Format("The value must be less than or equal to {0}.", maximum));
                    valid = false;
                }
            }
            catch (Exception ex) {
                errorProvider.SetError(second, ex.Message);
                valid = false;
            }

            // Order is compared only when both values converted and lie in range, so defaults are
            // never compared.
            if (valid && firstValue.CompareTo(secondValue) > 0) {
                errorProvider.SetError(first, "The minimum value must be less than or equal to the maximum value.");
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Both boxes must hold IP addresses; errors go onto the offending box.
        /// </summary>
        private bool ValidateIPAddressPair(TextBox first, TextBox second) {
            bool valid = true;

            foreach (TextBox textBox in new TextBox[] { first, second }) {
                try {
                    IPAddress.Parse(textBox.Text.Trim());
                }
                catch (Exception ex) {
                    errorProvider.SetError(textBox, ex.Message);
                    valid = false;
                }
            }

            return valid;
        }

        private bool ValidateValue<TValue>(TextBox textBox, TValue minimum, TValue maximum)
                where TValue : IComparable {
            bool valid = true;

            try {
                TValue value = (TValue)Convert.ChangeType(textBox.Text.Trim(), typeof(TValue));
                if (minimum.CompareTo(value) > 0 || maximum.CompareTo(value) < 0) {
                    errorProvider.SetError(textBox, String.Format("The value must be between {0} and {1}.", minimum, maximum));
                    valid = false;
                }
            }
            catch (Exception ex) {
                errorProvider.SetError(textBox, ex.Message);
                valid = false;
            }

            return valid;
        }
        #endregion

        #region User Interface Events
        /// <summary>
        /// Every field is checked before anything is written to the simulator. If no simulator was
        /// given, one is created.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e) {
            // Drop marks from an earlier attempt so only this attempt's errors show.
            errorProvider.Clear();

            bool valid = true;

            IPAddress ipAddressValue = null;

            if (netFlowVersion.SelectedItem == null) {
                errorProvider.SetError(netFlowVersion, "A NetFlow version must be selected.");
                valid = false;
            }

            // &= rather than && so every box is checked and all errors appear at once. Bounds are
            // inclusive.
            valid &= ValidateValue<Int32>(intervalBetweenPackets, 0, Int32.MaxValue);
            valid &= ValidateValue<Byte>(engineType, 1, 255);
            valid &= ValidateValue<Byte>(engineId, 1, 255);
            // The mode fits its 2-bit field: 0 to 3.
            valid &= ValidateValue<Byte>(samplingMode, 0, 3);
            // The interval fits its 14-bit field: 2^14 - 1 = 16383.
            valid &= ValidateValue<UInt16>(samplingInterval, 0, 16383);

            // The version 5 flow ranges belong to the generator, which every version 5 router shares.
            valid &= ValidateTextBoxPair<UInt16>(countFrom, countTo, 1, UInt16.MaxValue);
            valid &= ValidateIPAddressPair(sourceIpFrom, sourceIpTo);
            valid &= ValidateIPAddressPair(destinationIpFrom, destinationIpTo);
            valid &= ValidateIPAddressPair(nextHopFrom, nextHopTo);
            valid &= ValidateTextBoxPair<UInt16>(sourceSnmpInterfaceFrom, sourceSnmpInterfaceTo, UInt16.MinValue, UInt16.MaxValue);
            valid &= ValidateTextBoxPair<UInt16>(destinationSnmpInterfaceFrom, destinationSnmpInterfaceTo, UInt16.MinValue, UInt16.MaxValue);
            valid &= ValidateTextBoxPair<UInt32>(packetCountFrom, packetCountTo, UInt32.MinValue, UInt32.MaxValue);
            valid &= ValidateTextBoxPair<UInt32>(byteCountFrom, byteCountTo, UInt32.MinValue, UInt32.MaxValue);
            valid &= ValidateTextBoxPair<UInt32>(uptimeStartFrom, uptimeStartTo, UInt32.MinValue, UInt32.MaxValue);
            valid &= ValidateTextBoxPair<UInt32>(uptimeEndFrom, uptimeEndTo, UInt32.MinValue, UInt32.MaxValue);
            valid &= ValidateTextBoxPair<UInt16>(sourcePortFrom, sourcePortTo, UInt16.MinValue, UInt16.MaxValue);
            valid &= ValidateTextBoxPair<UInt16>(destinationPortFrom, destinationPortTo, UInt16.MinValue, UInt16.MaxValue);
            valid &= ValidateTextBoxPair<Byte>(padding1From, padding1To, Byte.MinValue, Byte.MaxValue);
            valid &= ValidateTextBoxPair<Byte>(tcpFlagsFrom, tcpFlagsTo, Byte.MinValue, Byte.MaxValue);
            valid &= ValidateTextBoxPair<Byte>(tcpProtocolFrom, tcpProtocolTo, Byte.MinValue, Byte.MaxValue);
            valid &= ValidateTextBoxPair<Byte>(ipTosFrom, ipTosTo, Byte.MinValue, Byte.MaxValue);
            valid &= ValidateTextBoxPair<UInt16>(sourceSystemNumberFrom, sourceSystemNumberTo, UInt16.MinValue, UInt16.MaxValue);
            valid &= ValidateTextBoxPair<UInt16>(destinationSystemNumberFrom, destinationSystemNumberTo, UInt16.MinValue, UInt16.MaxValue);
            valid &= ValidateTextBoxPair<Byte>(sourceMaskFrom, sourceMaskTo, Byte.MinValue, Byte.MaxValue);
            valid &= ValidateTextBoxPair<Byte>(destinationMaskFrom, destinationMaskTo, Byte.MinValue, Byte.MaxValue);
            valid &= ValidateTextBoxPair<UInt16>(padding2From, padding2To, UInt16.MinValue, UInt16.MaxValue);

            try {
                ipAddressValue = IPAddress.Parse(ipAddress.Text.Trim());
            }
            catch (Exception ex) {
                errorProvider.SetError(ipAddress, ex.Message);
                valid = false;
            }


            // The Save button has no DialogResult: only the OK set at the end of this method closes
            // the form. Returning here with None keeps it open so the marked boxes can be corrected.
            if (!valid) {
                this.DialogResult = DialogResult.None;
                return;
            }

            // Callers that pass no simulator get the new one through Simulator after OK.
            if (m_nfsSimulator == null) {
                m_nfsSimulator = new NetFlowSimulator();
            }

            m_nfsSimulator.Generator = (FlowGenerator)netFlowVersion.SelectedItem;
            m_nfsSimulator.IPAddress = ipAddressValue;
            m_nfsSimulator.IntervalBetweenPackets = Int32.Parse(intervalBetweenPackets.Text.Trim());
            m_nfsSimulator.V5Header.EngineType = Byte.Parse(engineType.Text.Trim());
            m_nfsSimulator.V5Header.EngineId = Byte.Parse(engineId.Text.Trim());
            m_nfsSimulator.V5Header.SamplingMode = Byte.Parse(samplingMode.Text.Trim());
            m_nfsSimulator.V5Header.SamplingInterval = UInt16.Parse(samplingInterval.Text.Trim());

            Version5Generator version5Generator = Version5Generator;
            PopulatePairFromTextBoxes(countFrom, countTo, version5Generator.Count);
            version5Generator.SourceIp.First = IPAddress.Parse(sourceIpFrom.Text.Trim());
            version5Generator.SourceIp.Second = IPAddress.Parse(sourceIpTo.Text.Trim());
            version5Generator.DestinationIp.First = IPAddress.Parse(destinationIpFrom.Text.Trim());
            version5Generator.DestinationIp.Second = IPAddress.Parse(destinationIpTo.Text.Trim());
            version5Generator.NextHop.First = IPAddress.Parse(nextHopFrom.Text.Trim());
            version5Generator.NextHop.Second = IPAddress.Parse(nextHopTo.Text.Trim());
            PopulatePairFromTextBoxes(sourceSnmpInterfaceFrom, sourceSnmpInterfaceTo, version5Generator.SourceSnmpInterface);
            PopulatePairFromTextBoxes(destinationSnmpInterfaceFrom, destinationSnmpInterfaceTo, version5Generator.DestinationSnmpInterface);
            PopulatePairFromTextBoxes(packetCountFrom, packetCountTo, version5Generator.PacketCount);
            PopulatePairFromTextBoxes(byteCountFrom, byteCountTo, version5Generator.ByteCount);
            PopulatePairFromTextBoxes(uptimeStartFrom, uptimeStartTo, version5Generator.UptimeStart);
            PopulatePairFromTextBoxes(uptimeEndFrom, uptimeEndTo, version5Generator.UptimeEnd);
            PopulatePairFromTextBoxes(sourcePortFrom, sourcePortTo, version5Generator.SourcePort);
            PopulatePairFromTextBoxes(destinationPortFrom, destinationPortTo, version5Generator.DestinationPort);
            PopulatePairFromTextBoxes(padding1From, padding1To, version5Generator.Padding1);
            PopulatePairFromTextBoxes(tcpFlagsFrom, tcpFlagsTo, version5Generator.TcpFlags);
            PopulatePairFromTextBoxes(tcpProtocolFrom, tcpProtocolTo, version5Generator.TcpProtocol);
            PopulatePairFromTextBoxes(ipTosFrom, ipTosTo, version5Generator.IpTos);
            PopulatePairFromTextBoxes(sourceSystemNumberFrom, sourceSystemNumberTo, version5Generator.SourceSystemNumber);
            PopulatePairFromTextBoxes(destinationSystemNumberFrom, destinationSystemNumberTo, version5Generator.DestinationSystemNumber);
            PopulatePairFromTextBoxes(sourceMaskFrom, sourceMaskTo, version5Generator.SourceMask);
            PopulatePairFromTextBoxes(destinationMaskFrom, destinationMaskTo, version5Generator.DestinationMask);
            PopulatePairFromTextBoxes(padding2From, padding2To, version5Generator.Padding2);
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        /// <summary>
        /// Items must be added before SelectedItem is set, because the assignment only selects an
        /// item already in the list. It also fires SelectedIndexChanged, which enables the header
        /// boxes for that version.
        /// </summary>
        private void NetFlowSimulatorEditor_Load(object sender, EventArgs e) {
            // Load runs at every ShowDialog, and the editor is shown again for each edit.
            netFlowVersion.Items.Clear();
            foreach (FlowGenerator generator in m_listGenerators) {
                netFlowVersion.Items.Add(generator);
            }
            if (m_nfsSimulator != null) {
                netFlowVersion.SelectedItem = m_nfsSimulator.Generator;
                ipAddress.Text = m_nfsSimulator.IPAddress.ToString();
                intervalBetweenPackets.Text = m_nfsSimulator.IntervalBetweenPackets.ToString();
                engineType.Text = m_nfsSimulator.V5Header.EngineType.ToString();
                engineId.Text = m_nfsSimulator.V5Header.EngineId.ToString();
                samplingMode.Text = m_nfsSimulator.V5Header.SamplingMode.ToString();
                samplingInterval.Text = m_nfsSimulator.V5Header.SamplingInterval.ToString();
            }

            Version5Generator version5Generator = Version5Generator;
            PopulateTextBoxesFromPair(countFrom, countTo, version5Generator.Count);
            PopulateTextBoxesFromPair(sourceIpFrom, sourceIpTo, version5Generator.SourceIp);
            PopulateTextBoxesFromPair(destinationIpFrom, destinationIpTo, version5Generator.DestinationIp);
            PopulateTextBoxesFromPair(nextHopFrom, nextHopTo, version5Generator.NextHop);
            PopulateTextBoxesFromPair(sourceSnmpInterfaceFrom, sourceSnmpInterfaceTo, version5Generator.SourceSnmpInterface);
            PopulateTextBoxesFromPair(destinationSnmpInterfaceFrom, destinationSnmpInterfaceTo, version5Generator.DestinationSnmpInterface);
            PopulateTextBoxesFromPair(packetCountFrom, packetCountTo, version5Generator.PacketCount);
            PopulateTextBoxesFromPair(byteCountFrom, byteCountTo, version5Generator.ByteCount);
            PopulateTextBoxesFromPair(uptimeStartFrom, uptimeStartTo, version5Generator.UptimeStart);
            PopulateTextBoxesFromPair(uptimeEndFrom, uptimeEndTo, version5Generator.UptimeEnd);
            PopulateTextBoxesFromPair(sourcePortFrom, sourcePortTo, version5Generator.SourcePort);
            PopulateTextBoxesFromPair(destinationPortFrom, destinationPortTo, version5Generator.DestinationPort);
            PopulateTextBoxesFromPair(padding1From, padding1To, version5Generator.Padding1);
            PopulateTextBoxesFromPair(tcpFlagsFrom, tcpFlagsTo, version5Generator.TcpFlags);
            PopulateTextBoxesFromPair(tcpProtocolFrom, tcpProtocolTo, version5Generator.TcpProtocol);
            PopulateTextBoxesFromPair(ipTosFrom, ipTosTo, version5Generator.IpTos);
            PopulateTextBoxesFromPair(sourceSystemNumberFrom, sourceSystemNumberTo, version5Generator.SourceSystemNumber);
            PopulateTextBoxesFromPair(destinationSystemNumberFrom, destinationSystemNumberTo, version5Generator.DestinationSystemNumber);
            PopulateTextBoxesFromPair(sourceMaskFrom, sourceMaskTo, version5Generator.SourceMask);
            PopulateTextBoxesFromPair(destinationMaskFrom, destinationMaskTo, version5Generator.DestinationMask);
            PopulateTextBoxesFromPair(padding2From, padding2To, version5Generator.Padding2);
        }

        /// <summary>
        /// Version 7 uses none of the four header boxes, version 8 only the engine ones, and any
        /// other version all of them. Disabled boxes are still validated and saved.
        /// </summary>
        private void netFlowVersion_SelectedIndexChanged(object sender, EventArgs e) {
            FlowGenerator selectedGenerator = netFlowVersion.SelectedItem as FlowGenerator;
            if (selectedGenerator != null) {
                if (selectedGenerator is Version7Generator) {
                    engineType.Enabled = false;
                    engineId.Enabled = false;
                    samplingInterval.Enabled = false;
                    samplingMode.Enabled = false;
                }
                else if (selectedGenerator is Version8Generator) {
                    engineType.Enabled = true;
                    engineId.Enabled = true;
                    samplingInterval.Enabled = false;
                    samplingMode.Enabled = false;
                }
                else {
                    engineType.Enabled = true;
                    engineId.Enabled = true;
                    samplingInterval.Enabled = true;
                    samplingMode.Enabled = true;
                }
                version5Flows.Enabled = selectedGenerator is Version5Generator;
            }
        }
    }
}
