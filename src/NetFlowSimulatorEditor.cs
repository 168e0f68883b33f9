using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;

namespace NetFlowGenerator {

    public partial class NetFlowSimulatorEditor : Form {

        public NetFlowSimulatorEditor(List<FlowGenerator> generators) {
            InitializeComponent();

            m_listGenerators = generators;
        }

        private List<FlowGenerator> m_listGenerators;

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

            try {
                ipAddressValue = IPAddress.Parse(ipAddress.Text.Trim());
            }
            catch (Exception ex) {
                errorProvider.SetError(ipAddress, ex.Message);
                valid = false;
            }


            // The Save button's DialogResult is OK, which would close the form. Setting None keeps
            // it open so the marked boxes can be corrected.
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
            }
        }
    }
}
