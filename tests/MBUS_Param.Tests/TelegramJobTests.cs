/*
 * Sends each menu entry's telegram with the Send button over the configured serial port to meters
 * started by startMeters. Results are checked in three places: the frames in the send window's
 * log, the lines the meters print in standIn.Output, and the readout table or the files the
 * program keeps (param.dav, primAddr.dav, sekAddr.dav and the module list). A test opens the
 * window with its meters, picks an entry with select, fills that entry's view, sends, and waits
 * for the telegram's thread to end before it asserts. Many tests follow a write with a readout, so
 * the meter's changed state proves the write reached it.
 */
using System;
using System.Collections.Generic;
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
    /// Each menu entry sent with the main window's Send button, through the real serial path, to
    /// the meter stand-in.
    /// </summary>
    public class TelegramJobTests : TestBase
    {
        /// <summary>
        /// Each spec starts with primary address, secondary address and manufacturer, which is how
        /// the search and readout tests expect them back. The remaining fields are passed on as
        /// they are.
        /// </summary>
        private const string Meter1 = "1:12345678:ABB:1:2";
        private const string Meter200 = "200:87654328:ABB:1:2";
        private XMain xmain;
        private Telegram telegram;

        /// <summary>
        /// Meters are started before the window exists. telegram is the window's own Telegram
        /// object, which holds the threads and the port the tests wait on.
        /// </summary>
        private void open(params string[] meters)
        {
            startMeters(meters);
            xmain = new XMain();
            xmain.Show();
            telegram = (Telegram)Field(xmain, "telegramm");
        }

        /// <summary>
        /// Picks a menu entry as the scroll bar does, from the top of the menu (updateMenu takes
        /// 0 to 5 as rows of the upper list, which scrolls along).
        /// </summary>
        private void select(XMenuIndex entry)
        {
            // Without this reset, a scroll left by an earlier select would shift which entry the
            // number picks.
            typeof(XMain).GetField("iIndexOverflow", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(xmain, 0);
            Call(xmain, "updateMenu", (int)entry);
        }

        /// <summary>
        /// The search waits 100 ms for each answer instead of 1 s; the stand-in answers at once.
        /// </summary>
        private void fastSearch()
        {
            typeof(Telegram).GetField("iTimeoutSearch", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(telegram, 10);
        }

        /// <summary>
        /// Clicks Send (in the search entry) and waits until the search has finished.
        /// </summary>
        private void runSearch()
        {
            Find<Button>(xmain, "bSenden").PerformClick();
            // The thread is read after the click, since the click starts it. The longer wait limit
            // covers a search through many addresses.
            Thread search = (Thread)Field(telegram, "tSearch");
            WaitFor(() => !search.IsAlive, 240);
            Pump(200);
        }

        /// <summary>
        /// With meter 1 on the line, starts a readout of the absent address 7 and returns its
        /// thread once the request went out; the thread then waits for the timeout.
        /// </summary>
        private Thread readOutAbsentMeter()
        {
            open(Meter1);
            select(XMenuIndex.READOUT);
            Find<ComboBox>(xmain, "cbPrimAddr").Text = "007";
            Find<Button>(xmain, "bSenden").PerformClick();
            Thread sending = (Thread)Field(telegram, "tSenden");
            // Matching only the start of the frame, 10 7B 07, shows that the request for address 7
            // reached the line, where no meter answers it.
            WaitFor(() => standIn.Output.Any(l => l.StartsWith("RX [no meter] 10 7B 07")));
            return sending;
        }

        private void sendPrim(string addr)
        {
            Find<RadioButton>(xmain, "rbPrimarAddr").Checked = true;
            Find<ComboBox>(xmain, "cbPrimAddr").Text = addr;
            send();
        }

        private void sendSek(string addr)
        {
            Find<RadioButton>(xmain, "rbSekAddr").Checked = true;
            Find<ComboBox>(xmain, "cbSekAddr").Text = addr;
            send();
        }

        /// <summary>
        /// Clicks Send and waits until the telegram's thread has finished.
        /// </summary>
        private void send()
        {
            Find<Button>(xmain, "bSenden").PerformClick();
            Thread sending = (Thread)Field(telegram, "tSenden");
            // A thread that has already finished passes at once, so this also works for telegrams
            // that end quickly.
            WaitFor(() => !sending.IsAlive);
            Pump(100);
        }

        private XSend xsend
        {
            get { return (XSend)Field(xmain, "xsend"); }
        }

        private string log
        {
            get { return Find<TextBox>(xsend, "txtReceived").Text; }
        }

        private string[][] table
        {
            // The readout window keeps its rows as arrays of label and value cells, which value()
            // searches.
            get { return (string[][])Field(Field(xmain, "xreadoutdata"), "table"); }
        }

        /// <summary>
        /// The value beside a label in the readout table.
        /// </summary>
        private string value(string label)
        {
            foreach (string[] row in table)
            {
                // Cells alternate label and value. The bound i + 1 < row.Length keeps a row of odd
                // length from reading past its end: for 5 cells, only labels 0 and 2 are checked.
                for (int i = 0; i + 1 < row.Length; i += 2)
                {
                    if (row[i] == label)
                    {
                        return row[i + 1];
                    }
                }
            }
            // A missing label fails the test and names the label.
            throw new KeyNotFoundException(label);
        }

        private static string activeEnergyL1
        {
            // Built from the same texts the readout labels use, so the key works in either
            // language.
            get { return Language.getText(218) + " " + Language.getText(215) + " L1 " + Language.getText(212); }
        }

        private void addModule(string primAddr, string sekAddr)
        {
            Module mod = new Module();
            mod.name = "Meter " + primAddr;
            mod.primAddr = primAddr;
            mod.sekAddr = sekAddr;
            mod.baudrate = "2400";
            // Written to disk before the window opens, so tests can check that a change on the
            // meter also updates the stored module.
            new AutoReadout(null).addModule(mod);
        }

        [Fact]
        public void PrimarySearch_ListsMetersAboveAddress191_AndARowButtonAddsAModule()
        {
            open("140:12345678:ABB:1:2", Meter200);
            fastSearch();
            select(XMenuIndex.SEARCHMENU);
            runSearch();

            XSearch xsearch = OpenForm<XSearch>();
            DataGridView grid = Find<DataGridView>(xsearch, "dataGridView");
            string[][] rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => Enumerable.Range(0, 5).Select(c => (string)r.Cells[c].Value).ToArray()).ToArray();
            // 140 needs the readout checksum modulo 256, 200 the probe's as well.
            Assert.Equal(new[] { "140", "12345678", "ABB", "1", Language.getText(82) }, rows[0]);
            Assert.Equal(new[] { "200", "87654328", "ABB", "1", Language.getText(82) }, rows[1]);
            // The primary list and primAddr.dav hold exactly the addresses found, 140 and 200. The
            // entries 254 and 255 appear on screen only.
            Assert.Equal(new[] { "140", "200", "254", "255" }, Find<ComboBox>(xmain, "cbPrimAddr").Items.Cast<string>());
            Assert.Equal(new[] { "140", "200" }, File.ReadAllLines("primAddr.dav"));

            // Column 0 of the header row, row -1, must do nothing. Column 5 of row 1 opens the add
            // dialog for that row's meter, 200, with its addresses filled in.
            Call(xsearch, "dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(0, -1));
            Call(xsearch, "dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(5, 1));
            XaddNewModule add = OpenForm<XaddNewModule>();
            Find<TextBox>(add, "tfName").Text = "Meter 200";
            Find<Button>(add, "bGo").PerformClick();
            Module mod = new AutoReadout(null).getModules().Single();
            Assert.Equal(new[] { "Meter 200", "200", "87654328" }, new[] { mod.name, mod.primAddr, mod.sekAddr });
        }

        [Fact]
        public void SecondarySearch_GoesOneDigitDeeperOnACollision_AndFindsBothMeters()
        {
            open(Meter1, Meter200);
            fastSearch();
            Find<RadioButton>(xmain, "rbSekAddr").Checked = true;
            select(XMenuIndex.SEARCHMENU);
            runSearch();

            // Both secondary addresses end in 8, so both answer FFFFFFF8; the search then selects
            // FFFFFF78 and FFFFFF28 one by one.
            List<string> output = standIn.Output;
            // The selection frame carries the mask byte-reversed, so FFFFFFF8 goes out as F8 FF FF
            // FF. The two TX lines that follow it are both meters answering.
            int collision = output.FindIndex(l => l.Contains("73 FD 52 F8 FF FF FF"));
            Assert.Equal(2, output.Skip(collision + 1).TakeWhile(l => l.StartsWith("TX")).Count());
            // One digit deeper, FFFFFF78 and FFFFFF28 go out as 78 FF FF FF and 28 FF FF FF, and
            // each matches one meter.
            Assert.Contains(output, l => l.Contains("73 FD 52 78 FF FF FF"));
            Assert.Contains(output, l => l.Contains("73 FD 52 28 FF FF FF"));
            DataGridView grid = Find<DataGridView>(OpenForm<XSearch>(), "dataGridView");
            Assert.Equal(new[] { "12345678", "87654328" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => (string)r.Cells[1].Value).OrderBy(s => s));
            // Both found addresses are saved as well. OrderBy ignores the order in which they were
            // found.
            Assert.Equal(new[] { "12345678", "87654328" }, File.ReadAllLines("sekAddr.dav").OrderBy(s => s));
        }

        [Fact]
        public void SecondarySearch_TwoMetersWithOneIdNumber_DoNotEndTheSearch()
        {
            open("1:12345678:ABB:1:2", "2:12345678:ABB:1:2", "3:87654329:ABB:1:2");
            fastSearch();
            Find<RadioButton>(xmain, "rbSekAddr").Checked = true;
            select(XMenuIndex.SEARCHMENU);
            runSearch();

            // The two meters still collide with all eight digits known; the search goes on with
            // the last digit 9.
            DataGridView grid = Find<DataGridView>(OpenForm<XSearch>(), "dataGridView");
            // Only 87654329 is listed. The two meters sharing 12345678 appear in no row.
            Assert.Equal(new[] { "87654329" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => (string)r.Cells[1].Value));
        }

        [Fact]
        public void Search_OnAMissingPort_SaysSo_AndTheNextSearchOnTheRightPortWorks()
        {
            open(Meter1);
            fastSearch();
            Find<RadioButton>(xmain, "rbSekAddr").Checked = true;
            select(XMenuIndex.SEARCHMENU);
            // The port name with "x" added does not exist, so the first search must end with
            // exactly one message.
            Parameter.SComPort = port + "x";
            using (Dialogs dialogs = new Dialogs())
            {
                runSearch();
                Assert.Single(dialogs.Messages);
            }

            // The same window and telegram are reused, so the second search shows that the failed
            // open leaves nothing that blocks the next one.
            Parameter.SComPort = port;
            runSearch();
            DataGridView grid = Find<DataGridView>(OpenForm<XSearch>(), "dataGridView");
            Assert.Equal("12345678", grid.Rows[0].Cells[1].Value);
        }

        [Fact]
        public void ASendStoppedByPickingAnotherEntry_ClosesThePort()
        {
            Thread sending = readOutAbsentMeter();
            // Picking another entry while the readout still waits for its timeout must end that
            // send.
            select(XMenuIndex.INITMODULE);

            WaitFor(() => !sending.IsAlive);
            // mcom's port field is null again once the send has ended, which shows the port was
            // closed.
            WaitFor(() => Field(Field(telegram, "mcom"), "port") == null);
        }

        [Fact]
        public void InitModule_IsAcknowledged()
        {
            open(Meter1);
            select(XMenuIndex.INITMODULE);
            sendPrim("001");

            // This is a short frame: 10 start, 40 control, 01 address, then checksum 41 = 40 + 01,
            // then stop 16.
            Assert.Contains("TX:10 40 01 41 16", log);
            // E5 is the meter's single-character acknowledgement, and text 122 follows it directly
            // in the log.
            Assert.Contains("RX:E5" + Language.getText(122), log);
        }

        [Fact]
        public void ReadOut_ShowsTheMetersValues()
        {
            open(Meter1);
            select(XMenuIndex.READOUT);
            sendPrim("001");

            // The readout window must open by itself once the answer is in.
            Assert.True(((Form)Field(xmain, "xreadoutdata")).Visible);
            Assert.Equal("001", value(Language.getText(65)));
            Assert.Equal("12345678", value(Language.getText(106)));
            Assert.Equal("ABB", value(Language.getText(67)));
            Assert.Equal(Language.getText(82), value(Language.getText(69)));
            // Expected values are formatted with the current culture, matching how the program
            // shows them.
            Assert.Equal(string.Format("{0:0.000} kWh", 1012.345), value(activeEnergyL1));
            Assert.Equal(string.Format("{0:0.0} V", 230.1), value(Language.getText(176) + " L1"));
            Assert.Equal(string.Format("{0:0.0} Hz", 50.0), value(Language.getText(179)));
            Assert.EndsWith(" kVA", value(Language.getText(175) + " " + Language.getText(214)));
        }

        [Fact]
        public void ReadOut_FromAnAbsentMeter_ShowsTheTimeout()
        {
            open(Meter1);
            select(XMenuIndex.READOUT);
            sendPrim("007");

            Assert.Contains(Find<ListBox>(xsend, "taAntwort").Items.Cast<string>(), s => s.Contains("->Timeout"));
            // Bfertig must read true after a timeout.
            Assert.True(telegram.Bfertig);
        }

        [Fact]
        public void SendWhileOneRuns_IsRefusedWithText54()
        {
            // Both sends share the telegram's frame field: the second waits until the first went out.
            Thread first = readOutAbsentMeter();

            using (Dialogs dialogs = new Dialogs())
            {
                // Called directly while the first send still waits for its timeout. The Dialogs
                // scope stays open until that thread ends, so the refusal is caught.
                telegram.senden("001", null);
                WaitFor(() => dialogs.Messages.Contains(Language.getText(54)));
                WaitFor(() => !first.IsAlive);
            }
            // Meter 1 logged no received frame, so the second send was refused and not queued
            // behind the first.
            Assert.DoesNotContain(standIn.Output, l => l.StartsWith("RX [12345678]"));
        }

        [Fact]
        public void ReadErrorFlags_ShowsTheFlagTexts()
        {
            // Unlike Meter1, this spec has a sixth field, 31, and the two flag texts expected
            // below depend on it.
            open("1:12345678:ABB:1:2:31");
            select(XMenuIndex.READERRORFLAGS);
            sendPrim("001");

            Assert.Equal(Language.getText(194), value(Language.getText(191)));
            Assert.Equal(Language.getText(196), value(Language.getText(195)));
        }

        [Fact]
        public void SetPrimaryAddress_MeterAnswersOnTheNewOne_ListsFollow()
        {
            File.WriteAllLines("primAddr.dav", new[] { "001" });
            addModule("001", "12345678");
            open(Meter1);
            select(XMenuIndex.SETPRIMADDR);
            // Item 5 of the new-address list is the expected 005. The meter itself is addressed by
            // picking 001 from the saved list.
            Find<ComboBox>(OpenForm<XnewPrimAddr>(), "cbNewPrimAddr").SelectedIndex = 5;
            Find<ComboBox>(xmain, "cbPrimAddr").SelectedItem = "001";
            send();

            // 001 is replaced by 005 in the list, in the saved module and on the meter, which then
            // answers a readout at 005.
            Assert.Equal(new[] { "005", "254", "255" }, Find<ComboBox>(xmain, "cbPrimAddr").Items.Cast<string>());
            Assert.Equal("005", new AutoReadout(null).getModules()[0].primAddr);
            select(XMenuIndex.READOUT);
            sendPrim("005");
            Assert.Equal("005", value(Language.getText(65)));
        }

        [Fact]
        public void SetSecondaryAddress_IsReadBack_ListsFollow()
        {
            addModule("001", "12345678");
            open(Meter1);
            select(XMenuIndex.SETSEKADDR);
            // The new secondary address is typed, while the meter is still addressed by its
            // primary address 001.
            Find<ComboBox>(OpenForm<XnewSekAddr>(), "cbNewSekAddr").Text = "11223344";
            sendPrim("001");

            Assert.Contains("11223344", Find<ComboBox>(xmain, "cbSekAddr").Items.Cast<string>());
            Assert.Equal("11223344", new AutoReadout(null).getModules()[0].sekAddr);
            select(XMenuIndex.READOUT);
            sendPrim("001");
            Assert.Equal("11223344", value(Language.getText(106)));
        }

        [Fact]
        public void SetSecondaryAddressAndManufacturer_BySecondaryAddress_IsReadBack()
        {
            open(Meter1);
            select(XMenuIndex.SETSADDRHKENNUNG);
            XSetSAddr_HKennung view = OpenForm<XSetSAddr_HKennung>();
            Find<TextBox>(view, "tfHerstellerKennung").Text = "XYZ";
            Find<ComboBox>(view, "cbNewSekAddr").Text = "55667788";
            // This entry reaches the meter by its secondary address. The readout afterwards, by
            // primary 001, shows both new values.
            sendSek("12345678");

            Assert.Contains("RX:E5", log);
            select(XMenuIndex.READOUT);
            sendPrim("001");
            Assert.Equal("55667788", value(Language.getText(106)));
            Assert.Equal("XYZ", value(Language.getText(67)));
        }

        [Fact]
        public void ResetActiveEnergy_NextReadoutShowsZero()
        {
            open(Meter1);
            select(XMenuIndex.RESETENERGY);
            // Only the active energy box is ticked. The check on text 173 below shows that other
            // values were not reset.
            Find<CheckBox>(OpenForm<XResetEnergy>(), "cbResetWirk").Checked = true;
            sendPrim("001");

            select(XMenuIndex.READOUT);
            sendPrim("001");
            Assert.Equal(string.Format("{0:0.000} kWh", 0.0), value(activeEnergyL1));
            Assert.NotEqual(string.Format("{0:0.000} kvarh", 0.0), value(Language.getText(173)));
        }

        [Fact]
        public void SetBaudrate_IsAcknowledged_ModuleAndSettingsFollow()
        {
            addModule("001", "12345678");
            open(Meter1);
            select(XMenuIndex.SETBITRATE);
            Find<ComboBox>(OpenForm<XSetBaudrate>(), "cbBaudrate").Text = "9600";
            sendPrim("001");

            // The meter logs the new rate, and the stored module and param[1] follow it. param[1]
            // holds "5", as the options test wrote for index 5.
            Assert.Contains(standIn.Output, l => l.EndsWith("baud rate 9600"));
            Assert.Equal("9600", new AutoReadout(null).getModules()[0].baudrate);
            Assert.Equal("5", File.ReadAllLines("param.dav")[1]);
        }

        [Fact]
        public void ResetHitCounter_IsAcknowledged()
        {
            open(Meter1);
            select(XMenuIndex.RESETHITCOUNT);
            sendPrim("001");

            // This is a long frame: 68 03 03 68 carries three bytes, 73 01 50, then checksum 73 +
            // 01 + 50 = C4, then 16.
            Assert.Contains("TX:68 03 03 68 73 01 50 C4 16", log);
            Assert.Contains(standIn.Output, l => l.EndsWith("hit counter reset"));
        }

        [Fact]
        public void SpecificReadout_IsReadBackAndKept_DefaultReadoutRestoresIt()
        {
            open(Meter1);
            select(XMenuIndex.SETSPECIFICREAD);
            XSetSpecificReadOut view = OpenForm<XSetSpecificReadOut>();
            Find<CheckBox>(view, "cb_Status_Byte").Checked = true;
            sendPrim("001");
            // SData is the selection the view sent. In the readout, S0 and S3 must show its
            // characters 0 and 3 as hex.
            string selection = ((SetSpecifcReadOut)view.getImpl()).SData;

            select(XMenuIndex.READOUT);
            sendPrim("001");
            Assert.Equal(Parse.convertToHexString(selection.Substring(0, 1)), value("S0"));
            Assert.Equal(Parse.convertToHexString(selection.Substring(3, 1)), value("S3"));
            select(XMenuIndex.SETSPECIFICREAD);
            // Reopening the entry must show the ticked box kept.
            Assert.True(Find<CheckBox>(OpenForm<XSetSpecificReadOut>(), "cb_Status_Byte").Checked);

            select(XMenuIndex.SETDEFAULTREAD);
            sendPrim("001");
            select(XMenuIndex.READOUT);
            sendPrim("001");
            // After the default readout telegram, S0 reads FF again.
            Assert.Equal("FF", value("S0"));
        }

        [Fact]
        public void WriteDateTime_IsReadBack()
        {
            open(Meter1);
            select(XMenuIndex.WRITEDATETIME);
            XWriteDateTime view = OpenForm<XWriteDateTime>();
            Find<TextBox>(view, "tfDate").Text = "24.12.2025";
            Find<TextBox>(view, "tfTime").Text = "18:30:00";
            sendPrim("001");

            select(XMenuIndex.READDATETIME);
            sendPrim("001");
            // The readback shows the time with dots. StartsWith allows anything after the first
            // digit of the seconds.
            Assert.StartsWith("24.12.2025 18.30.0", value(Language.getText(112)));
        }

        [Fact]
        public void WriteTimeouts_StoresTheCount()
        {
            open(Meter1);
            select(XMenuIndex.WRITETIMEOUTS);
            Find<TextBox>(OpenForm<XWriteTimeouts>(), "tfTimeouts").Text = "5";
            sendPrim("001");

            Assert.Contains("RX:E5", log);
            // The count reaches the meter as register 03EF with value 05.
            Assert.Contains(standIn.Output, l => l.EndsWith("register 03EF = 05"));
        }

        [Fact]
        public void ReadAllSetPrimaryAddresses_ListsThem()
        {
            open(Meter1, Meter200);
            select(XMenuIndex.READALLSETPRIM);
            sendPrim("001");

            // Each row holds text 114 and then an address, one row per meter, here 001 and 200.
            Assert.Equal(Language.getText(114), table[0][0]);
            Assert.Equal(new[] { "001", "200" }, table.Select(row => row[1]));
        }

        [Fact]
        public void DeletePrimaryAddress_ThenAll_AreGoneFromTheList()
        {
            open(Meter1, Meter200);
            select(XMenuIndex.DELPRIM);
            sendPrim("001");
            select(XMenuIndex.READALLSETPRIM);
            sendPrim("200");
            Assert.Equal(new[] { "200" }, table.Select(row => row[1]));

            select(XMenuIndex.DELALLPRIM);
            sendPrim("200");
            select(XMenuIndex.READALLSETPRIM);
            // With every primary address deleted, this readback has to reach the meter by its
            // secondary address. The single row it gives has no address.
            sendSek("87654328");
            Assert.Null(table.Single()[1]);
        }

        [Fact]
        public void SendWindow_LogsTheFrames_ExportsAndClearsTheLog()
        {
            open(Meter1);
            select(XMenuIndex.READERRORFLAGS);
            sendPrim("001");
            string path = Path.Combine(dir, "log.txt");
            using (Dialogs dialogs = new Dialogs(path))
            {
                Find<Button>(xsend, "btnExport").PerformClick();
            }

            // Dialogs answers the save dialog with path. Log lines are joined with CR LF, so TX:10
            // 7A 01 7B 16 (checksum 7A + 01 = 7B) is followed by the meter's E5.
            Assert.Contains("\r\nTX:10 7A 01 7B 16\r\nRX:E5", File.ReadAllText(path));
            Find<Button>(xsend, "bClear").PerformClick();
            Assert.Equal("", log);
            // After Clear, setReceivedData must leave only the text it is given.
            xsend.setReceivedData("5");
            Assert.Equal("5", log);
        }

        [Fact]
        public void ReadoutTable_Exports()
        {
            open(Meter1);
            select(XMenuIndex.READOUT);
            sendPrim("001");
            string path = Path.Combine(dir, "readout.csv");
            using (Dialogs dialogs = new Dialogs(path))
            {
                Find<Button>((Form)Field(xmain, "xreadoutdata"), "bExportToExcel").PerformClick();
            }

            string[] lines = File.ReadAllLines(path);
            // Each table row becomes one line of the file, with labels and values joined by
            // semicolons.
            Assert.Equal(table.Length, lines.Length);
            Assert.Equal(Language.getText(65) + ";001;" + Language.getText(106) + ";12345678", lines[0]);
        }
    }
}
