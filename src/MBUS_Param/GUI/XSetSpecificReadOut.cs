/*
 * Lets the user choose which meter values a read-out returns, by ticking checkboxes in a grid of
 * quantities against L1, L2, L3 and Total. action() encodes that choice as a six-character string
 * in the SData of the SetSpecifcReadOut object that getImpl returns. Each CheckedChanged runs
 * checkBox_clicked, which sums a byte cost, rejects a tick that goes over 240 bytes, reapplies the
 * enable pattern of the read-out type and locks groups that action() could not encode. action()
 * reads the boxes directly, so it belongs after the selection is final. Ticks persist in
 * specificReadout.dav, written on closing and read back in the constructor.
 */
using System;
using System.Windows.Forms;
using MBUS_Param;
using MBUS_Param.Logik;
using System.Drawing;
using System.IO;

namespace MBUS_Param.GUI
{
    public partial class XSetSpecificReadOut : Form, IXView
    {

        // inner definition of an enum of the data types
        private enum typeEnum
        {
            /// <summary>
            /// Each value names a group of checkboxes that getChecked, getCheckBoxData and
            /// disableCheckboxType handle together. Each of the four energy groups covers both
            /// tariff rows of one quantity, eight boxes in all.
            /// </summary>
            WIRK_IMPORT,
            WIRK_EXPORT,
            BLIND_IMPORT,
            BLIND_EXPORT,
            /// <summary>
            /// Spans both the Aktuelle Wirk and the Aktuelle Blind rows. getChecked counts it as
            /// ticked when either row has a tick, and getCheckBoxData packs Wirk into the low
            /// nibble and Blind into the high nibble of one byte.
            /// </summary>
            AKTUELLE_WIRK_BLIND,
            /// <summary>
            /// Covers only the Aktuelle Blind row; checkBox_clicked uses it to keep this row and
            /// the Schein row from being ticked together.
            /// </summary>
            AKTULLE_BLIND,
            AKTUELLE_SCHEIN,
            /// <summary>
            /// S4 and S5 are only packed by getCheckBoxData into the last two characters.
            /// getChecked returns false for them and disableCheckboxType leaves their boxes
            /// untouched.
            /// </summary>
            S4, //not from the pdf, but actually used
            S5  //not from the pdf, but actually used
        };

        /// <summary>
        /// The one telegram object this form fills. action() overwrites its SData and getImpl
        /// returns this same instance, so callers see the latest selection once action() has
        /// succeeded.
        /// </summary>
        private Logik.SetSpecifcReadOut specificReadout = new MBUS_Param.Logik.SetSpecifcReadOut();


        //---------------------------------------------------------------------------------------
        // constructor

        public XSetSpecificReadOut()
        {
            // Builds the controls and wires the CheckedChanged event of every checkbox to
            // checkBox_clicked, so the Checked assignments later in this constructor already run
            // the budget and exclusion rules.
            InitializeComponent();
            // Creates the window handle now, before the form is first shown, so the rest of the
            // constructor works on a form whose handle already exists.
            CreateHandle();

            // Clears the caption set by the designer, leaving the tool window without a title.
            this.Text = string.Empty;

            // translate the texts
            l_AusleseTyp.Text = Logik.Language.getText(180);

            // The order of these two entries fixes what SelectedIndex means in both switches:
            // index 0 selects mode_3Phasen_Type1 and index 1 selects mode_1Phasen_Type1.
            cb_AusleseType.Items.Add(Logik.Language.getText(182));
            cb_AusleseType.Items.Add(Logik.Language.getText(184));
            // Setting the index raises SelectedIndexChanged, which clears all ticks and applies
            // the three-phase enable pattern. This runs before loadDataFromFile, so restored ticks
            // are not wiped. The chosen type is not saved, so the form always opens in the
            // three-phase type.
            cb_AusleseType.SelectedIndex = 0;

            // Label texts come from the language table by numeric id; the texts set in the
            // designer are only defaults and are replaced here.
            l_Parameter_Identification.Text = Logik.Language.getText(155);
            l_Wirk_Import_T1.Text = Logik.Language.getText(156);
            l_Wirk_Import_T2.Text = Logik.Language.getText(157);
            l_Wirk_Export_T1.Text = Logik.Language.getText(158);
            l_Wirk_Export_T2.Text = Logik.Language.getText(159);
            l_Blind_Import_T1.Text = Logik.Language.getText(160);
            l_Blind_Import_T2.Text = Logik.Language.getText(161);
            l_Blind_Export_T1.Text = Logik.Language.getText(162);
            l_Blind_Export_T2.Text = Logik.Language.getText(163);
            l_Aktuelle_Wirk.Text = Logik.Language.getText(164);
            l_Aktuelle_Blind.Text = Logik.Language.getText(165);
            l_Mom_Aktueller_Tarif.Text = Logik.Language.getText(166);
            l_Status_Byte.Text = Logik.Language.getText(167);

            // Column headers over the checkbox grid. Each column matches a bit value used in
            // getCheckBoxData: L1 = 1, L2 = 2, L3 = 4 and Total = 8 for the first tariff row, each
            // times 16 for the second.
            lL1.Text = Logik.Language.getText(168);
            lL2.Text = Logik.Language.getText(169);
            lL3.Text = Logik.Language.getText(170);
            lTotal.Text = Logik.Language.getText(171);

            l_Aktuelle_Schein.Text = Logik.Language.getText(175);
            l_Aktuelle_Spannung.Text = Logik.Language.getText(176);
            l_Aktueller_Strom.Text = Logik.Language.getText(177);
            l_Aktueller_Formfaktor.Text = Logik.Language.getText(178);
            l_Aktuelle_Netzfrequenz.Text = Logik.Language.getText(179);
            l_Wirk_Import_Total.Text = Logik.Language.getText(172);
            l_Blind_Import_Total.Text = Logik.Language.getText(173);

            // Runs last so the restored ticks land on a fully set up form. Every restored tick
            // that changes a box fires checkBox_clicked, so the byte label and the locked groups
            // match the loaded state once this returns.
            loadDataFromFile();

        }

        private void updateLabels()
        {
        }

        /// <summary>
        /// Returns the same telegram instance on every call. Its SData reflects the checkboxes only
        /// after action() has run.
        /// </summary>
        public Logik.ITelegram getImpl()
        {
            return specificReadout;
        }

        /// <summary>
        /// Encodes the current ticks into six characters, each holding a value from 0 to 255. C is
        /// a flag byte; D, E and K carry the bit patterns of the energy or power groups those flags
        /// choose; L and M carry the S4 and S5 groups. Returns true when SData was set and false
        /// when an exception was caught.
        /// </summary>
        public bool action()
        {
            // calculate the actual bytes
            char pinC = (char)0;
            // D, E and K are slots that hold one group each. Which group lands in which slot is
            // decided by the flags gathered in C below, so C must be complete before any slot is
            // filled.
            char pinD = (char)0;
            char pinE = (char)0;
            char pinK = (char)0;
            char pinL = (char)0;
            char pinM = (char)0;

            // Flag 1 in C requests the parameter set identification; it has no data byte of its
            // own among the six characters.
            if (cb_Param_Identification.Checked)
            {
                pinC++;
            }
            // Flag 2 in C requests the status byte; like flag 1 it adds no data character.
            if (cb_Status_Byte.Checked)
            {
                pinC += (char)2;
            }

            // Records that flag 16 was set, so the E and K choices below can tell that Blind
            // Export already sits in E and must not be placed a second time.
            bool wirkBlindExport = false;

            // Flag 4 marks that no Wirk Import box is ticked. D then carries Blind Import instead
            // of Wirk Import, so with both empty D is simply 0.
            if (!getChecked(typeEnum.WIRK_IMPORT))
            {
                pinC += (char)4;
            }
            // When Wirk Export is empty, E is free for another group. Blind Import takes it (flag
            // 8) only if Wirk Import is also ticked, because otherwise Blind Import already sits
            // in D. Failing that, Blind Export takes E (flag 16).
            if (!getChecked(typeEnum.WIRK_EXPORT))
            {
                if ((getChecked(typeEnum.BLIND_IMPORT)) && (getChecked(typeEnum.WIRK_IMPORT)))
                {
                    pinC += (char)8;
                }
                else if (getChecked(typeEnum.BLIND_EXPORT))
                {
                    pinC += (char)16;
                    wirkBlindExport = true;
                }
            }
            // Flag 128: any Schein tick puts Schein into K, where it shares the byte with the
            // Aktuelle Wirk row. Flags 32 and 64 are then never set, because they sit in the else
            // branch.
            if (getChecked(typeEnum.AKTUELLE_SCHEIN))
            {
                pinC += (char)(128);
            }
            else
            {
                // K is free for an energy group only when no Aktuelle Wirk or Aktuelle Blind box
                // is ticked. Blind Import takes K (flag 32) when D and E already hold Wirk Import
                // and Wirk Export. Otherwise Blind Export takes K (flag 64), unless it already
                // went to E.
                if (!getChecked(typeEnum.AKTUELLE_WIRK_BLIND))
                {
                    // Example: Wirk Import T1 L1, Wirk Export T1 Total and Blind Import T2 Total
                    // ticked give no flag 4, no flag 8 or 16, and flag 32 here. So C = 32, D = 1,
                    // E = 8 and K = 128.
                    if ((getChecked(typeEnum.BLIND_IMPORT)) && (getChecked(typeEnum.WIRK_IMPORT)) && (getChecked(typeEnum.WIRK_EXPORT)))
                    {
                        pinC += (char)32;
                    }
                    else
                    {
                        // The wirkBlindExport test keeps Blind Export from filling both E and K
                        // with the same bits.
                        if ((getChecked(typeEnum.BLIND_EXPORT)) && !wirkBlindExport)
                        {
                            pinC += (char)64;
                        }
                    }
                }
            }

            // D holds Blind Import when flag 4 says Wirk Import is empty, and Wirk Import
            // otherwise.
            if ((pinC & (char)0x4) == 0x4)
            {
                //import
                pinD = getCheckBoxData(typeEnum.BLIND_IMPORT);
            }
            else
            {
                pinD = getCheckBoxData(typeEnum.WIRK_IMPORT);
            }

            // Flags 8 and 16 are set by exclusive branches. With neither set, E holds Wirk Export,
            // which is 0 if that group is empty. Flag 8 alone gives Blind Import. The last branch
            // is the flag 16 case, tracked through wirkBlindExport.
            if (((pinC & (char)0x8) != 0x8) && ((pinC & (char)0x10) != 0x10))
            {
                //export
                pinE = getCheckBoxData(typeEnum.WIRK_EXPORT);
            }
            else if (((pinC & (char)0x8) == 0x8) && ((pinC & (char)0x10) != 0x10))
            {
                //blind import
                pinE = getCheckBoxData(typeEnum.BLIND_IMPORT);
            }
            else if (wirkBlindExport)
            {
                pinE = getCheckBoxData(typeEnum.BLIND_EXPORT);
            }

            // Flags 32, 64 and 128 come from exclusive branches above, so at most one is present
            // and exactly one of these four cases applies. With none present, K carries the
            // Aktuelle Wirk and Blind rows as packed by getCheckBoxData.
            if (((pinC & (char)0x20) != 0x20) && ((pinC & (char)0x40) != 0x40) && ((pinC & (char)0x80) != 0x80))
            {
                pinK = getCheckBoxData(typeEnum.AKTUELLE_WIRK_BLIND);
            }
            else if (((pinC & (char)0x20) != 0x20) && ((pinC & (char)0x40) != 0x40) && ((pinC & (char)0x80) == 0x80))
            {
                // With Schein in K, only the Aktuelle Wirk bits in the low nibble are kept, and
                // the Schein bits (16 to 128) fill the high nibble. Any Aktuelle Blind bits are
                // masked off, which is why checkBox_clicked keeps Aktuelle Blind and Schein from
                // being ticked together.
                pinK = getCheckBoxData(typeEnum.AKTUELLE_WIRK_BLIND);
                pinK &= (char)0xF;
                // Example: Aktuelle Wirk L1 plus Schein L2 gives 1 & 0xF = 1, then 1 + 32, so K =
                // 33.
                pinK += getCheckBoxData(typeEnum.AKTUELLE_SCHEIN);
            }
            else if (((pinC & (char)0x20) == 0x20) && ((pinC & (char)0x40) != 0x40) && ((pinC & (char)0x80) != 0x80))
            {
                // Flag 32: Blind Import takes K because D and E hold the two Wirk groups.
                pinK = getCheckBoxData(typeEnum.BLIND_IMPORT);
            }
            else
            {
                // Only the flag 64 case reaches here, so K holds Blind Export.
                pinK = getCheckBoxData(typeEnum.BLIND_EXPORT);
            }


            // L and M are always filled from their fixed groups, whatever flags C holds.
            pinL = getCheckBoxData(typeEnum.S4);
            pinM = getCheckBoxData(typeEnum.S5);

            // write string                        
            try
            {
                // Starting with string.Empty makes every + a string concatenation; without it,
                // pinC + pinD would add the two chars as numbers. The result is always six
                // characters in the order C, D, E, K, L, M, even when some of them are 0.
                specificReadout.SData = string.Empty + pinC + pinD + pinE + pinK + pinL + pinM;
                return true;
            }
            catch (Exception e)
            {
                // Any exception while building or storing the string is shown to the user and
                // reported to the caller as false.
                MessageBox.Show(e.Message);
                return false;
            }
        }

