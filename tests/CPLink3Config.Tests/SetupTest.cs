/*
 * Opens the host Setup dialog from the main window and checks what its actions write to host.xml,
 * read back through XPath, and to the status bar. Displays are dragged with mouse events sent to
 * an icon's label. Mode changes are kept or reverted through the KeepDisplaySettings prompt. The
 * extended-desktop workers are called directly, because the licence check disables their buttons.
 * The last two tests cover the shell extension and the service flag on the Miscellaneous tab.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CPLink3Config.DisplaySettings;
using Xunit;

namespace CPLink3Config.Tests
{
    public class SetupTest : DialogTest
    {
        /// <summary>
        /// Builds an XPath to the HostDisplays item with this DeviceId plus a path ending in an
        /// attribute. It returns null when the display or attribute is missing, which the uninstall
        /// check relies on.
        /// </summary>
        private string DisplayAttr(string deviceId, string path)
        {
            System.Xml.XmlNode node = Host().SelectSingleNode("/Host/HostDisplays/Item[@DeviceId='" + deviceId + "']" + path);
            return node == null ? null : node.Value;
        }

        private static object[] Icons(Setup setup)
        {
            // The icon order is not assumed, so callers sort or search by DeviceId.
            return Get<IEnumerable>(Get<object>(setup, "m_DisplayIconList"), "m_aDisplaysAll").Cast<object>().ToArray();
        }

        // The monitor-number label of a display's icon, which takes the user's mouse.
        private static Control IconLabel(Setup setup, string deviceId)
        {
            return Get<Label>(Icons(setup).Single(i => (string)Prop(i, "DeviceId") == deviceId), "m_labelMonitorNumber");
        }

        [Fact]
        public void DraggedDisplayIsAppliedAndKept()
        {
            Start();
            InDialog("bt_setup", "Setup", f =>
            {
                Setup setup = (Setup)f;
                ComboBox displays = Get<ComboBox>(setup, "cb_HostDisplaysDevices");
                Assert.Equal(new[] { "1. Generic PnP Monitor", "2. Generic Non-PnP Monitor", "3. CP-Link 3 Extended Desktop Device" },
                    displays.Items.Cast<string>());
                Button apply = Get<Button>(setup, "bt_Apply");
                // Apply stays disabled until something changes.
                Assert.False(apply.Enabled);

                Assert.Equal(new[] { "DisplayDevice_1", "DisplayDevice_2", "DisplayDevice_CPL3ED_1" }, Icons(setup).Select(i => (string)Prop(i, "DeviceId")).OrderBy(d => d));
                Control icon = IconLabel(setup, "DisplayDevice_2");
                Assert.True(icon.Visible);
                // A press, two moves down to y 30 and a release drag the second display 25 pixels;
                // the drag also selects it in the combo and enables Apply.
                Mouse(icon, "Down", 5, 5);
                Mouse(icon, "Move", 5, 20);
                Mouse(icon, "Move", 5, 30);
                Mouse(icon, "Up", 5, 30);
                Assert.Equal(1, displays.SelectedIndex);
                Assert.True(apply.Enabled);

                Answering(() => apply.PerformClick(), g => Click(g, "Keep changes"));
                Assert.Contains(Dialogs, d => d.Contains("Do you want to keep these display settings?"));
                // After Keep changes, display 2 has left y 0 while display 1 stays there.
                Assert.NotEqual("0", DisplayAttr("DisplayDevice_2", "/CurrentMode/Position/@y"));
                Assert.Equal("0", DisplayAttr("DisplayDevice_1", "/CurrentMode/Position/@y"));
                Assert.False(apply.Enabled);
            });
        }

        [Fact]
        public void ModeIsRevertedAndDisabledDisplayKept()
        {
            Start();
            InDialog("bt_setup", "Setup", f =>
            {
                Setup setup = (Setup)f;
                ComboBox displays = Get<ComboBox>(setup, "cb_HostDisplaysDevices");
                ComboBox mode = Get<ComboBox>(setup, "cb_Mode");
                CheckBox enabled = Get<CheckBox>(setup, "cb_enabled");
                Button apply = Get<Button>(setup, "bt_Apply");
                // The enabled box starts disabled; choosing the second display enables it, already
                // checked.
                Assert.False(enabled.Enabled);

                displays.SelectedIndex = 1;
                Assert.True(enabled.Enabled && enabled.Checked);
                mode.SelectedItem = mode.Items.Cast<object>().Single(m => m.ToString().StartsWith("1024 by 768"));
                string applied = null;
                Answering(() => apply.PerformClick(), g =>
                {
                    if (!(g is KeepDisplaySettings))
                        return false;
                    // Read while the prompt is still open, this shows 1024 was written before
                    // Revert restores 1280.
                    applied = DisplayAttr("DisplayDevice_2", "/CurrentMode/Size/@cx");
                    return Click(g, "Revert");
                });
                Assert.Equal("1024", applied);
                Assert.Equal("1280", DisplayAttr("DisplayDevice_2", "/CurrentMode/Size/@cx"));
                Pump(500);

                displays.SelectedIndex = 1;
                // OnClick is called directly to toggle the box off as a click would, which
                // disables the mode combo.
                Call(enabled, "OnClick", EventArgs.Empty);
                Assert.False(mode.Enabled);
                Answering(() => apply.PerformClick(), g => Click(g, "Keep changes"));
                // Keeping the change stores the display with Active False.
                Assert.Equal("False", DisplayAttr("DisplayDevice_2", "/@Active"));
            });
        }

        [Fact]
        public void ExtendedDesktopDevicesStayBehindTheLicenceAndTheToolAddsAndRemovesThem()
        {
            Start();
            InDialog("bt_setup", "Setup", f =>
            {
                Setup setup = (Setup)f;
                Get<ComboBox>(setup, "cb_HostDisplaysDevices").SelectedIndex = 2;
                // The licence stand-in refuses, so both buttons are disabled.
                Assert.False(Get<Button>(setup, "bt_InstallExtDesk").Enabled);
                Assert.False(Get<Button>(setup, "bt_UninstallExtDesk").Enabled);

                // Behind the licence check: the workers the buttons would start.
                Assert.True((bool)Call(setup, "InstallExtDeskWorker", null, new DoWorkEventArgs(null)));
                Assert.Equal("CP-Link 3 Extended Desktop Device", DisplayAttr("DisplayDevice_CPL3ED_2", "/@DeviceString"));
                Assert.Equal("Ready: Install Extended Desktop Device(s) succeeded.", Get<ToolStripStatusLabel>("statusLabel").Text);
                // At most 10 displays: with 4 now, 6 more may be installed.
                Assert.Equal(6, Get<NumericUpDown>(setup, "nd_ExtDesk").Maximum);
                // The new display gets its icon and its entry in the device list.
                ComboBox displays = Get<ComboBox>(setup, "cb_HostDisplaysDevices");
                // The combo may update after the worker returns, so the fourth entry is waited
                // for.
                Until(() => displays.Items.Count == 4);
                Assert.Contains("DisplayDevice_CPL3ED_2", Icons(setup).Select(i => (string)Prop(i, "DeviceId")));

                // The argument "2" removes DisplayDevice_CPL3ED_2; with 3 displays left, 10 minus
                // 3 gives the limit of 7.
                Assert.True((bool)Call(setup, "UninstallExtDeskWorker", null, new DoWorkEventArgs("2")));
                Assert.Null(DisplayAttr("DisplayDevice_CPL3ED_2", "/@DeviceId"));
                Assert.Equal("Ready: Uninstall Extended Desktop Device succeeded.", Get<ToolStripStatusLabel>("statusLabel").Text);
                Assert.Equal(7, Get<NumericUpDown>(setup, "nd_ExtDesk").Maximum);
                Until(() => displays.Items.Count == 3);
            });
        }

        [Fact]
        public void ShellExtensionIsActivatedAndDeactivated()
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            // Puts stubs-bin first on PATH so programs there are found first; the finally block
            // restores PATH for later tests.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stubs-bin") + Path.PathSeparator + path);
            try
            {
                Start();
                // Registration shows up in this file in the data folder.
                string registered = Path.Combine(DataDir, "regsvr32.txt");
                InDialog("bt_setup", "Setup", f =>
                {
                    Get<TabControl>(f, "tc_main").SelectedTab = Get<TabPage>(f, "tc_pageMiscellaneous");
                    Get<Button>(f, "bt_RegisterShlExt").PerformClick();
                    // Registering writes one line ending in the DLL path; deregistering leaves the
                    // file empty.
                    Assert.EndsWith("Services\\CPLink3ShellExtension.dll", File.ReadAllLines(registered).Single());
                    Get<Button>(f, "bt_DeregisterShlExt").PerformClick();
                    Assert.Empty(File.ReadAllLines(registered));
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void ServiceIsUnregisteredAndRegistered()
        {
            Start();
            InDialog("bt_setup", "Setup", f =>
            {
                Get<TabControl>(f, "tc_main").SelectedTab = Get<TabPage>(f, "tc_pageMiscellaneous");
                // Each button ends in a message box answered with OK; the root's ServiceRegistered
                // attribute goes to False, then True.
                Answering(() => Get<Button>(f, "bt_UnregisterCplService").PerformClick(), g => Click(g, "OK"));
                Assert.Equal("False", Host().DocumentElement.GetAttribute("ServiceRegistered"));
                Answering(() => Get<Button>(f, "bt_RegisterCplService").PerformClick(), g => Click(g, "OK"));
                Assert.Equal("True", Host().DocumentElement.GetAttribute("ServiceRegistered"));
            });
            // No message answered during the dialog may mention failure.
            Assert.DoesNotContain(Dialogs, d => d.Contains("failed"));
        }
    }
}
