/*
 * Opens the main window without any meter and checks what the user sees: the English texts and
 * menu, and the options dialog that switches to German and writes param.dav. It also covers each
 * menu entry's view and telegram class, the menu's scroll bar and lists, the address views' input
 * checks and the help menu. Menu expectations are read from Config/menu_en.dav beside the program,
 * so they follow that file. Private members are reached with Call and Field, and message boxes are
 * answered by a Dialogs scope around the clicks that raise them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MBUS_Param.GUI;
using MBUS_Param.Logik;
using Syrevo.GUI;
using Xunit;

namespace MBUS_Param.Tests
{
    /// <summary>
    /// The main window without meters: start, options, menu, help and the address lists.
    /// </summary>
    public class MainWindowTests : TestBase
    {
        /// <summary>
        /// The entry names of the English menu file, in menu order.
        /// </summary>
        private static string[] menuNames()
        {
            // The file is read as UTF-7 and holds two lines per entry, with names on the even
            // lines (0, 2, 4, ...). A file of 36 lines gives 18 names.
            return File.ReadAllLines(Path.Combine(Application.StartupPath, "Config", "menu_en.dav"), System.Text.Encoding.UTF7)
                .Where((line, i) => i % 2 == 0).ToArray();
        }

        [Fact]
        public void Start_ShowsEnglishTextsMenuAndSavedAddresses()
        {
            // The saved primary list holds only 005. The window adds 254 and 255 after it, as the
            // combo box check below expects.
            File.WriteAllLines("primAddr.dav", new[] { "005" });
            File.WriteAllLines("sekAddr.dav", new[] { "12345678" });

            XMain xmain = new XMain();
            xmain.Show();

            Assert.Equal("M-Bus Parameterisation", xmain.Text);
            Assert.Equal("Send", Find<Button>(xmain, "bSenden").Text);
            // The menu opens on entry 1, with entry 0 above it.
            Assert.Equal("Initialise module", Find<Label>(xmain, "lTelegramName").Text);
            Assert.Equal("Search for meters", Find<ListBox>(xmain, "lbMenuOben").Items.Cast<string>().Last());
            Assert.Equal(new[] { "005", "254", "255" }, Find<ComboBox>(xmain, "cbPrimAddr").Items.Cast<string>());
            Assert.Equal(new[] { "12345678" }, Find<ComboBox>(xmain, "cbSekAddr").Items.Cast<string>());
        }

        [Fact]
        public void OptionsSave_WritesParamDavAndSwitchesTheLanguage()
        {
            XMain xmain = new XMain();
            xmain.Show();
            xmain.tsMOptionen.PerformClick();
            XOptions options = OpenForm<XOptions>();
            // Index 0 of the language box gives the German texts checked below. Baud rate index 5
            // is written as "5" in param[1], and the language index goes in param[2].
            Find<ComboBox>(options, "cbSprache").SelectedIndex = 0;
            Find<ComboBox>(options, "cbBaudrate").SelectedIndex = 5;
            Find<Button>(options, "bSave").PerformClick();

            string[] param = File.ReadAllLines("param.dav");
            Assert.Equal("5", param[1]);
            Assert.Equal("0", param[2]);
            Assert.Equal("M-Bus Parametrierung", xmain.Text);
            Assert.Equal("Modul initialisieren", Find<Label>(xmain, "lTelegramName").Text);
            Assert.Equal("Senden", Find<Button>(xmain, "bSenden").Text);
            // The Options item must still be usable after saving.
            Assert.True(xmain.tsMOptionen.Enabled);
        }

        [Fact]
        public void MenuEntries_OpenTheirViewAndRegisterTheirTelegram()
        {
            XMain xmain = new XMain();
            xmain.Show();
            Telegram telegram = (Telegram)Field(xmain, "telegramm");
            // Indexed by menu entry, like views below. A null slot is an entry without a telegram
            // class. The search entry's slot is never compared, because that entry is checked
            // through xsuche.
            Type[] telegrams = {
                null, typeof(InitMbusModul), typeof(ReadOut), typeof(ReadErrorFlags), typeof(NewPrimAddr),
                typeof(NewSekAddr), typeof(ResetEnergie), typeof(SetBaudrate), typeof(ResetHitCounter),
                typeof(SetDefaultReadOut), typeof(SetSpecifcReadOut), typeof(WriteDateTime), typeof(WriteTimeouts),
                typeof(SetSAddr_HKennung), typeof(ReadDateTime), typeof(ReadAllSetPrim), typeof(DelPrimCom),
                typeof(DelAllPrimCom) };
            // A null here means the entry shows no form of its own for input.
            Type[] views = {
                null, null, null, null, typeof(XnewPrimAddr), typeof(XnewSekAddr), typeof(XResetEnergy),
                typeof(XSetBaudrate), null, null, typeof(XSetSpecificReadOut), typeof(XWriteDateTime),
                typeof(XWriteTimeouts), typeof(XSetSAddr_HKennung), null, null, null, null };
            string[] names = menuNames();
            // The enum has one member more than the menu file has entries.
            Assert.Equal(Enum.GetValues(typeof(XMenuIndex)).Length - 1, names.Length);

            for (int i = 0; i < names.Length; i++)
            {
                // On a fresh, unscrolled window, the index picks entry i directly.
                Call(xmain, "updateMenu", i);
                Assert.Equal(names[i], Find<Label>(xmain, "lTelegramName").Text);
                object view = Field(xmain, "xview");
                Assert.Equal(views[i], view == null ? null : view.GetType());
                // The search entry opens the search window instead of setting a telegram class, so
                // only that window's existence is checked.
                if (i == (int)XMenuIndex.SEARCHMENU)
                {
                    Assert.NotNull(Field(xmain, "xsuche"));
                }
                else
                {
                    Assert.Equal(telegrams[i], Field(telegram, "actualClass").GetType());
                }
            }
        }

        [Fact]
        public void MenuLowerList_AfterAClickOnABlankUpperRow_OpensTheEntryClicked()
        {
            XMain xmain = new XMain();
            xmain.Show();
            // Row 0 of the upper list is the blank row here. After a click on it, row 2 of the
            // lower list must still open its own entry, "Set primary address".
            Find<ListBox>(xmain, "lbMenuOben").SelectedIndex = 0;
            Find<ListBox>(xmain, "lbMenuUnten").SelectedIndex = 2;

            Assert.Equal("Set primary address", Find<Label>(xmain, "lTelegramName").Text);
        }

        [Fact]
        public void MenuScrollBar_DownArrowWalksThroughEveryEntry()
        {
            XMain xmain = new XMain();
            xmain.Show();
            VScrollBar sbMenu = Find<VScrollBar>(xmain, "sbMenu");
            List<string> seen = new List<string>();
            for (int i = 0; i < 30; i++)
            {
                // OnKeyDown is protected, so it is called by reflection as a key press would call
                // it. 30 presses are more than the menu has entries, so the last entry repeats.
                Call(sbMenu, "OnKeyDown", new KeyEventArgs(Keys.Down));
                seen.Add(Find<Label>(xmain, "lTelegramName").Text);
            }

            string[] names = menuNames();
            // The window opens on entry 1, so the first Down shows entry 2. Distinct drops the
            // repeats at the end, leaving every name from index 2 onward, in order.
            Assert.Equal(names.Skip(2), seen.Distinct());
        }

        [Fact]
        public void MenuScrollBar_ThumbDraggedBackToTheTop_ShowsTheEntryChosen()
        {
            XMain xmain = new XMain();
            xmain.Show();
            VScrollBar sbMenu = Find<VScrollBar>(xmain, "sbMenu");
            // The thumb is dragged to 13 and then back to 2. The label must show entry 2 and not
            // stay on what the first drag showed.
            Call(sbMenu, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbTrack, 13));
            Call(sbMenu, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbTrack, 2));

            Assert.Equal(menuNames()[2], Find<Label>(xmain, "lTelegramName").Text);
        }

        [Fact]
        public void AddressViews_RejectTextThatIsNoAddress()
        {
            XMain xmain = new XMain();
            xmain.Show();
            using (Dialogs dialogs = new Dialogs())
            {
                Call(xmain, "updateMenu", (int)XMenuIndex.SETPRIMADDR);
                // 252 must be refused with text 28. The check over all messages makes sure no
                // other message came as well.
                Find<ComboBox>(OpenForm<XnewPrimAddr>(), "cbNewPrimAddr").Text = "252";
                Find<Button>(xmain, "bSenden").PerformClick();
                Assert.NotEmpty(dialogs.Messages);
                Assert.All(dialogs.Messages, m => Assert.Equal(Language.getText(28), m));

                // Plus and minus step from a typed primary address, also after 034 was picked.
                // Typing goes into the edit box inside Mono's ComboBox and leaves the index as it
                // was; setting ComboBox.Text would pick the matching item.
                ComboBox cbNewPrimAddr = Find<ComboBox>(OpenForm<XnewPrimAddr>(), "cbNewPrimAddr");
                foreach (string button in new[] { "bMinus", "bPlus" })
                {
                    // Item 34 is "034", so stepping from the index would give 033 and 035. The
                    // expected 032 and 034 show that the step starts from the typed "033".
                    cbNewPrimAddr.SelectedIndex = 34;
                    ((TextBox)Field(cbNewPrimAddr, "textbox_ctrl")).Text = "033";
                    Find<Button>(OpenForm<XnewPrimAddr>(), button).PerformClick();
                    Assert.Equal(button == "bMinus" ? "032" : "034", cbNewPrimAddr.Text);
                }

                // Plus and minus on an empty secondary address leave it as it is.
                foreach (XMenuIndex entry in new[] { XMenuIndex.SETSEKADDR, XMenuIndex.SETSADDRHKENNUNG })
                {
                    // Both entries show a view with its own cbNewSekAddr box, so one loop covers
                    // both.
                    Call(xmain, "updateMenu", (int)entry);
                    Form view = (Form)Field(xmain, "xview");
                    Find<ComboBox>(view, "cbNewSekAddr").Text = "";
                    Find<Button>(view, "bPlus").PerformClick();
                    Find<Button>(view, "bMinus").PerformClick();
                    Assert.Equal("", Find<ComboBox>(view, "cbNewSekAddr").Text);
                }
                // The count of text 31 covers the whole Dialogs scope and is fixed at six, so an
                // extra or missing message fails.
                Assert.Equal(6, dialogs.Messages.Count(m => m == Language.getText(31)));
            }
        }

        [Fact]
        public void SpecificReadout_BothExportGroupsLockSchein()
        {
            XMain xmain = new XMain();
            xmain.Show();
            Call(xmain, "updateMenu", (int)XMenuIndex.SETSPECIFICREAD);
            XSetSpecificReadOut view = OpenForm<XSetSpecificReadOut>();
            // Ticking one box in each export group must disable cb_Aktuelle_Schein_Total.
            Find<CheckBox>(view, "cb_Wirk_Export_T1_L1").Checked = true;
            Find<CheckBox>(view, "cb_Blind_Export_T1_L1").Checked = true;

            Assert.False(Find<CheckBox>(view, "cb_Aktuelle_Schein_Total").Enabled);
        }

        [Fact]
        public void HelpMenu_InfoShowsTitleProductAndVersion_ManualLiesBesideTheExe()
        {
            XMain xmain = new XMain();
            xmain.Show();
            // The private handler is called directly with a null sender, as a click on the menu
            // item would call it.
            Call(xmain, "versionToolStripMenuItem_Click", null, EventArgs.Empty);
            AboutBox1 about = OpenForm<AboutBox1>();

            Assert.Equal("Info about MBUS_Param", about.Text);
            Assert.Equal("MBUS_Param", Find<Label>(about, "labelProductName").Text);
            Assert.Equal("Version: 2.0.1", Find<Label>(about, "labelVersion").Text);
            string manual = Path.Combine(Application.StartupPath, "Help", "Technical Reference.pdf");
            // ReadAllText throws if the manual is missing. The "%PDF" header shows the file is a
            // PDF.
            Assert.StartsWith("%PDF", File.ReadAllText(manual));
        }

        [Fact]
        public void SearchWindow_FormatsTheAddressForTheTypeSwitchedTo()
        {
            XMain xmain = new XMain();
            xmain.Show();
            // Secondary is chosen before the search window opens, and primary after it. setAddr
            // must therefore format for the type now in force, so "7" becomes "007".
            Find<RadioButton>(xmain, "rbSekAddr").Checked = true;
            Call(xmain, "updateMenu", (int)XMenuIndex.SEARCHMENU);
            Find<RadioButton>(xmain, "rbPrimarAddr").Checked = true;
            XSearch search = OpenForm<XSearch>();

            search.setAddr("7");

            Assert.Equal("007", Find<TextBox>(search, "tfPrimAddr").Text);
        }

        [Fact]
        public void FoundSecondaryAddresses_AreAllListedAfterARestart()
        {
            XMain xmain = new XMain();
            xmain.Show();
            xmain.addSekAddr("12345678");
            xmain.addSekAddr("87654328");

            // The second window is never shown, so its constructor alone loads both saved
            // secondary addresses. OrderBy makes the check independent of list order.
            XMain restarted = new XMain();

            Assert.Equal(new[] { "12345678", "87654328" }, Find<ComboBox>(restarted, "cbSekAddr").Items.Cast<string>().OrderBy(s => s));
        }
    }
}
