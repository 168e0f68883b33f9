using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using SharpPcap;
using SharpPcap.LibPcap;
using NetFlowGenerator.Properties;

namespace NetFlowGenerator {

    /// <summary>
    /// The main window: the routers, the device and collector they send to, and the buttons that
    /// start and stop them.
    /// </summary>
    public partial class MainForm : Form {

        public MainForm() {
            InitializeComponent();

            m_listGenerators = new List<FlowGenerator> {
                m_setSettings.Version5Generator,
                new Version6Generator(),
                new Version7Generator(),
                new Version8Generator(),
                new Version9Generator()
            };

            foreach (LibPcapLiveDevice device in CaptureDeviceList.Instance.OfType<LibPcapLiveDevice>()) {
                networkDevice.Items.Add(new PcapDeviceListItem(device));
            }

            // Each saved router gets back the generator of its version.
            foreach (NetFlowSimulator simulator in m_setSettings.Simulators) {
                simulator.Generator = m_listGenerators.First(generator => generator.Name == simulator.NetFlowVersion);
                NetFlowSimulatorEditor editor = new NetFlowSimulatorEditor(m_listGenerators);
                editor.Simulator = simulator;
                AddRouter(simulator, editor);
            }
        }

        /// <summary>
        /// One generator of each version, shared by the routers of that version.
        /// </summary>
        private List<FlowGenerator> m_listGenerators;

        /// <summary>
        /// Keeps the routers and the version 5 generator's ranges between runs.
        /// </summary>
        private Settings m_setSettings = new Settings();

        #region Routers

        private IEnumerable<FlowGeneratorListItem> Routers {
            get { return routers.Items.Cast<ListViewItem>().Select(row => (FlowGeneratorListItem)row.Tag); }
        }

        private void AddRouter(NetFlowSimulator simulator, NetFlowSimulatorEditor editor) {
            ListViewItem row = new ListViewItem(new string[3]);
            row.Tag = new FlowGeneratorListItem(new FlowGeneratorVersionListItem(simulator.NetFlowVersion, editor), simulator);
            simulator.PropertyChanged += simulator_PropertyChanged;
            routers.Items.Add(row);
            RefreshRow(row);
        }

        private void RefreshRow(ListViewItem row) {
            FlowGeneratorListItem router = (FlowGeneratorListItem)row.Tag;
            row.SubItems[0].Text = router.Simulator.IPAddress.ToString();
            row.SubItems[1].Text = router.ListItem.VersionString;
            row.SubItems[2].Text = router.Simulator.PacketsSent.ToString();
        }

        private void StopRouters() {
            foreach (FlowGeneratorListItem router in Routers) {
                if (router.Simulator.Running) {
                    router.Simulator.Stop();
                }
            }
        }

        /// <summary>
        /// Raised on the router's worker thread, so the row is updated on the window's.
        /// </summary>
        private void simulator_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == "PacketsSent") {
                this.Invoke(new MethodInvoker(delegate {
                    foreach (ListViewItem row in routers.Items) {
                        if (((FlowGeneratorListItem)row.Tag).Simulator == sender) {
                            RefreshRow(row);
                        }
                    }
                }));
            }
        }

        #endregion

        #region User Interface Events

        private void addButton_Click(object sender, EventArgs e) {
            NetFlowSimulatorEditor editor = new NetFlowSimulatorEditor(m_listGenerators);
            if (editor.ShowDialog(this) == DialogResult.OK) {
                AddRouter(editor.Simulator, editor);
            }
        }

        /// <summary>
        /// The entry's own editor is shown again; the entry takes the version it now has.
        /// </summary>
        private void editButton_Click(object sender, EventArgs e) {
            if (routers.SelectedItems.Count == 0) {
                return;
            }
            ListViewItem row = routers.SelectedItems[0];
            NetFlowSimulatorEditor editor = ((FlowGeneratorListItem)row.Tag).ListItem.Editor;
            if (editor.ShowDialog(this) == DialogResult.OK) {
                row.Tag = new FlowGeneratorListItem(new FlowGeneratorVersionListItem(editor.Simulator.NetFlowVersion, editor), editor.Simulator);
                RefreshRow(row);
            }
        }

        private void removeButton_Click(object sender, EventArgs e) {
            foreach (ListViewItem row in routers.SelectedItems) {
                NetFlowSimulator simulator = ((FlowGeneratorListItem)row.Tag).Simulator;
                if (simulator.Running) {
                    simulator.Stop();
                }
                simulator.PropertyChanged -= simulator_PropertyChanged;
                routers.Items.Remove(row);
            }
        }

        /// <summary>
        /// Every box is checked before anything starts; 0 packets or 0 minutes means no limit.
        /// </summary>
        private void startButton_Click(object sender, EventArgs e) {
            errorProvider.Clear();

            bool valid = true;
            IPAddress collector;
            int port, packets, minutes;

            if (networkDevice.SelectedItem == null) {
                errorProvider.SetError(networkDevice, "A network device must be selected.");
                valid = false;
            }
            if (!IPAddress.TryParse(collectorIpAddress.Text.Trim(), out collector)) {
                errorProvider.SetError(collectorIpAddress, "The collector's IP address is not valid.");
                valid = false;
            }
            if (!Int32.TryParse(collectorPort.Text.Trim(), out port) || port < 1 || port > 65535) {
                errorProvider.SetError(collectorPort, "The value must be between 1 and 65535.");
                valid = false;
            }
            if (!Int32.TryParse(packetsToSend.Text.Trim(), out packets) || packets < 0) {
                errorProvider.SetError(packetsToSend, "The value must be 0 or more.");
                valid = false;
            }
            if (!Int32.TryParse(minutesToSend.Text.Trim(), out minutes) || minutes < 0) {
                errorProvider.SetError(minutesToSend, "The value must be 0 or more.");
                valid = false;
            }
            if (routers.Items.Count == 0) {
                errorProvider.SetError(routers, "Add a router first.");
                valid = false;
            }
            if (!valid) {
                return;
            }

            PcapDeviceListItem device = (PcapDeviceListItem)networkDevice.SelectedItem;
            if (!device.PcapDevice.Opened) {
                device.PcapDevice.Open();
            }
            OutputSettings settings = new OutputSettings(new IPEndPoint(collector, port), device);

            List<WaitHandle> finished = new List<WaitHandle>();
            foreach (FlowGeneratorListItem router in Routers) {
                router.Simulator.OutputSettings = settings;
                router.Simulator.Start(packets, minutes);
                finished.Add(router.Simulator.Finished);
            }
            startButton.Enabled = false;

            Thread waiter = new Thread(delegate () {
                foreach (WaitHandle handle in finished) {
                    handle.WaitOne();
                }
                try {
                    this.Invoke(new MethodInvoker(delegate { startButton.Enabled = true; }));
                }
                catch (InvalidOperationException) {
                    // The window has closed.
                }
            });
            waiter.IsBackground = true;
            waiter.Start();
        }

        private void stopButton_Click(object sender, EventArgs e) {
            StopRouters();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            StopRouters();
            m_setSettings.Simulators = Routers.Select(router => router.Simulator).ToList();
            m_setSettings.Version5Generator = (Version5Generator)m_listGenerators[0];
            m_setSettings.Save();
        }

        #endregion
    }
}