        //---------------------------------------------------------------------------------------
        // private functions

        // this function returns true if the checkbox for the specific item is checked (only one checkbox needs to be checked)
        // it returns false otherwise
        private bool getChecked(typeEnum type)
        {
            // The energy groups span both tariffs, so a tick in either tariff row makes the whole
            // group count. action() uses this test to set its flags and checkBox_clicked uses it
            // to count the groups competing for slots.
            switch (type)
            {
                case typeEnum.WIRK_IMPORT:
                    return cb_Wirk_Import_T1_L1.Checked || cb_Wirk_Import_T1_L2.Checked || cb_Wirk_Import_T1_L3.Checked || cb_Wirk_Import_T1_Total.Checked ||
                        cb_Wirk_Import_T2_L1.Checked || cb_Wirk_Import_T2_L2.Checked || cb_Wirk_Import_T2_L3.Checked || cb_Wirk_Import_T2_Total.Checked;
                case typeEnum.WIRK_EXPORT:
                    return cb_Wirk_Export_T1_L1.Checked || cb_Wirk_Export_T1_L2.Checked || cb_Wirk_Export_T1_L3.Checked || cb_Wirk_Export_T1_Total.Checked ||
                        cb_Wirk_Export_T2_L1.Checked || cb_Wirk_Export_T2_L2.Checked || cb_Wirk_Export_T2_L3.Checked || cb_Wirk_Export_T2_Total.Checked;
                case typeEnum.BLIND_IMPORT:
                    return cb_Blind_Import_T1_L1.Checked || cb_Blind_Import_T1_L2.Checked || cb_Blind_Import_T1_L3.Checked || cb_Blind_Import_T1_Total.Checked ||
                        cb_Blind_Import_T2_L1.Checked || cb_Blind_Import_T2_L2.Checked || cb_Blind_Import_T2_L3.Checked || cb_Blind_Import_T2_Total.Checked;
                case typeEnum.BLIND_EXPORT:
                    return cb_Blind_Export_T1_L1.Checked || cb_Blind_Export_T1_L2.Checked || cb_Blind_Export_T1_L3.Checked || cb_Blind_Export_T1_Total.Checked ||
                        cb_Blind_Export_T2_L1.Checked || cb_Blind_Export_T2_L2.Checked || cb_Blind_Export_T2_L3.Checked || cb_Blind_Export_T2_Total.Checked;
                case typeEnum.AKTUELLE_WIRK_BLIND:
                    return cb_Aktuelle_Wirk_L1.Checked || cb_Aktuelle_Wirk_L2.Checked || cb_Aktuelle_Wirk_L3.Checked || cb_Aktuelle_Wirk_Total.Checked ||
                        cb_Aktuelle_Blind_L1.Checked || cb_Aktuelle_Blind_L2.Checked || cb_Aktuelle_Blind_L3.Checked || cb_Aktuelle_Blind_Total.Checked;
                // A subset of AKTUELLE_WIRK_BLIND covering only the Aktuelle Blind row, used where
                // Schein must be kept apart from Blind alone.
                case typeEnum.AKTULLE_BLIND:
                    return cb_Aktuelle_Blind_L1.Checked || cb_Aktuelle_Blind_L2.Checked || cb_Aktuelle_Blind_L3.Checked || cb_Aktuelle_Blind_Total.Checked;
                case typeEnum.AKTUELLE_SCHEIN:
                    return cb_Aktuelle_Schein_L1.Checked || cb_Aktuelle_Schein_L2.Checked || cb_Aktuelle_Schein_L3.Checked || cb_Aktuelle_Schein_Total.Checked;
            }
            // S4, S5 and any other value fall through to false.
            return false;
        }

        /// <summary>
        /// Disables every box of one group so it cannot be ticked from the form. checkBox_clicked
        /// calls this only after resetting the enable pattern of the read-out type, so a lock lasts
        /// only until the next change recomputes it.
        /// </summary>
        private bool disableCheckboxType(typeEnum type)
        {
            switch (type)
            {
                // For these five groups only Enabled changes, so existing ticks stay and still
                // count in the byte sum and in action().
                case typeEnum.WIRK_IMPORT:
                    cb_Wirk_Import_T1_L1.Enabled = false;
                    cb_Wirk_Import_T1_L2.Enabled = false;
                    cb_Wirk_Import_T1_L3.Enabled = false;
                    cb_Wirk_Import_T1_Total.Enabled = false;
                    cb_Wirk_Import_T2_L1.Enabled = false;
                    cb_Wirk_Import_T2_L2.Enabled = false;
                    cb_Wirk_Import_T2_L3.Enabled = false;
                    cb_Wirk_Import_T2_Total.Enabled = false;

                    break;
                case typeEnum.WIRK_EXPORT:
                    cb_Wirk_Export_T1_L1.Enabled = false;
                    cb_Wirk_Export_T1_L2.Enabled = false;
                    cb_Wirk_Export_T1_L3.Enabled = false;
                    cb_Wirk_Export_T1_Total.Enabled = false;
                    cb_Wirk_Export_T2_L1.Enabled = false;
                    cb_Wirk_Export_T2_L2.Enabled = false;
                    cb_Wirk_Export_T2_L3.Enabled = false;
                    cb_Wirk_Export_T2_Total.Enabled = false;
                    break;
                case typeEnum.BLIND_IMPORT:
                    cb_Blind_Import_T1_L1.Enabled = false;
                    cb_Blind_Import_T1_L2.Enabled = false;
                    cb_Blind_Import_T1_L3.Enabled = false;
                    cb_Blind_Import_T1_Total.Enabled = false;
                    cb_Blind_Import_T2_L1.Enabled = false;
                    cb_Blind_Import_T2_L2.Enabled = false;
                    cb_Blind_Import_T2_L3.Enabled = false;
                    cb_Blind_Import_T2_Total.Enabled = false;
                    break;
                case typeEnum.BLIND_EXPORT:
                    cb_Blind_Export_T1_L1.Enabled = false;
                    cb_Blind_Export_T1_L2.Enabled = false;
                    cb_Blind_Export_T1_L3.Enabled = false;
                    cb_Blind_Export_T1_Total.Enabled = false;
                    cb_Blind_Export_T2_L1.Enabled = false;
                    cb_Blind_Export_T2_L2.Enabled = false;
                    cb_Blind_Export_T2_L3.Enabled = false;
                    cb_Blind_Export_T2_Total.Enabled = false;
                    break;
                case typeEnum.AKTUELLE_WIRK_BLIND:
                    cb_Aktuelle_Wirk_L1.Enabled = false;
                    cb_Aktuelle_Wirk_L2.Enabled = false;
                    cb_Aktuelle_Wirk_L3.Enabled = false;
                    cb_Aktuelle_Wirk_Total.Enabled = false;
                    cb_Aktuelle_Blind_L1.Enabled = false;
                    cb_Aktuelle_Blind_L2.Enabled = false;
                    cb_Aktuelle_Blind_L3.Enabled = false;
                    cb_Aktuelle_Blind_Total.Enabled = false;
                    break;
                // The Aktuelle Blind and Schein groups are also unchecked. Each box that was
                // ticked raises CheckedChanged, so checkBox_clicked runs again, nested inside the
                // call that locked the group, and recomputes the byte label without those ticks.
                case typeEnum.AKTULLE_BLIND:
                    cb_Aktuelle_Blind_L1.Enabled = false;
                    cb_Aktuelle_Blind_L1.Checked = false;
                    cb_Aktuelle_Blind_L2.Enabled = false;
                    cb_Aktuelle_Blind_L2.Checked = false;
                    cb_Aktuelle_Blind_L3.Enabled = false;
                    cb_Aktuelle_Blind_L3.Checked = false;
                    cb_Aktuelle_Blind_Total.Enabled = false;
                    cb_Aktuelle_Blind_Total.Checked = false;
                    break;
                case typeEnum.AKTUELLE_SCHEIN:
                    cb_Aktuelle_Schein_L1.Enabled = false;
                    cb_Aktuelle_Schein_L1.Checked = false;
                    cb_Aktuelle_Schein_L2.Enabled = false;
                    cb_Aktuelle_Schein_L2.Checked = false;
                    cb_Aktuelle_Schein_L3.Enabled = false;
                    cb_Aktuelle_Schein_L3.Checked = false;
                    cb_Aktuelle_Schein_Total.Enabled = false;
                    cb_Aktuelle_Schein_Total.Checked = false;
                    break;
            }
            return false;
        }

