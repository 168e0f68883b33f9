/*
 * Drives the main window and the router editor as a user would, through Windows Forms controls
 * found by name. Modal dialogs are answered from a timer that ticks inside their message loop, and
 * waits pump the message queue so that work posted to the UI thread can finish. The ranges are
 * typed as box texts from TestLink's shared generator and read back, and sent packets are captured
 * on the peer device. Dispose deletes the settings file so that stored routers never carry over
 * into the next test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NetFlowGenerator.Tests {
	public class WindowTests : IDisposable {
		public static T Find<T>(Control parent, string name) where T : Control {
			// Searches nested controls; Single throws when no control or several controls match,
			// so a renamed box fails the test at once.
			return (T)parent.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// Answers the dialog that open shows, with answer, as a user would while it is open.
		/// </summary>
		public static void Answer<TForm>(Action open, Action<TForm> answer) where TForm : Form {
			// The timer ticks on the UI thread, so Tick still runs while open blocks in a modal
			// loop such as ShowDialog; it stops on the first tick that finds a visible dialog, so
			// answer runs once.
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer()) {
				timer.Interval = 50;
				timer.Tick += delegate {
					// Only a visible form counts, so a dialog that exists but is not yet shown is
					// left for a later tick.
					TForm dialog = Application.OpenForms.OfType<TForm>().FirstOrDefault(form => form.Visible);
					if (dialog != null) {
						timer.Stop();
						answer(dialog);
					}
				};
				timer.Start();
				open();
			}
		}

		public static void WaitFor(Func<bool> condition) {
			Stopwatch watch = Stopwatch.StartNew();
			while (!condition()) {
				// Fails after 20 seconds; DoEvents lets queued UI work and timer ticks run between
				// checks.
				Assert.True(watch.ElapsedMilliseconds < 20000, "timed out");
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Types a version 5 router at 10.9.8.7 with the test ranges, then the given boxes' texts.
		/// </summary>
		public static void FillRouter(NetFlowSimulatorEditor editor, params string[] nameAndText) {
			ComboBox versions = Find<ComboBox>(editor, "netFlowVersion");
			// The texts alternate name and value: address first, then the ranges, then the
			// caller's pairs, so a caller's pair is typed last and overrides an earlier value for
			// the same box.
			string[] texts = new[] { "ipAddress", "10.9.8.7" }.Concat(TestLink.RangeTexts(Ranges)).Concat(nameAndText).ToArray();
			versions.SelectedIndex = 0;
			for (int i = 0; i < texts.Length; i += 2) {
				if (texts[i] == versions.Name) {
					// A netFlowVersion pair selects the generator whose Name matches the text,
					// e.g. "Version 9", instead of typing into a box.
					versions.SelectedItem = versions.Items.Cast<FlowGenerator>().Single(generator => generator.Name == texts[i + 1]);
				}
				else {
					Find<TextBox>(editor, texts[i]).Text = texts[i + 1];
				}
			}
		}

		/// <summary>
		/// The texts that the boxes of the dialog that open shows hold.
		/// </summary>
		public static string[] Shown(Action open, string[] nameAndText) {
			List<string> shown = new List<string>();
			Answer<NetFlowSimulatorEditor>(open, dialog => {
				for (int i = 0; i < nameAndText.Length; i += 2) {
					// Reads each named control's text and then cancels, so nothing is saved.
					shown.AddRange(new[] { nameAndText[i], Find<Control>(dialog, nameAndText[i]).Text });
				}
				Find<Button>(dialog, "cancelButton").PerformClick();
			});
			return shown.ToArray();
		}

		/// <summary>
		/// One ranged generator, with counts 2 to 6, supplies the texts every test types and
		/// expects back.
		/// </summary>
		private static readonly Version5Generator Ranges = TestLink.RangedGenerator(new Version5Generator(), 2, 6);

		public void Dispose() {
			File.Delete(TestLink.SettingsFile);
		}

		private static void StartAndWait(MainForm window, string packets) {
			ComboBox devices = Find<ComboBox>(window, "networkDevice");
			devices.SelectedItem = devices.Items.Cast<PcapDeviceListItem>().Single(device => device.Name == TestLink.SendingDevice);
			Find<TextBox>(window, "collectorIpAddress").Text = TestLink.Collector.ToString();
			Find<TextBox>(window, "packetsToSend").Text = packets;
			Button start = Find<Button>(window, "startButton");
			start.PerformClick();
			// The start button is enabled again when the run ends; WaitFor pumps messages so the
			// run's updates reach the window meanwhile.
			WaitFor(() => start.Enabled);
		}

		[Fact]
		public void WindowSendsFromARouterAddedThroughItsEditorUntilStopped() {
			using (MainForm window = new MainForm()) {
				window.Show();
				Answer<NetFlowSimulatorEditor>(() => Find<Button>(window, "addButton").PerformClick(), editor => {
					FillRouter(editor, "intervalBetweenPackets", "10");
					Find<Button>(editor, "saveButton").PerformClick();
				});
				List<byte[]> frames = TestLink.CaptureOnPeer(() => StartAndWait(window, "3"));

				// Three frames must reach the peer, and the row must show the address, the version
				// and 3 packets.
				Assert.Equal(3, frames.Count);
				ListViewItem row = Find<ListView>(window, "routers").Items.Cast<ListViewItem>().Single();
				Assert.Equal(new[] { "10.9.8.7", "Version 5", "3" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text));

				Button start = Find<Button>(window, "startButton");
				// With 0 packets the test waits, while start stays disabled, for the row's count
				// to pass 3, then stops the run and waits for start to come back.
				Find<TextBox>(window, "packetsToSend").Text = "0";
				start.PerformClick();
				WaitFor(() => !start.Enabled && Int32.Parse(row.SubItems[2].Text) > 3);
				Find<Button>(window, "stopButton").PerformClick();
				WaitFor(() => start.Enabled);
			}
		}

		[Fact]
		public void EditorMarksBadValuesAndShowsSavedOnesAgain() {
			Version5Generator generator = new Version5Generator();
			NetFlowSimulatorEditor editor = new NetFlowSimulatorEditor(new List<FlowGenerator> {
				generator, new Version6Generator(), new Version7Generator(), new Version8Generator(), new Version9Generator()
			});
			// The editor's private errorProvider is read by reflection to see which box was
			// marked.
			ErrorProvider errors = (ErrorProvider)typeof(NetFlowSimulatorEditor).GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
			// Each bad entry is typed alone over the valid ranges, so exactly one box is wrong per
			// Save; e.g. countFrom 7 lies above countTo 6.
			string[][] bad = {
				new[] { "ipAddress", "" }, new[] { "ipAddress", "10.1.2.300" }, new[] { "engineType", "0" }, new[] { "samplingInterval", "20000" },
				new[] { "countFrom", "7" }, new[] { "countFrom", "0" }, new[] { "byteCountTo", "4294967296" }, new[] { "nextHopTo", "10.3.0" + ".x" }
			};
			string[] saved = { "intervalBetweenPackets", "250", "engineType", "7", "engineId", "8", "samplingMode", "2", "samplingInterval", "300" };
			List<string> marked = new List<string>();

			DialogResult result = DialogResult.None;
			bool returned = false;
			using (System.Windows.Forms.Timer later = new System.Windows.Forms.Timer()) {
				// Each Save is judged on a later tick, once the dialog's own loop has run again.
				int step = 0;
				later.Interval = 50;
				later.Tick += delegate {
					if (step > 0) {
						string name = bad[step - 1][0];
						// Records whether the previous Save marked its box and left the dialog
						// open with no simulator.
						marked.Add(String.Format("{0} marked {1}, open {2}", name, errors.GetError(Find<TextBox>(editor, name)) != "", editor.Visible && !returned && editor.Simulator == null));
					}
					if (step < bad.Length) {
						FillRouter(editor, bad[step]);
					}
					else {
						later.Stop();
						// Records the generator's ranges after the rejected saves, to show that
						// none of them were written into it.
						marked.Add(String.Format("ranges {0} {1}", generator.Count.Second, generator.NextHop.First));
						// The last Save types valid values, which closes the dialog with OK and
						// stops the steps.
						FillRouter(editor, saved);
					}
					step++;
					Find<Button>(editor, "saveButton").PerformClick();
				};
				// ShowDialog blocks; the Answer timer starts the later timer once the editor is
				// visible, and returned becomes true only after ShowDialog returns.
				Answer<NetFlowSimulatorEditor>(() => { result = editor.ShowDialog(); returned = true; }, dialog => later.Start());
			}

			Assert.Equal(bad.Select(value => value[0] + " marked True, open True").Concat(new[] { "ranges 0 " }), marked);
			Assert.Equal(DialogResult.OK, result);
			Assert.Equal(300, editor.Simulator.V5Header.SamplingInterval);
			string[] expected = saved.Concat(TestLink.RangeTexts(Ranges)).ToArray();
			// Reopening the same editor must show every saved text and range again, and all five
			// generators must still be listed.
			Assert.Equal(expected, Shown(() => editor.ShowDialog(), expected));
			Assert.Equal(5, Find<ComboBox>(editor, "netFlowVersion").Items.Count);
		}

		[Fact]
		public void RangesSavedInTheRouterDialogReachThePackets() {
			Version5Generator generator = new Version5Generator();
			NetFlowSimulatorEditor editor = new NetFlowSimulatorEditor(new List<FlowGenerator> { generator });
			Answer<NetFlowSimulatorEditor>(() => editor.ShowDialog(), dialog => {
				FillRouter(dialog);
				Find<Button>(dialog, "saveButton").PerformClick();
			});
			NetFlowSimulator simulator = editor.Simulator;
			simulator.OutputSettings = new OutputSettings(new IPEndPoint(TestLink.Collector, 2055), TestLink.Device(TestLink.SendingDevice));

			// Packets are built directly twenty times, and each is checked against the ranges
			// typed into the dialog.
			for (int packet = 0; packet < 20; packet++) {
				ulong flowsBefore = simulator.FlowsSeen;
				TestLink.CheckVersion5Payload(generator.GeneratePacket(simulator).PayloadData, Ranges, simulator, flowsBefore);
			}
		}

		[Fact]
		public void WindowKeepsItsRoutersAndRangesForTheNextStart() {
			string[][] routers = {
				new[] { "ipAddress", "10.9.8.7", "netFlowVersion", "Version 5", "intervalBetweenPackets", "10", "engineType", "7", "engineId", "8", "samplingMode", "2", "samplingInterval", "300" },
				new[] { "ipAddress", "10.9.8.9", "netFlowVersion", "Version 9", "intervalBetweenPackets", "20", "engineType", "9", "engineId", "10", "samplingMode", "1", "samplingInterval", "400" }
			};
			using (MainForm window = new MainForm()) {
				window.Show();
				foreach (string[] router in routers) {
					Answer<NetFlowSimulatorEditor>(() => Find<Button>(window, "addButton").PerformClick(), editor => {
						FillRouter(editor, router);
						Find<Button>(editor, "saveButton").PerformClick();
					});
				}
				// A one-packet run comes before closing; the reopened window must still list both
				// routers, each showing 0 packets.
				StartAndWait(window, "1");
				window.Close();
			}

			using (MainForm window = new MainForm()) {
				window.Show();
				ListView rows = Find<ListView>(window, "routers");
				Assert.Equal(new[] { "10.9.8.7 Version 5 0", "10.9.8.9 Version 9 0" }, rows.Items.Cast<ListViewItem>().Select(row => String.Join(" ", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text))));
				for (int i = 0; i < routers.Length; i++) {
					string[] expected = routers[i].Concat(TestLink.RangeTexts(Ranges)).ToArray();
					// Only one row is selected at a time, so Edit opens that router, whose dialog
					// must show its typed values and the shared ranges.
					rows.Items[i].Selected = true;
					Assert.Equal(expected, Shown(() => Find<Button>(window, "editButton").PerformClick(), expected));
					rows.Items[i].Selected = false;
				}
			}
		}
	}
}
