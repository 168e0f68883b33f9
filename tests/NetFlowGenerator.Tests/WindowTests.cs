using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NetFlowGenerator.Tests {
	public class WindowTests {
		public static T Find<T>(Control parent, string name) where T : Control {
			return (T)parent.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// Answers the dialog that open shows, with answer, as a user would while it is open.
		/// </summary>
		public static void Answer<TForm>(Action open, Action<TForm> answer) where TForm : Form {
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer()) {
				timer.Interval = 50;
				timer.Tick += delegate {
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
				Assert.True(watch.ElapsedMilliseconds < 20000, "timed out");
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		public static void FillRouter(NetFlowSimulatorEditor editor, params string[] nameAndText) {
			Find<ComboBox>(editor, "netFlowVersion").SelectedIndex = 0;
			Find<TextBox>(editor, "ipAddress").Text = "10.9.8.7";
			for (int i = 0; i < nameAndText.Length; i += 2) {
				Find<TextBox>(editor, nameAndText[i]).Text = nameAndText[i + 1];
			}
		}

		[Fact]
		public void WindowSendsFromARouterAddedThroughItsEditorUntilStopped() {
			using (MainForm window = new MainForm()) {
				window.Show();
				Answer<NetFlowSimulatorEditor>(() => Find<Button>(window, "addButton").PerformClick(), editor => {
					FillRouter(editor, "intervalBetweenPackets", "10");
					Find<Button>(editor, "saveButton").PerformClick();
				});
				ComboBox devices = Find<ComboBox>(window, "networkDevice");
				devices.SelectedItem = devices.Items.Cast<PcapDeviceListItem>().Single(device => device.Name == TestLink.SendingDevice);
				Find<TextBox>(window, "collectorIpAddress").Text = TestLink.Collector.ToString();
				Find<TextBox>(window, "packetsToSend").Text = "3";
				Button start = Find<Button>(window, "startButton");

				List<byte[]> frames = TestLink.CaptureOnPeer(() => {
					start.PerformClick();
					WaitFor(() => start.Enabled);
				});

				Assert.Equal(3, frames.Count);
				ListViewItem row = Find<ListView>(window, "routers").Items.Cast<ListViewItem>().Single();
				Assert.Equal(new[] { "10.9.8.7", "Version 5", "3" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text));

				Find<TextBox>(window, "packetsToSend").Text = "0";
				start.PerformClick();
				WaitFor(() => !start.Enabled && Int32.Parse(row.SubItems[2].Text) > 3);
				Find<Button>(window, "stopButton").PerformClick();
				WaitFor(() => start.Enabled);
			}
		}

		[Fact]
		public void EditorMarksBadValuesAndShowsSavedOnesAgain() {
			NetFlowSimulatorEditor editor = new NetFlowSimulatorEditor(new List<FlowGenerator> {
				new Version5Generator(), new Version6Generator(), new Version7Generator(), new Version8Generator(), new Version9Generator()
			});
			ErrorProvider errors = (ErrorProvider)typeof(NetFlowSimulatorEditor).GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
			string[][] bad = {
				new[] { "ipAddress", "" }, new[] { "ipAddress", "10.1.2.300" }, new[] { "engineType", "0" }, new[] { "samplingInterval", "20000" }
			};
			string[] saved = { "intervalBetweenPackets", "250", "engineType", "7", "engineId", "8", "samplingMode", "2", "samplingInterval", "300" };
			List<string> marked = new List<string>();

			Answer<NetFlowSimulatorEditor>(() => editor.ShowDialog(), dialog => {
				foreach (string[] value in bad) {
					FillRouter(dialog, value);
					Find<Button>(dialog, "saveButton").PerformClick();
					marked.Add(String.Format("{0} marked {1}, open {2}", value[0], errors.GetError(Find<TextBox>(dialog, value[0])) != "", dialog.Visible && editor.Simulator == null));
				}
				FillRouter(dialog, saved);
				Find<Button>(dialog, "saveButton").PerformClick();
			});

			Assert.Equal(bad.Select(value => value[0] + " marked True, open True"), marked);
			Assert.Equal(300, editor.Simulator.V5Header.SamplingInterval);
			List<string> shown = new List<string>();
			Answer<NetFlowSimulatorEditor>(() => editor.ShowDialog(), dialog => {
				for (int i = 0; i < saved.Length; i += 2) {
					shown.Add(saved[i]);
					shown.Add(Find<TextBox>(dialog, saved[i]).Text);
				}
				ComboBox versions = Find<ComboBox>(dialog, "netFlowVersion");
				shown.Add(String.Join(",", versions.Items.Cast<FlowGenerator>().Select(generator => generator.Name)) + " " + versions.Text);
				Find<Button>(dialog, "cancelButton").PerformClick();
			});
			Assert.Equal(saved.Concat(new[] { "Version 5,Version 6,Version 7,Version 8,Version 9 Version 5" }), shown);
		}
	}
}