        // this function calculates the data byte for the specific checkbox type
        private char getCheckBoxData(typeEnum type)
        {
            // Each box adds a distinct power of two, so the sum equals a bitwise OR and stays
            // within 0 to 255. For the energy groups the first tariff fills the low nibble (L1 =
            // 1, L2 = 2, L3 = 4, Total = 8) and the second tariff the high nibble (16, 32, 64,
            // 128).
            char data = (char)0;

            switch (type)
            {
                // Example: Wirk Import T1 L2, T1 Total and T2 L1 ticked give 2 + 8 + 16 = 26.
                case typeEnum.WIRK_IMPORT:
                    if (cb_Wirk_Import_T1_L1.Checked)
                    {
                        data += (char)1;
                    }
                    if (cb_Wirk_Import_T1_L2.Checked)
                    {
                        data += (char)2;
                    }
                    if (cb_Wirk_Import_T1_L3.Checked)
                    {
                        data += (char)4;
                    }
                    if (cb_Wirk_Import_T1_Total.Checked)
                    {
                        data += (char)8;
                    }
                    if (cb_Wirk_Import_T2_L1.Checked)
                    {
                        data += (char)16;
                    }
                    if (cb_Wirk_Import_T2_L2.Checked)
                    {
                        data += (char)32;
                    }
                    if (cb_Wirk_Import_T2_L3.Checked)
                    {
                        data += (char)64;
                    }
                    if (cb_Wirk_Import_T2_Total.Checked)
                    {
                        data += (char)128;
                    }
                    break;

                case typeEnum.WIRK_EXPORT:
                    if (cb_Wirk_Export_T1_L1.Checked)
                    {
                        data += (char)1;
                    }
                    if (cb_Wirk_Export_T1_L2.Checked)
                    {
                        data += (char)2;
                    }
                    if (cb_Wirk_Export_T1_L3.Checked)
                    {
                        data += (char)4;
                    }
                    if (cb_Wirk_Export_T1_Total.Checked)
                    {
                        data += (char)8;
                    }
                    if (cb_Wirk_Export_T2_L1.Checked)
                    {
                        data += (char)16;
                    }
                    if (cb_Wirk_Export_T2_L2.Checked)
                    {
                        data += (char)32;
                    }
                    if (cb_Wirk_Export_T2_L3.Checked)
                    {
                        data += (char)64;
                    }
                    if (cb_Wirk_Export_T2_Total.Checked)
                    {
                        data += (char)128;
                    }
                    break;

                case typeEnum.BLIND_IMPORT:
                    if (cb_Blind_Import_T1_L1.Checked)
                    {
                        data += (char)1;
                    }
                    if (cb_Blind_Import_T1_L2.Checked)
                    {
                        data += (char)2;
                    }
                    if (cb_Blind_Import_T1_L3.Checked)
                    {
                        data += (char)4;
                    }
                    if (cb_Blind_Import_T1_Total.Checked)
                    {
                        data += (char)8;
                    }
                    if (cb_Blind_Import_T2_L1.Checked)
                    {
                        data += (char)16;
                    }
                    if (cb_Blind_Import_T2_L2.Checked)
                    {
                        data += (char)32;
                    }
                    if (cb_Blind_Import_T2_L3.Checked)
                    {
                        data += (char)64;
                    }
                    if (cb_Blind_Import_T2_Total.Checked)
                    {
                        data += (char)128;
                    }
                    break;

                case typeEnum.BLIND_EXPORT:
                    if (cb_Blind_Export_T1_L1.Checked)
                    {
                        data += (char)1;
                    }
                    if (cb_Blind_Export_T1_L2.Checked)
                    {
                        data += (char)2;
                    }
                    if (cb_Blind_Export_T1_L3.Checked)
                    {
                        data += (char)4;
                    }
                    if (cb_Blind_Export_T1_Total.Checked)
                    {
                        data += (char)8;
                    }
                    if (cb_Blind_Export_T2_L1.Checked)
                    {
                        data += (char)16;
                    }
                    if (cb_Blind_Export_T2_L2.Checked)
                    {
                        data += (char)32;
                    }
                    if (cb_Blind_Export_T2_L3.Checked)
                    {
                        data += (char)64;
                    }
                    if (cb_Blind_Export_T2_Total.Checked)
                    {
                        data += (char)128;
                    }
                    break;

                // The Aktuelle Wirk row fills the low nibble and the Aktuelle Blind row the high
                // nibble, the same layout as the two tariff rows of the energy groups.
                case typeEnum.AKTUELLE_WIRK_BLIND:
                    if (cb_Aktuelle_Wirk_L1.Checked)
                    {
                        data += (char)1;
                    }
                    if (cb_Aktuelle_Wirk_L2.Checked)
                    {
                        data += (char)2;
                    }
                    if (cb_Aktuelle_Wirk_L3.Checked)
                    {
                        data += (char)4;
                    }
                    if (cb_Aktuelle_Wirk_Total.Checked)
                    {
                        data += (char)8;
                    }
                    if (cb_Aktuelle_Blind_L1.Checked)
                    {
                        data += (char)16;
                    }
                    if (cb_Aktuelle_Blind_L2.Checked)
                    {
                        data += (char)32;
                    }
                    if (cb_Aktuelle_Blind_L3.Checked)
                    {
                        data += (char)64;
                    }
                    if (cb_Aktuelle_Blind_Total.Checked)
                    {
                        data += (char)128;
                    }
                    break;

                case typeEnum.AKTULLE_BLIND:
                    if (cb_Aktuelle_Blind_L1.Checked)
                    {
                        data += (char)16;
                    }
                    if (cb_Aktuelle_Blind_L2.Checked)
                    {
                        data += (char)32;
                    }
                    if (cb_Aktuelle_Blind_L3.Checked)
                    {
                        data += (char)48;
                    }
                    if (cb_Aktuelle_Blind_Total.Checked)
                    {
                        data += (char)64;
                    }
                    break;

                // Schein uses only the high nibble, so action() can merge it with the low nibble
                // of AKTUELLE_WIRK_BLIND into a single K byte.
                case typeEnum.AKTUELLE_SCHEIN:
                    if (cb_Aktuelle_Schein_L1.Checked)
                    {
                        data += (char)16;
                    }
                    if (cb_Aktuelle_Schein_L2.Checked)
                    {
                        data += (char)32;
                    }
                    if (cb_Aktuelle_Schein_L3.Checked)
                    {
                        data += (char)64;
                    }
                    if (cb_Aktuelle_Schein_Total.Checked)
                    {
                        data += (char)128;
                    }
                    break;

                // S4 gathers single values: Spannung per phase as 1, 2 and 4, the standalone Wirk
                // and Blind Import totals as 8 and 16, Netzfrequenz as 64 and the current tariff
                // as 128.
                case typeEnum.S4:
                    // Spannung L1 and Spannung Total share value 1. mode_3Phasen_Type1 disables
                    // Spannung Total and mode_1Phasen_Type1 disables Spannung L1, so in each
                    // read-out type the user can tick only one of the two.
                    if (cb_Aktuelle_Spannung_L1.Checked || cb_Aktuelle_Spannung_Total.Checked)
                    {
                        data += (char)1;
                    }
                    if (cb_Aktuelle_Spannung_L2.Checked)
                    {
                        data += (char)2;
                    }
                    if (cb_Aktuelle_Spannung_L3.Checked)
                    {
                        data += (char)4;
                    }

                    if (cb_Wirk_Import_Total.Checked)
                    {
                        data += (char)8;
                    }

                    if (cb_Blind_Import_Total.Checked)
                    {
                        data += (char)16;
                    }

                    if (cb_Aktuelle_Netzfrequenz.Checked)
                    {
                        data += (char)64;
                    }

                    if (cb_Mom_Aktueller_Tarif.Checked)
                    {
                        data += (char)128;
                    }
                    break;

                // S5 packs Aktueller Strom into the low nibble (L1, L2, L3, Total = 1, 2, 4, 8)
                // and Formfaktor into the high nibble (16, 32, 64, 128).
                case typeEnum.S5:
                    if (cb_Aktueller_Strom_L1.Checked)
                    {
                        data += (char)1;
                    }
                    if (cb_Aktueller_Strom_L2.Checked)
                    {
                        data += (char)2;
                    }
                    if (cb_Aktueller_Strom_L3.Checked)
                    {
                        data += (char)4;
                    }
                    if (cb_Aktueller_Strom_Total.Checked)
                    {
                        data += (char)8;
                    }
                    if (cb_Aktueller_Formfaktor_L1.Checked)
                    {
                        data += (char)16;
                    }
                    if (cb_Aktueller_Formfaktor_L2.Checked)
                    {
                        data += (char)32;
                    }
                    if (cb_Aktueller_Formfaktor_L3.Checked)
                    {
                        data += (char)64;
                    }
                    if (cb_Aktueller_Formfaktor_Total.Checked)
                    {
                        data += (char)128;
                    }
                    break;
            }

            return data;

        }


