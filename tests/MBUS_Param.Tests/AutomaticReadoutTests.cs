/*
 * Drives the Automatic tab through its real controls. Modules are added, edited and deleted
 * through the add dialog, and the list is checked both on screen and as a fresh AutoReadout reads
 * it back from disk. The readout tests start meters first and press Start. They then read the text
 * file written for each module, end the loop by Stop or by leaving the tab, and wait for the
 * readout thread to die.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MBUS_Param.GUI;
using MBUS_Param.Logik;
using Syrevo.GUI.AutomaticReadout;
using Syrevo.Logik.AutomaticReadout;
using Xunit;

namespace MBUS_Param.Tests
{
    /// <summary>
    /// The Automatic tab: its module list and the timed readout.
    /// </summary>
    public class AutomaticReadoutTests : TestBase
    {
        private XMain xmain;
        private XAutoReadout xauto;

        /// <summary>
        /// Index 1 selects the Automatic tab. The timeout test at the end leaves it again to stop
        /// the loop.
        /// </summary>
        private void open()
        {
            xmain = new XMain();
            xmain.Show();
            xauto = (XAutoReadout)Field(xmain, "xautoReadout");
            Find<TabControl>(xmain, "tab").SelectedIndex = 1;
        }

        /// <summary>
        /// The primary address field must be enabled for a new module. The address is typed without
        /// leading zeros, and the saved module shows it padded.
        /// </summary>
        private void addByHand(string name, string primAddr, string sekAddr)
        {
            Find<Button>(xauto, "bAddModule").PerformClick();
            XaddNewModule add = OpenForm<XaddNewModule>();
            Assert.True(Find<TextBox>(add, "tfPrimAddr").Enabled);
            Find<TextBox>(add, "tfPrimAddr").Text = primAddr;
            Find<TextBox>(add, "tfSekAddr").Text = sekAddr;
            Find<TextBox>(add, "tfName").Text = name;
            Find<Button>(add, "bGo").PerformClick();
        }

        /// <summary>
        /// Read by reflection right after Start, so the test holds the thread object and can wait
        /// for it to end after Stop.
        /// </summary>
        private Thread readoutThread
        {
            get { return (Thread)Field(xauto.readout, "tReadout"); }
        }

        [Fact]
        public void ModuleList_AddDeleteEditSaveLoadExportImport()
        {
            open();
            addByHand("Meter A", "1", "12345678");
            addByHand("Meter B", "2", "87654328");
            Find<ListBox>(xauto, "lbModules").SelectedIndex = 0;
            using (Dialogs dialogs = new Dialogs())
            {
                // The confirmation box is answered with its default button, Yes.
                Find<Button>(xauto, "bDeleteModule").PerformClick();
            }

            Assert.Equal(new[] { "Meter B" }, Find<ListBox>(xauto, "lbModules").Items.Cast<string>());
            Find<ListBox>(xauto, "lbModules").SelectedIndex = 0;
            Find<Button>(xauto, "bEditModule").PerformClick();
            XaddNewModule edit = OpenForm<XaddNewModule>();
            Assert.True(Find<ComboBox>(edit, "cbBaudrate").Enabled);
            Find<TextBox>(edit, "tfName").Text = "Meter C";
            Find<Button>(edit, "bGo").PerformClick();

            Assert.Equal(new[] { "Meter C" }, Find<ListBox>(xauto, "lbModules").Items.Cast<string>());
            // A new AutoReadout reads the module list from disk, so this proves the edit was
            // saved, with "2" stored as "002".
            Module saved = new AutoReadout(null).getModules().Single();
            Assert.Equal(new[] { "Meter C", "002", "87654328" }, new[] { saved.name, saved.primAddr, saved.sekAddr });

            string export = Path.Combine(dir, "export.xml");
            xauto.readout.exportXml(export);
            // With modules.xml gone, loadModules leaves an empty list. The import count of 1 and
            // the fresh read below can therefore only come from the exported file.
            File.Delete("modules.xml");
            xauto.readout.loadModules();
            Assert.Empty(xauto.readout.getModules());
            Assert.Equal(1, xauto.readout.importXml(export));
            Assert.Equal("87654328", new AutoReadout(null).getModules().Single().sekAddr);
        }

        [Fact]
        public void AddDialog_EnablesAdd_WhenThePrimaryAddressIsEnteredLast()
        {
            open();
            Find<Button>(xauto, "bAddModule").PerformClick();
            XaddNewModule add = OpenForm<XaddNewModule>();
            Find<TextBox>(add, "tfName").Text = "Meter A";
            Find<TextBox>(add, "tfSekAddr").Text = "12345678";
            Find<TextBox>(add, "tfPrimAddr").Text = "1";

            Assert.True(Find<Button>(add, "bGo").Enabled);
        }

        [Fact]
        public void AddDialog_TickingTheBaudRateBox_EnablesTheBaudRateChoice()
        {
            open();
            Find<Button>(xauto, "bAddModule").PerformClick();
            XaddNewModule add = OpenForm<XaddNewModule>();
            Find<CheckBox>(add, "checkboxBaudrate").Checked = true;

            Assert.True(Find<ComboBox>(add, "cbBaudrate").Enabled);
        }

        [Fact]
        public void Start_ReadsEveryModuleIntoItsFile_StopEndsTheLoop()
        {
            startMeters("1:12345678:ABB:1:2", "200:87654328:ABB:1:2");
            open();
            addByHand("Meter A", "1", "12345678");
            addByHand("Meter B", "200", "87654328");
            Find<Button>(xauto, "bStart").PerformClick();
            Thread loop = readoutThread;

            // Meter B is the second module, so waiting for its file before Stop gives the loop
            // time to read both.
            WaitFor(() => File.Exists("Meter B.txt"));
            Find<Button>(xauto, "bStop").PerformClick();
            WaitFor(() => !loop.IsAlive);

            // Single fails if a module was written more than once. The primary address shows
            // padded to three digits, so 1 becomes 001.
            string a = File.ReadAllLines("Meter A.txt").Single();
            string b = File.ReadAllLines("Meter B.txt").Single();
            Assert.Contains(";001;12345678;ABB;", a);
            Assert.Contains(";200;87654328;ABB;", b);
            // The expected number is formatted in the current culture, so the check does not
            // depend on the decimal separator.
            Assert.Contains(";" + Language.getText(176) + " L1=" + string.Format("{0:0.0} V", 230.1), a);
            Assert.True(Find<Button>(xauto, "bStart").Enabled);
        }

        [Fact]
        public void AnAbsentMeter_ShowsATimeout_AndTheNextModuleIsStillRead()
        {
            startMeters("1:12345678:ABB:1:2");
            open();
            // The absent module comes first, so a file for Meter A shows that a timeout does not
            // end the loop.
            addByHand("Absent", "9", "99999999");
            addByHand("Meter A", "1", "12345678");
            string status = null;
            // Subscribed before Start, so the status of the absent module is caught as its name
            // followed by "->Timeout".
            xauto.m_DelegateSetStatus += (s, t) => { if (s.Contains("Timeout")) status = s; };
            Find<Button>(xauto, "bStart").PerformClick();
            Thread loop = readoutThread;

            WaitFor(() => File.Exists("Meter A.txt"));
            Assert.Equal("Absent ->Timeout", status);
            // A module that timed out gets no file.
            Assert.False(File.Exists("Absent.txt"));
            // Leaving the tab stops the readout too.
            Find<TabControl>(xmain, "tab").SelectedIndex = 0;
            WaitFor(() => !loop.IsAlive);
        }
    }
}