        //---------------------------------------------------------------------------------------
        // event handlers

        private void IndexChanged(object sender, System.EventArgs e)
        {
            updateLabels();
        }

        /// <summary>
        /// Runs on every CheckedChanged, including changes made by code in this form. It first
        /// recomputes the expected response size and enforces the 240-byte budget. It then resets
        /// the enable pattern of the chosen read-out type and reapplies the rules that keep the
        /// ticks encodable by action(). Because locks are rebuilt from that reset on every call,
        /// removing a tick can unlock groups that an earlier tick had locked.
        /// </summary>
        private void checkBox_clicked(object sender, EventArgs e)
        {
            // calculate the amount of bytes
            int bytes = 0;

            if (cb_Param_Identification.Checked)
            {
                //apdu komplett bis einschließlich identifier(global) (date type and tarif)
                bytes = bytes + 9;
            }

            // Each tick adds a fixed cost. In every row a per-phase box costs two more than the
            // Total box: Wirk energy 9 against 7, Aktuelle Wirk 8 against 6, Spannung 7 against 5,
            // Formfaktor 6 against 4.
            if (cb_Wirk_Import_T1_L1.Checked)
            {
                bytes = bytes + 9;
            }
            if (cb_Wirk_Import_T1_L2.Checked)
            {
                bytes = bytes + 9;
            }
            if (cb_Wirk_Import_T1_L3.Checked)
            {
                bytes = bytes + 9;
            }
            if (cb_Wirk_Import_T1_Total.Checked)
            {
                bytes = bytes + 7;
            }

            if (cb_Wirk_Import_T2_L1.Checked)
            {
                bytes = bytes + 9;
            }
            if (cb_Wirk_Import_T2_L2.Checked)
            {
                bytes = bytes + 9;
            }
            if (cb_Wirk_Import_T2_L3.Checked)
            {
                bytes = bytes + 9;
            }
            if (cb_Wirk_Import_T2_Total.Checked)
            {
                bytes = bytes + 7;
            }

            if (cb_Wirk_Export_T1_L1.Checked)
            {
                bytes = bytes + 9;
            }
            if (cb_Wirk_Export_T1_L2.Checked)
            {
                bytes = bytes + 9;
            }
            if (cb_Wirk_Export_T1_L3.Checked)
            {
                bytes = bytes + 9;
            }
            if (cb_Wirk_Export_T1_Total.Checked)
            {
                bytes = bytes + 7;
            }

            if (cb_Wirk_Export_T2_L1.Checked)
            {
                bytes = bytes + 9;
            }
            if (cb_Wirk_Export_T2_L2.Checked)
            {
                bytes = bytes + 9;
            }
            if (cb_Wirk_Export_T2_L3.Checked)
            {
                bytes = bytes + 9;
            }
            if (cb_Wirk_Export_T2_Total.Checked)
            {
                bytes = bytes + 7;
            }

            // Blind energy rows cost one more per box than the matching Wirk rows, 10 and 8
            // against 9 and 7, so a full Blind tariff row costs 38 against 34.
            if (cb_Blind_Import_T1_L1.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Blind_Import_T1_L2.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Blind_Import_T1_L3.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Blind_Import_T1_Total.Checked)
            {
                bytes = bytes + 8;
            }

            if (cb_Blind_Import_T2_L1.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Blind_Import_T2_L2.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Blind_Import_T2_L3.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Blind_Import_T2_Total.Checked)
            {
                bytes = bytes + 8;
            }

            if (cb_Blind_Export_T1_L1.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Blind_Export_T1_L2.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Blind_Export_T1_L3.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Blind_Export_T1_Total.Checked)
            {
                bytes = bytes + 8;
            }

            if (cb_Blind_Export_T2_L1.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Blind_Export_T2_L2.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Blind_Export_T2_L3.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Blind_Export_T2_Total.Checked)
            {
                bytes = bytes + 8;
            }

            if (cb_Aktuelle_Wirk_L1.Checked)
            {
                bytes = bytes + 8;
            }
            if (cb_Aktuelle_Wirk_L2.Checked)
            {
                bytes = bytes + 8;
            }
            if (cb_Aktuelle_Wirk_L3.Checked)
            {
                bytes = bytes + 8;
            }
            if (cb_Aktuelle_Wirk_Total.Checked)
            {
                bytes = bytes + 6;
            }

            if (cb_Aktuelle_Blind_L1.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Aktuelle_Blind_L2.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Aktuelle_Blind_L3.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Aktuelle_Blind_Total.Checked)
            {
                bytes = bytes + 8;
            }

            // The current tariff and the status byte are flat 4-byte items with no phase split.
            if (cb_Mom_Aktueller_Tarif.Checked)
            {
                bytes = bytes + 4;
            }

            if (cb_Status_Byte.Checked)
            {
                bytes = bytes + 4;
            }

            if (cb_Aktuelle_Schein_L1.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Aktuelle_Schein_L2.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Aktuelle_Schein_L3.Checked)
            {
                bytes = bytes + 10;
            }
            if (cb_Aktuelle_Schein_Total.Checked)
            {
                bytes = bytes + 8;
            }

            if (cb_Aktuelle_Spannung_L1.Checked)
            {
                bytes = bytes + 7;
            }
            if (cb_Aktuelle_Spannung_L2.Checked)
            {
                bytes = bytes + 7;
            }
            if (cb_Aktuelle_Spannung_L3.Checked)
            {
                bytes = bytes + 7;
            }
            if (cb_Aktuelle_Spannung_Total.Checked)
            {
                bytes = bytes + 5;
            }

            if (cb_Aktueller_Strom_L1.Checked)
            {
                bytes = bytes + 8;
            }
            if (cb_Aktueller_Strom_L2.Checked)
            {
                bytes = bytes + 8;
            }
            if (cb_Aktueller_Strom_L3.Checked)
            {
                bytes = bytes + 8;
            }
            if (cb_Aktueller_Strom_Total.Checked)
            {
                bytes = bytes + 6;
            }

            if (cb_Aktueller_Formfaktor_L1.Checked)
            {
                bytes = bytes + 6;
            }
            if (cb_Aktueller_Formfaktor_L2.Checked)
            {
                bytes = bytes + 6;
            }
            if (cb_Aktueller_Formfaktor_L3.Checked)
            {
                bytes = bytes + 6;
            }
            if (cb_Aktueller_Formfaktor_Total.Checked)
            {
                bytes = bytes + 4;
            }

            // The standalone Wirk and Blind Import totals have their own costs, 6 and 8, apart
            // from the per-tariff Total boxes.
            if (cb_Wirk_Import_Total.Checked)
            {
                bytes = bytes + 6;
            }

            if (cb_Blind_Import_Total.Checked)
            {
                bytes = bytes + 8;
            }

            if (cb_Aktuelle_Netzfrequenz.Checked)
            {
                bytes = bytes + 5;
            }
            // The label shows the raw sum first, even when it is over budget. The nested call
            // raised by the uncheck below then replaces it with the sum after the rejected tick is
            // removed.
            l_Bytes.Text = string.Empty + bytes;

            // Example: identification 9, all of Wirk Import and Wirk Export on both tariffs at 68
            // each, all of Blind Import at 76, tariff 4, status 4 and Spannung L1 7 sum to 236,
            // which is allowed. Ticking Strom L1 adds 8 to reach 244, so the message appears and
            // that tick is taken back, returning to 236.
            if (bytes > 240)
            {
                MessageBox.Show(Language.getText(34));

                // The sender is the box whose change raised the event. Unchecking it raises
                // CheckedChanged again, and that nested run recomputes everything with the box
                // cleared before this call goes on with the rules below.
                CheckBox cb = (CheckBox)sender;
                cb.Checked = false;
            }

            // Counts how many of the five groups that compete for slots D, E and K in action()
            // hold at least one tick. Schein is not counted here.
            int count = 0;
            if (getChecked(typeEnum.WIRK_IMPORT))
            {
                count++;
            }
            if (getChecked(typeEnum.WIRK_EXPORT))
            {
                count++;
            }
            if (getChecked(typeEnum.BLIND_IMPORT))
            {
                count++;
            }
            if (getChecked(typeEnum.BLIND_EXPORT))
            {
                count++;
            }
            if (getChecked(typeEnum.AKTUELLE_WIRK_BLIND))
            {
                count++;
            }

            // Re-applies the enable pattern of the chosen read-out type, clearing the locks set by
            // earlier calls. The rules below must come after this, or the reset would undo them.
            int selectedIndex = cb_AusleseType.SelectedIndex;
            switch (selectedIndex)
            {
                case 0:
                    mode_3Phasen_Type1();
                    break;

                case 1:
                    mode_1Phasen_Type1();
                    break;
            }

            // Each of these five groups can only be encoded in D, E or K, so once three groups
            // hold ticks, every empty group is locked. Example: ticks in Wirk Import, Wirk Export
            // and Blind Import lock Blind Export, both Aktuelle rows and Schein.
            if (count >= 3)
            {
                if (!getChecked(typeEnum.WIRK_IMPORT))
                {
                    disableCheckboxType(typeEnum.WIRK_IMPORT);
                }
                if (!getChecked(typeEnum.WIRK_EXPORT))
                {
                    disableCheckboxType(typeEnum.WIRK_EXPORT);
                }
                if (!getChecked(typeEnum.BLIND_IMPORT))
                {
                    disableCheckboxType(typeEnum.BLIND_IMPORT);

                }
                if (!getChecked(typeEnum.BLIND_EXPORT))
                {
                    disableCheckboxType(typeEnum.BLIND_EXPORT);
                }
                if (!getChecked(typeEnum.AKTUELLE_WIRK_BLIND))
                {
                    disableCheckboxType(typeEnum.AKTUELLE_WIRK_BLIND);
                    // With the power rows empty, three energy groups already use D, E and K in
                    // action(), so Schein, which also needs K, is locked as well.
                    disableCheckboxType(typeEnum.AKTUELLE_SCHEIN);
                }
            }

            // Aktuelle Blind and Schein would share the high nibble of K, and action() keeps only
            // the Schein bits. Each therefore locks and clears the other. If both are ticked when
            // this runs, as can happen while loading, this branch comes first and Aktuelle Blind
            // wins.
            if (getChecked(typeEnum.AKTULLE_BLIND))
            {
                disableCheckboxType(typeEnum.AKTUELLE_SCHEIN);
            }

            // Schein is still ticked here only when Aktuelle Blind is empty, so the Aktuelle Blind
            // row is locked while Schein is in use.
            if (getChecked(typeEnum.AKTUELLE_SCHEIN))
            {
                disableCheckboxType(typeEnum.AKTULLE_BLIND);
            }

            // With both export groups checked, Wirk Export holds E and Blind Export takes K (flag
            // 64), leaving no slot for the power rows or Schein.
            if (getChecked(typeEnum.BLIND_EXPORT) && getChecked(typeEnum.WIRK_EXPORT))
            {
                disableCheckboxType(typeEnum.AKTULLE_BLIND);
                disableCheckboxType(typeEnum.AKTUELLE_WIRK_BLIND);
                disableCheckboxType(typeEnum.AKTUELLE_SCHEIN);
            }

            // With a power row in K, Blind Export can only go to E, so Wirk Export, which also
            // needs E, is locked.
            if (getChecked(typeEnum.BLIND_EXPORT))
            {
                if (getChecked(typeEnum.AKTULLE_BLIND) || getChecked(typeEnum.AKTUELLE_WIRK_BLIND))
                {
                    disableCheckboxType(typeEnum.WIRK_EXPORT);
                }
            }

            // The mirror case: Wirk Export holds E and the power rows hold K, so Blind Export has
            // no slot and is locked.
            if (getChecked(typeEnum.WIRK_EXPORT))
            {
                if (getChecked(typeEnum.AKTULLE_BLIND) || getChecked(typeEnum.AKTUELLE_WIRK_BLIND))
                {
                    disableCheckboxType(typeEnum.BLIND_EXPORT);
                }
            }
        }

        /// <summary>
        /// Clears every tick. Each box that was ticked raises CheckedChanged, so checkBox_clicked
        /// runs once per cleared box and the byte label is recomputed as the ticks go.
        /// </summary>
        private void diselectAllCheckboxes()
        {
            cb_Param_Identification.Checked = false;
            cb_Wirk_Import_T1_L1.Checked = false;
            cb_Wirk_Import_T1_L2.Checked = false;
            cb_Wirk_Import_T1_L3.Checked = false;
            cb_Wirk_Import_T1_Total.Checked = false;
            cb_Wirk_Import_T2_L1.Checked = false;
            cb_Wirk_Import_T2_L2.Checked = false;
            cb_Wirk_Import_T2_L3.Checked = false;
            cb_Wirk_Import_T2_Total.Checked = false;
            cb_Wirk_Export_T1_L1.Checked = false;
            cb_Wirk_Export_T1_L2.Checked = false;
            cb_Wirk_Export_T1_L3.Checked = false;
            cb_Wirk_Export_T1_Total.Checked = false;
            cb_Wirk_Export_T2_L1.Checked = false;
            cb_Wirk_Export_T2_L2.Checked = false;
            cb_Wirk_Export_T2_L3.Checked = false;
            cb_Wirk_Export_T2_Total.Checked = false;
            cb_Blind_Import_T1_L1.Checked = false;
            cb_Blind_Import_T1_L2.Checked = false;
            cb_Blind_Import_T1_L3.Checked = false;
            cb_Blind_Import_T1_Total.Checked = false;
            cb_Blind_Import_T2_L1.Checked = false;
            cb_Blind_Import_T2_L2.Checked = false;
            cb_Blind_Import_T2_L3.Checked = false;
            cb_Blind_Import_T2_Total.Checked = false;
            cb_Blind_Export_T1_L1.Checked = false;
            cb_Blind_Export_T1_L2.Checked = false;
            cb_Blind_Export_T1_L3.Checked = false;
            cb_Blind_Export_T1_Total.Checked = false;
            cb_Blind_Export_T2_L1.Checked = false;
            cb_Blind_Export_T2_L2.Checked = false;
            cb_Blind_Export_T2_L3.Checked = false;
            cb_Blind_Export_T2_Total.Checked = false;
            cb_Aktuelle_Wirk_L1.Checked = false;
            cb_Aktuelle_Wirk_L2.Checked = false;
            cb_Aktuelle_Wirk_L3.Checked = false;
            cb_Aktuelle_Wirk_Total.Checked = false;
            cb_Aktuelle_Blind_L1.Checked = false;
            cb_Aktuelle_Blind_L2.Checked = false;
            cb_Aktuelle_Blind_L3.Checked = false;
            cb_Aktuelle_Blind_Total.Checked = false;
            cb_Mom_Aktueller_Tarif.Checked = false;
            cb_Status_Byte.Checked = false;
            cb_Aktuelle_Schein_L1.Checked = false;
            cb_Aktuelle_Schein_L2.Checked = false;
            cb_Aktuelle_Schein_L3.Checked = false;
            cb_Aktuelle_Schein_Total.Checked = false;
            cb_Aktuelle_Spannung_L1.Checked = false;
            cb_Aktuelle_Spannung_L2.Checked = false;
            cb_Aktuelle_Spannung_L3.Checked = false;
            cb_Aktuelle_Spannung_Total.Checked = false;
            cb_Aktueller_Strom_L1.Checked = false;
            cb_Aktueller_Strom_L2.Checked = false;
            cb_Aktueller_Strom_L3.Checked = false;
            cb_Aktueller_Strom_Total.Checked = false;
            cb_Aktueller_Formfaktor_L1.Checked = false;
            cb_Aktueller_Formfaktor_L2.Checked = false;
            cb_Aktueller_Formfaktor_L3.Checked = false;
            cb_Aktueller_Formfaktor_Total.Checked = false;
            cb_Wirk_Import_Total.Checked = false;
            cb_Blind_Import_Total.Checked = false;
            cb_Aktuelle_Netzfrequenz.Checked = false;
        }

        private void EnableAllCheckboxes()
        {
            cb_Param_Identification.Enabled = true;
            cb_Wirk_Import_T1_L1.Enabled = true;
            cb_Wirk_Import_T1_L2.Enabled = true;
            cb_Wirk_Import_T1_L3.Enabled = true;
            cb_Wirk_Import_T1_Total.Enabled = true;
            cb_Wirk_Import_T2_L1.Enabled = true;
            cb_Wirk_Import_T2_L2.Enabled = true;
            cb_Wirk_Import_T2_L3.Enabled = true;
            cb_Wirk_Import_T2_Total.Enabled = true;
            cb_Wirk_Export_T1_L1.Enabled = true;
            cb_Wirk_Export_T1_L2.Enabled = true;
            cb_Wirk_Export_T1_L3.Enabled = true;
            cb_Wirk_Export_T1_Total.Enabled = true;
            cb_Wirk_Export_T2_L1.Enabled = true;
            cb_Wirk_Export_T2_L2.Enabled = true;
            cb_Wirk_Export_T2_L3.Enabled = true;
            cb_Wirk_Export_T2_Total.Enabled = true;
            cb_Blind_Import_T1_L1.Enabled = true;
            cb_Blind_Import_T1_L2.Enabled = true;
            cb_Blind_Import_T1_L3.Enabled = true;
            cb_Blind_Import_T1_Total.Enabled = true;
            cb_Blind_Import_T2_L1.Enabled = true;
            cb_Blind_Import_T2_L2.Enabled = true;
            cb_Blind_Import_T2_L3.Enabled = true;
            cb_Blind_Import_T2_Total.Enabled = true;
            cb_Blind_Export_T1_L1.Enabled = true;
            cb_Blind_Export_T1_L2.Enabled = true;
            cb_Blind_Export_T1_L3.Enabled = true;
            cb_Blind_Export_T1_Total.Enabled = true;
            cb_Blind_Export_T2_L1.Enabled = true;
            cb_Blind_Export_T2_L2.Enabled = true;
            cb_Blind_Export_T2_L3.Enabled = true;
            cb_Blind_Export_T2_Total.Enabled = true;
            cb_Aktuelle_Wirk_L1.Enabled = true;
            cb_Aktuelle_Wirk_L2.Enabled = true;
            cb_Aktuelle_Wirk_L3.Enabled = true;
            cb_Aktuelle_Wirk_Total.Enabled = true;
            cb_Aktuelle_Blind_L1.Enabled = true;
            cb_Aktuelle_Blind_L2.Enabled = true;
            cb_Aktuelle_Blind_L3.Enabled = true;
            cb_Aktuelle_Blind_Total.Enabled = true;
            cb_Mom_Aktueller_Tarif.Enabled = true;
            cb_Status_Byte.Enabled = true;
            cb_Aktuelle_Schein_L1.Enabled = true;
            cb_Aktuelle_Schein_L2.Enabled = true;
            cb_Aktuelle_Schein_L3.Enabled = true;
            cb_Aktuelle_Schein_Total.Enabled = true;
            cb_Aktuelle_Spannung_L1.Enabled = true;
            cb_Aktuelle_Spannung_L2.Enabled = true;
            cb_Aktuelle_Spannung_L3.Enabled = true;
            cb_Aktuelle_Spannung_Total.Enabled = true;
            cb_Aktueller_Strom_L1.Enabled = true;
            cb_Aktueller_Strom_L2.Enabled = true;
            cb_Aktueller_Strom_L3.Enabled = true;
            cb_Aktueller_Strom_Total.Enabled = true;
            cb_Aktueller_Formfaktor_L1.Enabled = true;
            cb_Aktueller_Formfaktor_L2.Enabled = true;
            cb_Aktueller_Formfaktor_L3.Enabled = true;
            cb_Aktueller_Formfaktor_Total.Enabled = true;
            cb_Wirk_Import_Total.Enabled = true;
            cb_Blind_Import_Total.Enabled = true;
            cb_Aktuelle_Netzfrequenz.Enabled = true;
        }

        /// <summary>
        /// Switching the read-out type clears all ticks before the new enable pattern is applied.
        /// The nested checkBox_clicked runs during the clearing already see the new SelectedIndex,
        /// so they apply the new mode. An index other than 0 or 1 leaves the enable states as they
        /// are.
        /// </summary>
        private void cb_AusleseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            diselectAllCheckboxes();
            int selectedIndex = cb_AusleseType.SelectedIndex;
            switch (selectedIndex)
            {
                case 0:
                    mode_3Phasen_Type1();
                    break;

                case 1:
                    mode_1Phasen_Type1();
                    break;
            }
        }

        /// <summary>
        /// Three-phase type: every box is enabled except Spannung Total, so voltage can only be
        /// chosen per phase. Only Enabled changes here; ticks are left as they are.
        /// </summary>
        private void mode_3Phasen_Type1()
        {
            cb_Param_Identification.Enabled = true;
            cb_Wirk_Import_T1_L1.Enabled = true;
            cb_Wirk_Import_T1_L2.Enabled = true;
            cb_Wirk_Import_T1_L3.Enabled = true;
            cb_Wirk_Import_T1_Total.Enabled = true;
            cb_Wirk_Import_T2_L1.Enabled = true;
            cb_Wirk_Import_T2_L2.Enabled = true;
            cb_Wirk_Import_T2_L3.Enabled = true;
            cb_Wirk_Import_T2_Total.Enabled = true;
            cb_Wirk_Export_T1_L1.Enabled = true;
            cb_Wirk_Export_T1_L2.Enabled = true;
            cb_Wirk_Export_T1_L3.Enabled = true;
            cb_Wirk_Export_T1_Total.Enabled = true;
            cb_Wirk_Export_T2_L1.Enabled = true;
            cb_Wirk_Export_T2_L2.Enabled = true;
            cb_Wirk_Export_T2_L3.Enabled = true;
            cb_Wirk_Export_T2_Total.Enabled = true;
            cb_Blind_Import_T1_L1.Enabled = true;
            cb_Blind_Import_T1_L2.Enabled = true;
            cb_Blind_Import_T1_L3.Enabled = true;
            cb_Blind_Import_T1_Total.Enabled = true;
            cb_Blind_Import_T2_L1.Enabled = true;
            cb_Blind_Import_T2_L2.Enabled = true;
            cb_Blind_Import_T2_L3.Enabled = true;
            cb_Blind_Import_T2_Total.Enabled = true;
            cb_Blind_Export_T1_L1.Enabled = true;
            cb_Blind_Export_T1_L2.Enabled = true;
            cb_Blind_Export_T1_L3.Enabled = true;
            cb_Blind_Export_T1_Total.Enabled = true;
            cb_Blind_Export_T2_L1.Enabled = true;
            cb_Blind_Export_T2_L2.Enabled = true;
            cb_Blind_Export_T2_L3.Enabled = true;
            cb_Blind_Export_T2_Total.Enabled = true;
            cb_Aktuelle_Wirk_L1.Enabled = true;
            cb_Aktuelle_Wirk_L2.Enabled = true;
            cb_Aktuelle_Wirk_L3.Enabled = true;
            cb_Aktuelle_Wirk_Total.Enabled = true;
            cb_Aktuelle_Blind_L1.Enabled = true;
            cb_Aktuelle_Blind_L2.Enabled = true;
            cb_Aktuelle_Blind_L3.Enabled = true;
            cb_Aktuelle_Blind_Total.Enabled = true;
            cb_Mom_Aktueller_Tarif.Enabled = true;
            cb_Status_Byte.Enabled = true;
            cb_Aktuelle_Schein_L1.Enabled = true;
            cb_Aktuelle_Schein_L2.Enabled = true;
            cb_Aktuelle_Schein_L3.Enabled = true;
            cb_Aktuelle_Schein_Total.Enabled = true;
            cb_Aktuelle_Spannung_L1.Enabled = true;
            cb_Aktuelle_Spannung_L2.Enabled = true;
            cb_Aktuelle_Spannung_L3.Enabled = true;
            cb_Aktuelle_Spannung_Total.Enabled = false;
            cb_Aktueller_Strom_L1.Enabled = true;
            cb_Aktueller_Strom_L2.Enabled = true;
            cb_Aktueller_Strom_L3.Enabled = true;
            cb_Aktueller_Strom_Total.Enabled = true;
            cb_Aktueller_Formfaktor_L1.Enabled = true;
            cb_Aktueller_Formfaktor_L2.Enabled = true;
            cb_Aktueller_Formfaktor_L3.Enabled = true;
            cb_Aktueller_Formfaktor_Total.Enabled = true;
            cb_Wirk_Import_Total.Enabled = true;
            cb_Blind_Import_Total.Enabled = true;
            cb_Aktuelle_Netzfrequenz.Enabled = true;
        }

        private void mode_3Phasen_Type2()
        {
            cb_Param_Identification.Enabled = true;
            cb_Wirk_Import_T1_L1.Enabled = true;
            cb_Wirk_Import_T1_L2.Enabled = true;
            cb_Wirk_Import_T1_L3.Enabled = true;
            cb_Wirk_Import_T1_Total.Enabled = true;
            cb_Wirk_Import_T2_L1.Enabled = true;
            cb_Wirk_Import_T2_L2.Enabled = true;
            cb_Wirk_Import_T2_L3.Enabled = true;
            cb_Wirk_Import_T2_Total.Enabled = true;
            cb_Wirk_Export_T1_L1.Enabled = true;
            cb_Wirk_Export_T1_L2.Enabled = true;
            cb_Wirk_Export_T1_L3.Enabled = true;
            cb_Wirk_Export_T1_Total.Enabled = true;
            cb_Wirk_Export_T2_L1.Enabled = true;
            cb_Wirk_Export_T2_L2.Enabled = true;
            cb_Wirk_Export_T2_L3.Enabled = true;
            cb_Wirk_Export_T2_Total.Enabled = true;
            cb_Blind_Import_T1_L1.Enabled = true;
            cb_Blind_Import_T1_L2.Enabled = true;
            cb_Blind_Import_T1_L3.Enabled = true;
            cb_Blind_Import_T1_Total.Enabled = true;
            cb_Blind_Import_T2_L1.Enabled = true;
            cb_Blind_Import_T2_L2.Enabled = true;
            cb_Blind_Import_T2_L3.Enabled = true;
            cb_Blind_Import_T2_Total.Enabled = true;
            cb_Blind_Export_T1_L1.Enabled = true;
            cb_Blind_Export_T1_L2.Enabled = true;
            cb_Blind_Export_T1_L3.Enabled = true;
            cb_Blind_Export_T1_Total.Enabled = true;
            cb_Blind_Export_T2_L1.Enabled = true;
            cb_Blind_Export_T2_L2.Enabled = true;
            cb_Blind_Export_T2_L3.Enabled = true;
            cb_Blind_Export_T2_Total.Enabled = true;
            cb_Aktuelle_Wirk_L1.Enabled = true;
            cb_Aktuelle_Wirk_L2.Enabled = true;
            cb_Aktuelle_Wirk_L3.Enabled = true;
            cb_Aktuelle_Wirk_Total.Enabled = true;
            cb_Aktuelle_Blind_L1.Enabled = true;
            cb_Aktuelle_Blind_L2.Enabled = true;
            cb_Aktuelle_Blind_L3.Enabled = true;
            cb_Aktuelle_Blind_Total.Enabled = true;
            cb_Mom_Aktueller_Tarif.Enabled = true;
            cb_Status_Byte.Enabled = true;
            cb_Aktuelle_Schein_L1.Enabled = false;
            cb_Aktuelle_Schein_L2.Enabled = false;
            cb_Aktuelle_Schein_L3.Enabled = false;
            cb_Aktuelle_Schein_Total.Enabled = false;
            cb_Aktuelle_Spannung_L1.Enabled = false;
            cb_Aktuelle_Spannung_L2.Enabled = false;
            cb_Aktuelle_Spannung_L3.Enabled = false;
            cb_Aktuelle_Spannung_Total.Enabled = false;
            cb_Aktueller_Strom_L1.Enabled = false;
            cb_Aktueller_Strom_L2.Enabled = false;
            cb_Aktueller_Strom_L3.Enabled = false;
            cb_Aktueller_Strom_Total.Enabled = false;
            cb_Aktueller_Formfaktor_L1.Enabled = false;
            cb_Aktueller_Formfaktor_L2.Enabled = false;
            cb_Aktueller_Formfaktor_L3.Enabled = false;
            cb_Aktueller_Formfaktor_Total.Enabled = false;
            cb_Wirk_Import_Total.Enabled = true;
            cb_Blind_Import_Total.Enabled = true;
            cb_Aktuelle_Netzfrequenz.Enabled = false;
        }

        /// <summary>
        /// Single-phase type: in every row with phase columns only the Total box stays enabled. The
        /// single-value boxes (identification, tariff, status, the standalone import totals and
        /// Netzfrequenz) stay enabled. Ticks on boxes this disables are kept, so they still count
        /// in the byte sum and in action().
        /// </summary>
        private void mode_1Phasen_Type1()
        {
            cb_Param_Identification.Enabled = true;
            cb_Wirk_Import_T1_L1.Enabled = false;
            cb_Wirk_Import_T1_L2.Enabled = false;
            cb_Wirk_Import_T1_L3.Enabled = false;
            cb_Wirk_Import_T1_Total.Enabled = true;
            cb_Wirk_Import_T2_L1.Enabled = false;
            cb_Wirk_Import_T2_L2.Enabled = false;
            cb_Wirk_Import_T2_L3.Enabled = false;
            cb_Wirk_Import_T2_Total.Enabled = true;
            cb_Wirk_Export_T1_L1.Enabled = false;
            cb_Wirk_Export_T1_L2.Enabled = false;
            cb_Wirk_Export_T1_L3.Enabled = false;
            cb_Wirk_Export_T1_Total.Enabled = true;
            cb_Wirk_Export_T2_L1.Enabled = false;
            cb_Wirk_Export_T2_L2.Enabled = false;
            cb_Wirk_Export_T2_L3.Enabled = false;
            cb_Wirk_Export_T2_Total.Enabled = true;
            cb_Blind_Import_T1_L1.Enabled = false;
            cb_Blind_Import_T1_L2.Enabled = false;
            cb_Blind_Import_T1_L3.Enabled = false;
            cb_Blind_Import_T1_Total.Enabled = true;
            cb_Blind_Import_T2_L1.Enabled = false;
            cb_Blind_Import_T2_L2.Enabled = false;
            cb_Blind_Import_T2_L3.Enabled = false;
            cb_Blind_Import_T2_Total.Enabled = true;
            cb_Blind_Export_T1_L1.Enabled = false;
            cb_Blind_Export_T1_L2.Enabled = false;
            cb_Blind_Export_T1_L3.Enabled = false;
            cb_Blind_Export_T1_Total.Enabled = true;
            cb_Blind_Export_T2_L1.Enabled = false;
            cb_Blind_Export_T2_L2.Enabled = false;
            cb_Blind_Export_T2_L3.Enabled = false;
            cb_Blind_Export_T2_Total.Enabled = true;
            cb_Aktuelle_Wirk_L1.Enabled = false;
            cb_Aktuelle_Wirk_L2.Enabled = false;
            cb_Aktuelle_Wirk_L3.Enabled = false;
            cb_Aktuelle_Wirk_Total.Enabled = true;
            cb_Aktuelle_Blind_L1.Enabled = false;
            cb_Aktuelle_Blind_L2.Enabled = false;
            cb_Aktuelle_Blind_L3.Enabled = false;
            cb_Aktuelle_Blind_Total.Enabled = true;
            cb_Mom_Aktueller_Tarif.Enabled = true;
            cb_Status_Byte.Enabled = true;
            cb_Aktuelle_Schein_L1.Enabled = false;
            cb_Aktuelle_Schein_L2.Enabled = false;
            cb_Aktuelle_Schein_L3.Enabled = false;
            cb_Aktuelle_Schein_Total.Enabled = true;
            cb_Aktuelle_Spannung_L1.Enabled = false;
            cb_Aktuelle_Spannung_L2.Enabled = false;
            cb_Aktuelle_Spannung_L3.Enabled = false;
            // Here Spannung Total is the enabled voltage box and Spannung L1 is not, the reverse
            // of the three-phase type; getCheckBoxData maps both to the same S4 value.
            cb_Aktuelle_Spannung_Total.Enabled = true;
            cb_Aktueller_Strom_L1.Enabled = false;
            cb_Aktueller_Strom_L2.Enabled = false;
            cb_Aktueller_Strom_L3.Enabled = false;
            cb_Aktueller_Strom_Total.Enabled = true;
            cb_Aktueller_Formfaktor_L1.Enabled = false;
            cb_Aktueller_Formfaktor_L2.Enabled = false;
            cb_Aktueller_Formfaktor_L3.Enabled = false;
            cb_Aktueller_Formfaktor_Total.Enabled = true;
            cb_Wirk_Import_Total.Enabled = true;
            cb_Blind_Import_Total.Enabled = true;
            cb_Aktuelle_Netzfrequenz.Enabled = true;
        }

        private void mode_1Phasen_Type2()
        {
            cb_Param_Identification.Enabled = true;
            cb_Wirk_Import_T1_L1.Enabled = false;
            cb_Wirk_Import_T1_L2.Enabled = false;
            cb_Wirk_Import_T1_L3.Enabled = false;
            cb_Wirk_Import_T1_Total.Enabled = true;
            cb_Wirk_Import_T2_L1.Enabled = false;
            cb_Wirk_Import_T2_L2.Enabled = false;
            cb_Wirk_Import_T2_L3.Enabled = false;
            cb_Wirk_Import_T2_Total.Enabled = true;
            cb_Wirk_Export_T1_L1.Enabled = false;
            cb_Wirk_Export_T1_L2.Enabled = false;
            cb_Wirk_Export_T1_L3.Enabled = false;
            cb_Wirk_Export_T1_Total.Enabled = true;
            cb_Wirk_Export_T2_L1.Enabled = false;
            cb_Wirk_Export_T2_L2.Enabled = false;
            cb_Wirk_Export_T2_L3.Enabled = false;
            cb_Wirk_Export_T2_Total.Enabled = true;
            cb_Blind_Import_T1_L1.Enabled = false;
            cb_Blind_Import_T1_L2.Enabled = false;
            cb_Blind_Import_T1_L3.Enabled = false;
            cb_Blind_Import_T1_Total.Enabled = true;
            cb_Blind_Import_T2_L1.Enabled = false;
            cb_Blind_Import_T2_L2.Enabled = false;
            cb_Blind_Import_T2_L3.Enabled = false;
            cb_Blind_Import_T2_Total.Enabled = true;
            cb_Blind_Export_T1_L1.Enabled = false;
            cb_Blind_Export_T1_L2.Enabled = false;
            cb_Blind_Export_T1_L3.Enabled = false;
            cb_Blind_Export_T1_Total.Enabled = true;
            cb_Blind_Export_T2_L1.Enabled = false;
            cb_Blind_Export_T2_L2.Enabled = false;
            cb_Blind_Export_T2_L3.Enabled = false;
            cb_Blind_Export_T2_Total.Enabled = true;
            cb_Aktuelle_Wirk_L1.Enabled = false;
            cb_Aktuelle_Wirk_L2.Enabled = false;
            cb_Aktuelle_Wirk_L3.Enabled = false;
            cb_Aktuelle_Wirk_Total.Enabled = true;
            cb_Aktuelle_Blind_L1.Enabled = false;
            cb_Aktuelle_Blind_L2.Enabled = false;
            cb_Aktuelle_Blind_L3.Enabled = false;
            cb_Aktuelle_Blind_Total.Enabled = true;
            cb_Mom_Aktueller_Tarif.Enabled = true;
            cb_Status_Byte.Enabled = true;
            cb_Aktuelle_Schein_L1.Enabled = false;
            cb_Aktuelle_Schein_L2.Enabled = false;
            cb_Aktuelle_Schein_L3.Enabled = false;
            cb_Aktuelle_Schein_Total.Enabled = false;
            cb_Aktuelle_Spannung_L1.Enabled = false;
            cb_Aktuelle_Spannung_L2.Enabled = false;
            cb_Aktuelle_Spannung_L3.Enabled = false;
            cb_Aktuelle_Spannung_Total.Enabled = false;
            cb_Aktueller_Strom_L1.Enabled = false;
            cb_Aktueller_Strom_L2.Enabled = false;
            cb_Aktueller_Strom_L3.Enabled = false;
            cb_Aktueller_Strom_Total.Enabled = false;
            cb_Aktueller_Formfaktor_L1.Enabled = false;
            cb_Aktueller_Formfaktor_L2.Enabled = false;
            cb_Aktueller_Formfaktor_L3.Enabled = false;
            cb_Aktueller_Formfaktor_Total.Enabled = false;
            cb_Wirk_Import_Total.Enabled = true;
            cb_Blind_Import_Total.Enabled = true;
            cb_Aktuelle_Netzfrequenz.Enabled = false;
        }

        /// <summary>
        /// Saves every checkbox state as one True or False line, 62 lines in all, to
        /// specificReadout.dav in the current working directory. The file carries no names, so this
        /// order must match loadDataFromFile line for line; adding, removing or moving a box here
        /// needs the same change there. Enabled states and the read-out type are not saved.
        /// </summary>
        private void XSetSpecificReadOut_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FileMode.Create replaces any earlier file, so only the state at the last closing
            // survives.
            FileStream file = new FileStream("specificReadout.dav", FileMode.Create);
            StreamWriter writer = new StreamWriter(file);

            // Order: identification; then Wirk Import, Wirk Export, Blind Import and Blind Export,
            // each T1 L1 to Total and then T2; both Aktuelle rows; tariff; status; Schein;
            // Spannung; Strom; Formfaktor; and last the standalone Wirk and Blind Import totals
            // and Netzfrequenz.
            writer.WriteLine(cb_Param_Identification.Checked);
            writer.WriteLine(cb_Wirk_Import_T1_L1.Checked);
            writer.WriteLine(cb_Wirk_Import_T1_L2.Checked);
            writer.WriteLine(cb_Wirk_Import_T1_L3.Checked);
            writer.WriteLine(cb_Wirk_Import_T1_Total.Checked);
            writer.WriteLine(cb_Wirk_Import_T2_L1.Checked);
            writer.WriteLine(cb_Wirk_Import_T2_L2.Checked);
            writer.WriteLine(cb_Wirk_Import_T2_L3.Checked);
            writer.WriteLine(cb_Wirk_Import_T2_Total.Checked);
            writer.WriteLine(cb_Wirk_Export_T1_L1.Checked);
            writer.WriteLine(cb_Wirk_Export_T1_L2.Checked);
            writer.WriteLine(cb_Wirk_Export_T1_L3.Checked);
            writer.WriteLine(cb_Wirk_Export_T1_Total.Checked);
            writer.WriteLine(cb_Wirk_Export_T2_L1.Checked);
            writer.WriteLine(cb_Wirk_Export_T2_L2.Checked);
            writer.WriteLine(cb_Wirk_Export_T2_L3.Checked);
            writer.WriteLine(cb_Wirk_Export_T2_Total.Checked);
            writer.WriteLine(cb_Blind_Import_T1_L1.Checked);
            writer.WriteLine(cb_Blind_Import_T1_L2.Checked);
            writer.WriteLine(cb_Blind_Import_T1_L3.Checked);
            writer.WriteLine(cb_Blind_Import_T1_Total.Checked);
            writer.WriteLine(cb_Blind_Import_T2_L1.Checked);
            writer.WriteLine(cb_Blind_Import_T2_L2.Checked);
            writer.WriteLine(cb_Blind_Import_T2_L3.Checked);
            writer.WriteLine(cb_Blind_Import_T2_Total.Checked);
            writer.WriteLine(cb_Blind_Export_T1_L1.Checked);
            writer.WriteLine(cb_Blind_Export_T1_L2.Checked);
            writer.WriteLine(cb_Blind_Export_T1_L3.Checked);
            writer.WriteLine(cb_Blind_Export_T1_Total.Checked);
            writer.WriteLine(cb_Blind_Export_T2_L1.Checked);
            writer.WriteLine(cb_Blind_Export_T2_L2.Checked);
            writer.WriteLine(cb_Blind_Export_T2_L3.Checked);
            writer.WriteLine(cb_Blind_Export_T2_Total.Checked);
            writer.WriteLine(cb_Aktuelle_Wirk_L1.Checked);
            writer.WriteLine(cb_Aktuelle_Wirk_L2.Checked);
            writer.WriteLine(cb_Aktuelle_Wirk_L3.Checked);
            writer.WriteLine(cb_Aktuelle_Wirk_Total.Checked);
            writer.WriteLine(cb_Aktuelle_Blind_L1.Checked);
            writer.WriteLine(cb_Aktuelle_Blind_L2.Checked);
            writer.WriteLine(cb_Aktuelle_Blind_L3.Checked);
            writer.WriteLine(cb_Aktuelle_Blind_Total.Checked);
            writer.WriteLine(cb_Mom_Aktueller_Tarif.Checked);
            writer.WriteLine(cb_Status_Byte.Checked);
            writer.WriteLine(cb_Aktuelle_Schein_L1.Checked);
            writer.WriteLine(cb_Aktuelle_Schein_L2.Checked);
            writer.WriteLine(cb_Aktuelle_Schein_L3.Checked);
            writer.WriteLine(cb_Aktuelle_Schein_Total.Checked);
            writer.WriteLine(cb_Aktuelle_Spannung_L1.Checked);
            writer.WriteLine(cb_Aktuelle_Spannung_L2.Checked);
            writer.WriteLine(cb_Aktuelle_Spannung_L3.Checked);
            writer.WriteLine(cb_Aktuelle_Spannung_Total.Checked);
            writer.WriteLine(cb_Aktueller_Strom_L1.Checked);
            writer.WriteLine(cb_Aktueller_Strom_L2.Checked);
            writer.WriteLine(cb_Aktueller_Strom_L3.Checked);
            writer.WriteLine(cb_Aktueller_Strom_Total.Checked);
            writer.WriteLine(cb_Aktueller_Formfaktor_L1.Checked);
            writer.WriteLine(cb_Aktueller_Formfaktor_L2.Checked);
            writer.WriteLine(cb_Aktueller_Formfaktor_L3.Checked);
            writer.WriteLine(cb_Aktueller_Formfaktor_Total.Checked);
            writer.WriteLine(cb_Wirk_Import_Total.Checked);
            writer.WriteLine(cb_Blind_Import_Total.Checked);
            writer.WriteLine(cb_Aktuelle_Netzfrequenz.Checked);
            // Closing the writer also closes the underlying FileStream.
            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// Restores the ticks saved on closing, in the same fixed order. A missing file leaves the
        /// form without ticks. A file with fewer lines, or with a line that is not True or False,
        /// makes bool.Parse throw out of the constructor.
        /// </summary>
        private void loadDataFromFile()
        {
            // The path is relative, so the file is looked up in whatever directory is current when
            // the form is built.
            if (File.Exists("specificReadout.dav"))
            {
                FileStream file = new FileStream("specificReadout.dav", FileMode.Open);
                if (file != null)
                {
                    StreamReader reader = new StreamReader(file);

                    // Each assignment that changes a box runs checkBox_clicked, so the budget and
                    // exclusion rules act during loading. A saved combination they forbid, such as
                    // Aktuelle Blind with Schein, comes back reduced, and a sum over 240 shows the
                    // message. Boxes locked by earlier lines can still be set, because setting
                    // Checked from code ignores Enabled.
                    cb_Param_Identification.Checked = bool.Parse(reader.ReadLine());
                    cb_Wirk_Import_T1_L1.Checked = bool.Parse(reader.ReadLine());
                    cb_Wirk_Import_T1_L2.Checked = bool.Parse(reader.ReadLine());
                    cb_Wirk_Import_T1_L3.Checked = bool.Parse(reader.ReadLine());
                    cb_Wirk_Import_T1_Total.Checked = bool.Parse(reader.ReadLine());
                    cb_Wirk_Import_T2_L1.Checked = bool.Parse(reader.ReadLine());
                    cb_Wirk_Import_T2_L2.Checked = bool.Parse(reader.ReadLine());
                    cb_Wirk_Import_T2_L3.Checked = bool.Parse(reader.ReadLine());
                    cb_Wirk_Import_T2_Total.Checked = bool.Parse(reader.ReadLine());
                    cb_Wirk_Export_T1_L1.Checked = bool.Parse(reader.ReadLine());
                    cb_Wirk_Export_T1_L2.Checked = bool.Parse(reader.ReadLine());
                    cb_Wirk_Export_T1_L3.Checked = bool.Parse(reader.ReadLine());
                    cb_Wirk_Export_T1_Total.Checked = bool.Parse(reader.ReadLine());
                    cb_Wirk_Export_T2_L1.Checked = bool.Parse(reader.ReadLine());
                    cb_Wirk_Export_T2_L2.Checked = bool.Parse(reader.ReadLine());
                    cb_Wirk_Export_T2_L3.Checked = bool.Parse(reader.ReadLine());
                    cb_Wirk_Export_T2_Total.Checked = bool.Parse(reader.ReadLine());
                    cb_Blind_Import_T1_L1.Checked = bool.Parse(reader.ReadLine());
                    cb_Blind_Import_T1_L2.Checked = bool.Parse(reader.ReadLine());
                    cb_Blind_Import_T1_L3.Checked = bool.Parse(reader.ReadLine());
                    cb_Blind_Import_T1_Total.Checked = bool.Parse(reader.ReadLine());
                    cb_Blind_Import_T2_L1.Checked = bool.Parse(reader.ReadLine());
                    cb_Blind_Import_T2_L2.Checked = bool.Parse(reader.ReadLine());
                    cb_Blind_Import_T2_L3.Checked = bool.Parse(reader.ReadLine());
                    cb_Blind_Import_T2_Total.Checked = bool.Parse(reader.ReadLine());
                    cb_Blind_Export_T1_L1.Checked = bool.Parse(reader.ReadLine());
                    cb_Blind_Export_T1_L2.Checked = bool.Parse(reader.ReadLine());
                    cb_Blind_Export_T1_L3.Checked = bool.Parse(reader.ReadLine());
                    cb_Blind_Export_T1_Total.Checked = bool.Parse(reader.ReadLine());
                    cb_Blind_Export_T2_L1.Checked = bool.Parse(reader.ReadLine());
                    cb_Blind_Export_T2_L2.Checked = bool.Parse(reader.ReadLine());
                    cb_Blind_Export_T2_L3.Checked = bool.Parse(reader.ReadLine());
                    cb_Blind_Export_T2_Total.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktuelle_Wirk_L1.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktuelle_Wirk_L2.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktuelle_Wirk_L3.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktuelle_Wirk_Total.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktuelle_Blind_L1.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktuelle_Blind_L2.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktuelle_Blind_L3.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktuelle_Blind_Total.Checked = bool.Parse(reader.ReadLine());
                    cb_Mom_Aktueller_Tarif.Checked = bool.Parse(reader.ReadLine());
                    cb_Status_Byte.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktuelle_Schein_L1.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktuelle_Schein_L2.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktuelle_Schein_L3.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktuelle_Schein_Total.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktuelle_Spannung_L1.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktuelle_Spannung_L2.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktuelle_Spannung_L3.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktuelle_Spannung_Total.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktueller_Strom_L1.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktueller_Strom_L2.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktueller_Strom_L3.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktueller_Strom_Total.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktueller_Formfaktor_L1.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktueller_Formfaktor_L2.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktueller_Formfaktor_L3.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktueller_Formfaktor_Total.Checked = bool.Parse(reader.ReadLine());
                    cb_Wirk_Import_Total.Checked = bool.Parse(reader.ReadLine());
                    cb_Blind_Import_Total.Checked = bool.Parse(reader.ReadLine());
                    cb_Aktuelle_Netzfrequenz.Checked = bool.Parse(reader.ReadLine());

                    // Closing the reader also closes the FileStream opened above.
                    reader.Close();
                }
            }
        }

        private void XSetSpecificReadOut_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// These IXView members map directly onto the Form's own Close, Visible and Location, so
        /// callers can show, place and close this dialog through the interface.
        /// </summary>
        void IXView.Close()
        {
            Close();
        }
        bool IXView.Visible { get { return this.Visible; } set { this.Visible = value; } }
        Point IXView.Location { get { return Location; } set { Location = value; } }
    }
}
