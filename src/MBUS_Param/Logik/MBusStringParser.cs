/*
 * Decodes one M-Bus telegram, held as a string whose chars carry byte values, into display rows
 * and into public result strings. ParseString first checks the 0x68 framing and the length chars,
 * then copies the fixed 19-char header into the properties and resets every result field through
 * clearMembers. It then walks the data records with the static cursor iPosition. At each position
 * it takes the first readoutArray entry whose key chars match, where a c2 of 0x00 matches any
 * third char, and calls that entry's callback. The callback reads relative to iPosition, returns
 * label/value rows, stores one formatted value in a field and moves the cursor past its record.
 * The walk ends when fewer than four chars remain, when no entry matches, or when a callback
 * leaves the cursor where it was.
 */
using System;
using System.Collections;

namespace MBUS_Param.Logik
{
    /// <summary>
    /// Instances are not fully independent: the record cursor is static and shared by all of them.
    /// Data also keeps every row from earlier ParseString calls until the caller replaces it
    /// through the Data property.
    /// </summary>
    public class MBusStringParser
    {
        /// <summary>
        /// Set from the first length char before the length checks run, so it changes even when
        /// those checks reject the telegram; all other header fields are assigned only after every
        /// check has passed.
        /// </summary>
        private int telegramLength;
        /// <summary>
        /// Single char taken from header offset 5; offset 4 is checked by nothing and stored
        /// nowhere.
        /// </summary>
        private int primarAddr;
        private int ciFeld;
        /// <summary>
        /// Four header chars combined low byte first into one int, so a last char of 0x80 or more
        /// makes the value negative.
        /// </summary>
        private int sekundarAddr;
        /// <summary>
        /// Three letters, each built from 5 bits of a 16-bit value formed from two header chars, by
        /// adding 0x40 to each 5-bit group.
        /// </summary>
        private string herstellerKennung;
        private int firmwareVersion;
        private int medium;
        private int zugriffsZahler;
        private int mBusStatus;
        /// <summary>
        /// Two header chars combined with the first one as the high byte.
        /// </summary>
        private int unterschrift;

        /// <summary>
        /// Dispatch table of MBusReadOutStruct entries, searched in insertion order. The first
        /// entry whose keys match the chars at iPosition wins, so an earlier entry shadows any
        /// later one with the same keys.
        /// </summary>
        private ArrayList readoutArray;

        /// <summary>
        /// Phase picked by the callbacks from a phase code char. INVALID remains when the code is
        /// not one they handle, and then no per-phase result field is written.
        /// </summary>
        private enum PHASE_ENUM { INVALID, L1, L2, L3, TOTAL, L1_L2, L2_L3, L3_L1 };

        /// <summary>
        /// Active energy results per phase, tariff and direction, stored as numbers without a unit.
        /// The Import or Export variant is chosen by the sign bit of the raw 32-bit value.
        /// clearMembers resets all of them to "0" before each walk, so a quantity missing from the
        /// telegram reads "0" and never keeps a value from an earlier telegram.
        /// </summary>
        public string wirkEnergie_L1_T1_Import;

        public string wirkEnergie_L2_T1_Import;

        public string wirkEnergie_L3_T1_Import;

        public string wirkEnergie_L1_T1_Export;

        public string wirkEnergie_L2_T1_Export;

        public string wirkEnergie_L3_T1_Export;

        public string wirkEnergie_Total_T1_Import;

        public string wirkEnergie_Total_T1_Export;

        public string wirkEnergie_Total_T2_Import;

        public string wirkEnergie_Total_T2_Export;

        public string wirkEnergie_L1_T2_Import;

        public string wirkEnergie_L2_T2_Import;

        public string wirkEnergie_L3_T2_Import;

        public string wirkEnergie_L1_T2_Export;

        public string wirkEnergie_L2_T2_Export;

        public string wirkEnergie_L3_T2_Export;


        /// <summary>
        /// Reactive energy results written by the two Blindenergie callbacks; the Total variants
        /// come from the 8-char record shape and the phase variants from the 10-char shape, all as
        /// kvarh numbers without a unit.
        /// </summary>
        public string blindEnergie_L1_T1_Import;
        public string blindEnergie_L2_T1_Import;
        public string blindEnergie_L3_T1_Import;
        public string blindEnergie_Total_T1_Import;
        public string blindEnergie_L1_T1_Export;
        public string blindEnergie_L2_T1_Export;
        public string blindEnergie_L3_T1_Export;
        public string blindEnergie_Total_T1_Export;
        public string blindEnergie_L1_T2_Import;
        public string blindEnergie_L2_T2_Import;
        public string blindEnergie_L3_T2_Import;
        public string blindEnergie_Total_T2_Import;
        public string blindEnergie_L1_T2_Export;
        public string blindEnergie_L2_T2_Export;
        public string blindEnergie_L3_T2_Export;
        public string blindEnergie_Total_T2_Export;

        /// <summary>
        /// Active power in kW with three decimals; the phase fields come from
        /// AktuelleWirkleistungPhase_L1_L2_L3 and the Total field from
        /// AktuelleWirkleistungPhase_Total.
        /// </summary>
        public string aktuelleWirk_L1;

        public string aktuelleWirk_L2;

        public string aktuelleWirk_L3;

        public string aktuelleWirk_Total;

        /// <summary>
        /// Reactive power in kvar with three decimals; Total is written only by the record shape
        /// whose fourth char is '+'.
        /// </summary>
        public string aktuelleBlind_L1;
        public string aktuelleBlind_L2;
        public string aktuelleBlind_L3;
        public string aktuelleBlind_Total;

        /// <summary>
        /// Apparent power in kVA with three decimals, decoded with the same record shapes as
        /// reactive power.
        /// </summary>
        public string aktuelleSchein_L1;
        public string aktuelleSchein_L2;
        public string aktuelleSchein_L3;
        public string aktuelleSchein_Total;

        /// <summary>
        /// Voltages in V with one decimal; the L1_L2, L2_L3 and L3_L1 fields are chosen by phase
        /// codes 5, 6 and 7 of the voltage record.
        /// </summary>
        public string aktuelleSpannung_L1;
        public string aktuelleSpannung_L2;
        public string aktuelleSpannung_L3;
        public string aktuelleSpannung_L1_L2;
        public string aktuelleSpannung_L2_L3;
        public string aktuelleSpannung_L3_L1;
        public string aktuelleSpannung_Total;

        /// <summary>
        /// Currents in A with three decimals, decoded from 24-bit raw values.
        /// </summary>
        public string aktuellerStrom_L1;
        public string aktuellerStrom_L2;
        public string aktuellerStrom_L3;
        public string aktuellerStrom_Total;

        /// <summary>
        /// Form factors as signed values with two decimals and no unit, taken from one signed char
        /// divided by 100.
        /// </summary>
        public string aktuellerFormfaktor_L1;
        public string aktuellerFormfaktor_L2;
        public string aktuellerFormfaktor_L3;
        public string aktuellerFormfaktor_Total;

        /// <summary>
        /// Frequency in Hz with one decimal.
        /// </summary>
        public string aktuelleNetzfrequenz;

        /// <summary>
        /// Decimal text of one raw char, for example "42" for 0x2A.
        /// </summary>
        public string statusByte;

        /// <summary>
        /// Written only when the scale char is 0x03, 0x05 or 0x06; any other scale leaves the "0"
        /// set by clearMembers.
        /// </summary>
        public string wirkEnergieImportTotal;

        /// <summary>
        /// Filled only by BlindEnergieImportTotal, which the table reaches solely through the
        /// delegation in AktuelleBlindLeistungPhase_L1_L2_L3_Total.
        /// </summary>
        public string blindEnergieImportTotal;

        /// <summary>
        /// "1" or "2" for tariff codes 1 and 2; for code 0 it holds the same language text that is
        /// shown, and for any other code it stays "0".
        /// </summary>
        public string momTarif;




        /// <summary>
        /// Rows appended by ParseString, each a two-element array of label and value text.
        /// ParseString only appends, so earlier telegrams' rows stay until the list is replaced.
        /// </summary>
        private ArrayList data;

		
        /// <summary>
        /// Static, so every instance reads and moves the same cursor. Callbacks index sData
        /// relative to it and advance it by their record length; ParseString compares it before and
        /// after each pass to detect progress.
        /// </summary>
        static private int iPosition;


        /// <summary>
        /// Builds the dispatch table in a fixed order. Entries with c2 = 0x00 match any third char,
        /// and their callbacks read that char themselves as a value or scale byte. Several entries
        /// share one callback and differ only in the key char that the callback later reads back to
        /// pick its scale.
        /// </summary>
        public MBusStringParser()
        {
            readoutArray = new ArrayList();
            data = new ArrayList();
            
            // STX L1 L2 63H 01H 01H <data> CS L3 16H
            MBusReadOutStruct test0;
            // Routes the record with keys 0x06 0xFD 0x0B to ParametersetIdentifikation, which
            // consumes 9 chars.
            test0.c0 = (char)0x06;
            test0.c1 = (char)0xFD;
            test0.c2 = (char)0x0B;
            test0.callback = new ReadoutDataFunction(ParametersetIdentifikation);
            readoutArray.Add(test0);
		
            // Pos2: L1 T1 D27HS 8B031E IMPORT ENERGY TOTAL+ 
            MBusReadOutStruct test1;
            // Keys are written as decimal char values. The callback's scale switch reads the third
            // key char again, so c2 131 (0x83) selects the division by 1000.
            test1.c0 = (char)132;
            test1.c1 = (char)16;
            test1.c2 = (char)131;
            test1.callback = new ReadoutDataFunction(WirkenergiePhase_L1_L2_L3_T1);
		
            readoutArray.Add(test1);
		
            // Pos3: L1 T1 D27HL 8340012FC8 ENERGY MONTLY L1 TARIF1 0 KWH 
            MBusReadOutStruct test296;
            // c2 3 matches the 0x03 case of WirkenergiePhase_Total_T1, which scales by 1/1000.
            test296.c0 = (char)132;
            test296.c1 = (char)16;
            test296.c2 = (char)3;
            test296.callback = new ReadoutDataFunction(WirkenergiePhase_Total_T1);
			readoutArray.Add(test296);

            // Pos2: L1 T1 D27HS 8B031E IMPORT ENERGY TOTAL+ 
            MBusReadOutStruct test330;
            // Same as the T1 phase entry except c1 32 instead of 16, which routes the record to
            // the T2 callback.
            test330.c0 = (char)132;
            test330.c1 = (char)32;
            test330.c2 = (char)131;
            test330.callback = new ReadoutDataFunction(WirkenergiePhase_L1_L2_L3_T2);

            readoutArray.Add(test330);

            // Pos3: L1 T1 D27HL 8340012FC8 ENERGY MONTLY L1 TARIF1 0 KWH 
            MBusReadOutStruct test297;
            test297.c0 = (char)132;
            test297.c1 = (char)32;
            test297.c2 = (char)3;
            test297.callback = new ReadoutDataFunction(WirkenergiePhase_Total_T2);
            readoutArray.Add(test297);


            // Pos2: L1 T1 D27HS 8B031E IMPORT ENERGY TOTAL+ 
            MBusReadOutStruct test100;
            // One entry serves both record shapes; the callback tells the total shape from the
            // phase shape by the char after the three keys.
            test100.c0 = (char)132;
            test100.c1 = (char)144;
            test100.c2 = (char)64;
            test100.callback = new ReadoutDataFunction(BlindenergiePhase_L1_l2_L3_Total_T1);
            readoutArray.Add(test100);

            MBusReadOutStruct test101;
            // c1 160 instead of 144 routes reactive energy to the T2 callback.
            test101.c0 = (char)132;
            test101.c1 = (char)160;
            test101.c2 = (char)64;
            test101.callback = new ReadoutDataFunction(BlindenergiePhase_L1_l2_L3_Total_T2);
            readoutArray.Add(test101);

            // Pos4: L1 T1 S573H80 948B021E L1 INSTANTANEOUS POWER+ 
            MBusReadOutStruct test298;
            // Only c2 255 is accepted here; the phase code follows at the fourth char of the
            // record.
            test298.c0 = (char)4;
            test298.c1 = (char)171;
            test298.c2 = (char)255;
            test298.callback = new ReadoutDataFunction(AktuelleWirkleistungPhase_L1_L2_L3);
			readoutArray.Add(test298);

            // Pos5: L1 T1 S573 8F03 INSTANTANEOUS POWER TOTAL+ 
            MBusReadOutStruct test299;
            // c2 0x00 is a wildcard because the callback treats the third char as the low byte of
            // the power value.
            test299.c0 = (char)4;
            test299.c1 = (char)43;
            test299.c2 = (char)0;
            test299.callback = new ReadoutDataFunction(AktuelleWirkleistungPhase_Total);
			readoutArray.Add(test299);

            // Pos5: L1 T1 S5059AH80 0C8B021E L1 INST POWER-B+ 
            MBusReadOutStruct test300;
            // This single entry covers three record shapes: total, phase, and a delegated energy
            // total.
            test300.c0 = (char)132;
            test300.c1 = (char)128;
            test300.c2 = (char)64;
            test300.callback = new ReadoutDataFunction(AktuelleBlindLeistungPhase_L1_L2_L3_Total);
			readoutArray.Add(test300);

            // Pos6: L1 T1 S5059 81 8C03 INST POWER TOTAL-B+ 
            MBusReadOutStruct test301;
            // c1 192 instead of 128 separates apparent power from reactive power; both callbacks
            // use the same record shapes.
            test301.c0 = (char)132;
            test301.c1 = (char)192;
            test301.c2 = (char)64;
            test301.callback = new ReadoutDataFunction(AktuelleScheinLeistungPhase_L1_L2_L3_Total);
			readoutArray.Add(test301);

            // Pos7: L1 T1 D2C5HSRms820E01 8BFC08202 L1 VOLTAGE 
            MBusReadOutStruct test302;
            // Voltage per phase and per phase pair uses c2 200; the total voltage entry below
            // differs only by c2 72.
            test302.c0 = (char)2;
            test302.c1 = (char)253;
            test302.c2 = (char)200;
            test302.callback = new ReadoutDataFunction(AktuelleSpannungPhase_L1_L2_L3_Other);
			readoutArray.Add(test302);

            // Pos8: L1 T1 D2C8HSRms820E01 8BFC48206 TOTAL VOLTAGE TAKE PHASE L1 
            MBusReadOutStruct test303;
            test303.c0 = (char)2;
            test303.c1 = (char)253;
            test303.c2 = (char)72;
            test303.callback = new ReadoutDataFunction(AktuelleSpannungPhase_Total);
			readoutArray.Add(test303);

            // Pos9: L1 T1 D56EHSRms870E01 8BD906203 L1 CURRENT 
            MBusReadOutStruct test304;
            // Current per phase (c2 217) and total current (c2 89) share c0 and c1 and are told
            // apart only by c2.
            test304.c0 = (char)3;
            test304.c1 = (char)253;
            test304.c2 = (char)217;
            test304.callback = new ReadoutDataFunction(AktuellerStromPhase_L1_L2_L3);
			readoutArray.Add(test304);

            // Pos10: L1 T1 D56EHSRms870E01 8BD906203 TOTAL CURRENT TAKE PHASE L1 
            MBusReadOutStruct test305;
            test305.c0 = (char)3;
            test305.c1 = (char)253;
            test305.c2 = (char)89;
            test305.callback = new ReadoutDataFunction(AktuellerStromPhase_Total);
			readoutArray.Add(test305);

            // Pos2: L1 T1 D39EHSRms8F0E01 81E108201 FORM FACTOR L1 
            MBusReadOutStruct test306;
            // Form factor per phase (c2 225) and total (c2 97) follow the same split as current.
            test306.c0 = (char)1;
            test306.c1 = (char)255;
            test306.c2 = (char)225;
            test306.callback = new ReadoutDataFunction(AktuellerFormfaktor_L1_L2_L3);
			readoutArray.Add(test306);

            // Pos3: L1 T1 D39EHSRms8F0E01 81E108201 FORM FACTOR L1 
            MBusReadOutStruct test307;
            test307.c0 = (char)1;
            test307.c1 = (char)255;
            test307.c2 = (char)97;
            test307.callback = new ReadoutDataFunction(AktuellerFormfaktor_Total);
			readoutArray.Add(test307);


            // Pos4: L1 T1 D54OHSRms8A0E01 8BD6022 NETWORK FREQUENCY 
            MBusReadOutStruct test308;
            // Frequency record of 5 chars with a 16-bit value.
            test308.c0 = (char)2;
            test308.c1 = (char)255;
            test308.c2 = (char)82;
            test308.callback = new ReadoutDataFunction(AktuelleNetzfrequenz);
			readoutArray.Add(test308);

            // Pos6: L1 T1 D59CHSStatusWord820F01 806F0172D4D434583231303524FA44443038323031EC STATUS BYTE AB010000 
            MBusReadOutStruct test311;
            // Status record of 4 chars; only the fourth char is kept.
            test311.c0 = (char)1;
            test311.c1 = (char)253;
            test311.c2 = (char)23;
            test311.callback = new ReadoutDataFunction(StatusByte);
			readoutArray.Add(test311);

            // Pos11: L1 T1 D74KHSTarif8A0E01 80F90172D4D434583231303524FA4444303832303186 CURRENT TARIF NUMBER 00 
            MBusReadOutStruct test312;
            // Two entries, with c1 253 and c1 255, both route to MomentanAktuellerTarif, so either
            // key decodes the same way.
            test312.c0 = (char)1;
            test312.c1 = (char)253;
            test312.c2 = (char)19;
            test312.callback = new ReadoutDataFunction(MomentanAktuellerTarif);
			readoutArray.Add(test312);

            // Pos11: L1 T1 D74KHSTarif8A0E01 80F90172D4D434583231303524FA4444303832303186 CURRENT TARIF NUMBER 00 
            MBusReadOutStruct test313;
            test313.c0 = (char)1;
            test313.c1 = (char)255;
            test313.c2 = (char)19;
            test313.callback = new ReadoutDataFunction(MomentanAktuellerTarif);
			readoutArray.Add(test313);

            // Pos2: L1 T1 D27HS 8B031E IMPORT ENERGY TOTAL+ 
            MBusReadOutStruct test1k;
            // Wildcard c2 because WirkEnergieImportTotal reads the value from the third char
            // onward and takes its scale from c1, here 3 for division by 1000.
            test1k.c0 = (char)4;
            test1k.c1 = (char)3;
            test1k.c2 = (char)0x00;
            test1k.callback = new ReadoutDataFunction(WirkEnergieImportTotal);

            readoutArray.Add(test1k);

            // Pos2: L1 T1 D27HS 8B031E IMPORT ENERGY TOTAL+
            MBusReadOutStruct test4k;
            // Same callback as the first T1 phase entry; c2 133 (0x85) selects division by 10
            // instead of 1000.
            test4k.c0 = (char)132;
            test4k.c1 = (char)16;
            test4k.c2 = (char)133;
            test4k.callback = new ReadoutDataFunction(WirkenergiePhase_L1_L2_L3_T1);

            readoutArray.Add(test4k);

            // Pos3: L1 T1 D27HL 8340012FC8 ENERGY MONTLY L1 TARIF1 0 KWH 
            MBusReadOutStruct test2k;
            // c2 5 selects the divide-by-10 branch of WirkenergiePhase_Total_T1.
            test2k.c0 = (char)132;
            test2k.c1 = (char)16;
            test2k.c2 = (char)0x05;
            test2k.callback = new ReadoutDataFunction(WirkenergiePhase_Total_T1);
            readoutArray.Add(test2k);

            // Pos2: L1 T1 D27HS 8B031E IMPORT ENERGY TOTAL+
            MBusReadOutStruct test44k;
            // T2 counterpart of the 0x85 phase entry, again differing only by c1 32.
            test44k.c0 = (char)132;
            test44k.c1 = (char)32;
            test44k.c2 = (char)133;
            test44k.callback = new ReadoutDataFunction(WirkenergiePhase_L1_L2_L3_T2);

            readoutArray.Add(test44k);

            // Pos3: L1 T1 D27HL 8340012FC8 ENERGY MONTLY L1 TARIF1 0 KWH 
            MBusReadOutStruct test22k;
            // T2 counterpart of the c2 5 total entry.
            test22k.c0 = (char)132;
            test22k.c1 = (char)32;
            test22k.c2 = (char)0x05;
            test22k.callback = new ReadoutDataFunction(WirkenergiePhase_Total_T2);
            readoutArray.Add(test22k);

            // Pos1: MAX DEM TOTAL 840212DE 
            MBusReadOutStruct testt0;
            // c1 5 makes WirkEnergieImportTotal divide by 10, so 12345 raw becomes 1234.5.
            testt0.c0 = (char)4;
            testt0.c1 = (char)5;
            testt0.c2 = (char)0x00;
            testt0.callback = new ReadoutDataFunction(WirkEnergieImportTotal);

            readoutArray.Add(testt0);

            // Pos2: L1 T1 D27HS 8B031E IMPORT ENERGY TOTAL+ 
            MBusReadOutStruct test4t;
            // c2 134 (0x86) selects the branch without division, so the raw value is shown as is
            // with one decimal.
            test4t.c0 = (char)132;
            test4t.c1 = (char)16;
            test4t.c2 = (char)134;
            test4t.callback = new ReadoutDataFunction(WirkenergiePhase_L1_L2_L3_T1);

            readoutArray.Add(test4t);

            // Pos3: L1 T1 D27HL 8340012FC8 ENERGY MONTLY L1 TARIF1 0 KWH 
            MBusReadOutStruct test2t;
            // c2 6 selects the branch of WirkenergiePhase_Total_T1 that shows the raw value
            // without division.
            test2t.c0 = (char)132;
            test2t.c1 = (char)16;
            test2t.c2 = (char)0x06;
            test2t.callback = new ReadoutDataFunction(WirkenergiePhase_Total_T1);
            readoutArray.Add(test2t);

            // Pos2: L1 T1 D27HS 8B031E IMPORT ENERGY TOTAL+ 
            MBusReadOutStruct test44t;
            // T2 counterpart of the 0x86 phase entry.
            test44t.c0 = (char)132;
            test44t.c1 = (char)32;
            test44t.c2 = (char)134;
            test44t.callback = new ReadoutDataFunction(WirkenergiePhase_L1_L2_L3_T2);

            readoutArray.Add(test44t);

            // Pos3: L1 T1 D27HL 8340012FC8 ENERGY MONTLY L1 TARIF1 0 KWH 
            MBusReadOutStruct test22t;
            // T2 counterpart of the c2 6 total entry.
            test22t.c0 = (char)132;
            test22t.c1 = (char)32;
            test22t.c2 = (char)0x06;
            test22t.callback = new ReadoutDataFunction(WirkenergiePhase_Total_T2);
            readoutArray.Add(test22t);
            
            // Pos1: MAX DEM TOTAL 840212DE 
            MBusReadOutStruct testt1;
            // c1 6 makes WirkEnergieImportTotal show the raw value without division.
            testt1.c0 = (char)4;
            testt1.c1 = (char)6;
            testt1.c2 = (char)0x00;
            testt1.callback = new ReadoutDataFunction(WirkEnergieImportTotal);

            readoutArray.Add(testt1);
		
        }
		
        /// <summary>
        /// ParseString compares this value with the second length char and with the whole string
        /// length.
        /// </summary>
        public int TelegramLength
        {
            set { telegramLength = value; }
            get { return telegramLength; }
        }
		
        /// <summary>
        /// Replacing the list through this setter is the way to drop rows from earlier parses,
        /// since ParseString only appends.
        /// </summary>
        public System.Collections.ArrayList Data
        {
            set { data = value; }
            get { return data; }
        }
		
        public int PrimarAddr
        {
            set { primarAddr = value; }
            get { return primarAddr; }
        }
		
        public int CiFeld
        {
            set { ciFeld = value; }
            get { return ciFeld; }
        }
		
        public int SekundarAddr
        {
            set { sekundarAddr = value; }
            get { return sekundarAddr; }
        }
		
        public string HerstellerKennung
        {
            set { herstellerKennung = value; }
            get { return herstellerKennung; }
        }
		
        public int FirmwareVersion
        {
            set { firmwareVersion = value; }
            get { return firmwareVersion; }
        }
		
        public int Medium
        {
            set { medium = value; }
            get { return medium; }
        }

        public int ZugriffsZahler
        {
            set { zugriffsZahler = value; }
            get { return zugriffsZahler; }
        }
		
        public int MBusStatus
        {
            set { mBusStatus = value; }
            get { return mBusStatus; }
        }
		
        /// <summary>
        /// Example: header chars 0x12 and 0x34 give 0x1234 = 4660.
        /// </summary>
        public int Unterschrift
        {
            set { unterschrift = value; }
            get { return unterschrift; }
        }
		
        /// <summary>
        /// Returns false only when the header checks fail. Once the walk starts it always returns
        /// true, even when it stops at a record it cannot decode, so callers cannot tell a complete
        /// walk from a partial one by the result.
        /// </summary>
        public bool ParseString(string sString)
        {
            // Header ist mindestens 19 Chars lang
            if (sString.Length < 19)
            {
                return false;
            }
			
            // Wenn der erste oder vierte Wert kein Vorspann ist, dann ungueltig
            if ((sString[0] != (char)0x68) || (sString[3] != (char)0x68))
            {
                return false;
            }
			
            // Telgramlänge
            TelegramLength = sString[1];
			
            // Prüft ob im Header die definierte Länge enthalten ist		
            if (TelegramLength != sString[2])
            {
                return false;
            }
			
            // The whole string must be exactly the length char plus 6; for a length char of 31 the
            // string must hold 37 chars, and anything shorter or longer is rejected.
            if (TelegramLength + 6 != sString.Length)
            {
                return false;
            }
			
            // Primaeradresse
            PrimarAddr = sString[5];
			
            // Ci-Feld
            CiFeld = sString[6];
			
            // Sekundäradresse
            SekundarAddr = sString[7];
            // Little-endian assembly: chars 0x78, 0x56, 0x34, 0x12 at offsets 7 to 10 give
            // 0x12345678.
            SekundarAddr += sString[8] << 8;
            SekundarAddr += sString[9] << 16;
            SekundarAddr += sString[10] << 24;
			
            // Herstellerkennung
            int iHCode = sString[11] + (sString[12] * 256);
            HerstellerKennung = ((char) ((iHCode / 1024) + 0x40)).ToString();
            HerstellerKennung = HerstellerKennung + ((char) (((iHCode % 1024) / 32) + 0x40));
            HerstellerKennung = HerstellerKennung + ((char) (((iHCode % 1024) % 32) + 0x40));
			
            // Firmwareversion
            FirmwareVersion = sString[13];
			
            // Medium
            Medium = sString[14];
			
            // Zugriffszaehler
            ZugriffsZahler = sString[15];
			
            // M-Bus Statusfeld
            MBusStatus = sString[16];
			
            // Unterschrift
            Unterschrift = sString[17] << 8;
            Unterschrift += sString[18];
			
            // Iterierung ueber die ReadoutDataArray
			
            iPosition = 19; //Die ersten 19 bytes sind der Header des mbusstrings
            // Holds the cursor from before a pass so the pass can be checked for progress.
            int prevPos;
            
            // Runs only after the header is accepted, so a rejected telegram leaves the results of
            // the previous parse in the public fields.
            clearMembers();

            // The walk runs up to the very end of the string, so the trailing chars are also
            // tested against the table until fewer than four remain.
            while (iPosition < sString.Length)
            {
                prevPos = iPosition;

                // Each pass scans the table from the start, so entry order decides which callback
                // handles a record when two keys would both match.
                for (int i=0; i<readoutArray.Count; i++)
                {
                    MBusReadOutStruct readoutFormat = (MBusReadOutStruct) readoutArray[i];
				
                    // Stops when fewer than four chars remain; this also keeps the three key reads
                    // below inside the string.
                    if (iPosition + 4 > sString.Length)
                    {
                        return true;
                    }
				
				
                    char c0 = sString[iPosition];
                    char c1 = sString[iPosition+1];
                    char c2 = sString[iPosition+2];
				
                    // Wenn c0 und c1 übereinstimmmen, dann gehe in die Callback-Funktion
				
                    if ((sString[iPosition] == readoutFormat.c0) )
                    {
                        if(( sString[iPosition+1] == readoutFormat.c1)) 
                        {
                            // A table entry whose c2 is 0x00 matches any third char.
                            if ((sString[iPosition+2] == readoutFormat.c2) 
                                || (readoutFormat.c2 == 0x00))

                            {
                                // The callback receives the whole string and finds its record
                                // through the static cursor, so iPosition must still point at the
                                // record's first key char here.
                                string[][] sReadoutResult = readoutFormat.callback(sString);
					
                                // An empty result from a callback's length guard adds no rows.
                                for (int a = 0; a < sReadoutResult.Length; a++)
                                {
                                    data.Add(sReadoutResult[a]);
                                }
                                // Stops the table scan after the first match; the next pass starts
                                // again from the first entry at the new cursor.
                                break;
                            }
                        }
                    }
				
				
                }

                // No progress means either no entry matched or the callback returned without
                // advancing, as the length guards and some invalid phase codes do; in both cases
                // the rest of the string is skipped.
                if (iPosition == prevPos)
                {
                    return true;
                }
            }
            
            return true;
        }
		
        // STX L1 L2 63H 01H 01H <data> CS L3 16H
        public string[][] ParametersetIdentifikation(string sData)
        {

            string[][] sParsedData = new string[6][];

            // With fewer than 9 chars left it returns no rows and leaves the cursor, which ends
            // the walk.
            if (sData.Length < iPosition + 9)
            {
                return new string[0][];
            }

            sParsedData[0] = new string[2];
            sParsedData[0][0] = "S0";
            sParsedData[0][1] = Parse.convertToHexString(string.Empty + sData[iPosition + 3]);

            sParsedData[1] = new string[2];
            sParsedData[1][0] = "S1";
            sParsedData[1][1] = Parse.convertToHexString(string.Empty + sData[iPosition + 4]);

            sParsedData[2] = new string[2];
            sParsedData[2][0] = "S2";
            sParsedData[2][1] = Parse.convertToHexString(string.Empty + sData[iPosition + 5]);

            sParsedData[3] = new string[2];
            sParsedData[3][0] = "S3";
            sParsedData[3][1] = Parse.convertToHexString(string.Empty + sData[iPosition + 6]);

            sParsedData[4] = new string[2];
            sParsedData[4][0] = "S4";
            sParsedData[4][1] = Parse.convertToHexString(string.Empty + sData[iPosition + 7]);

            sParsedData[5] = new string[2];
            sParsedData[5][0] = "S5";
            sParsedData[5][1] = Parse.convertToHexString(string.Empty + sData[iPosition + 8]);
				
            // Advances past the three keys and the six decoded chars.
            iPosition += 9;
            return sParsedData;
        }
		
        /// <summary>
        /// Record of 9 chars: three keys, one char that is not read, a phase code (1 to 3), then a
        /// 32-bit value low byte first. The third key doubles as the scale code.
        /// </summary>
        public string[][] WirkenergiePhase_L1_L2_L3_T1(string sData)
        {

            bool isImport;


            string[][] sParsedData = new string[1][];
            PHASE_ENUM phase = PHASE_ENUM.INVALID;

            if (sData.Length < iPosition + 9)
            {
                return new string[0][];
            }

            string result;
            string phaseStr = "";
            // Any code other than 1, 2 or 3 leaves phaseStr empty and phase INVALID; the row is
            // still returned but no field is written.
            switch (sData[iPosition + 4])
            {
                case ((char)0x01):
                    phaseStr = "L1";
                    phase = PHASE_ENUM.L1;
                    break;
                case ((char)0x02):
                    phaseStr = "L2";
                    phase = PHASE_ENUM.L2;
                    break;
                case ((char)0x03):
                    phaseStr = "L3";
                    phase = PHASE_ENUM.L3;
                    break;
            }

            // werte zusammenbauen
            long v = sData[iPosition + 5]; // LSB
            v += sData[iPosition + 6] << 8;
            v += sData[iPosition + 7] << 16;
            // The char is shifted as an int, so a top byte of 0x80 or more gives a negative int
            // and v becomes the sign-extended 32-bit value; bytes FF FF FF FF give v = -1.
            v += sData[iPosition + 8] << 24;  // MSB

            string s;
            
            // A set sign bit marks the value as export and flips it to its magnitude: v = -1
            // becomes 1. Text 216 is used for this case and text 215 for import.
            if ((v & 0x80000000) == 0x80000000)
            {
                v *= -1;
                s = Language.getText(216);
                isImport = false;
            }
            else
            {
                s = Language.getText(215);
                isImport = true;
            }

            sParsedData[0] = new string[2];
            // The label joins text 218, the direction text, the phase name and text 212, separated
            // by spaces; with an INVALID phase the phase part is empty.
            sParsedData[0][0] = Language.getText(218) + " " + s + " " + phaseStr + " " + Language.getText(212);

            double r = v;
            result = string.Empty;
            // The scale code is the third key char. Example v = 123456: 0x83 gives 123.456 kWh,
            // 0x85 gives 12345.6 kWh and 0x86 gives 123456.0 kWh. Any other code leaves the value
            // text null and the result empty.
            switch (sData[iPosition + 2]) //nk
            {
                case (char)0x83://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    r /= 1000;
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r,3))) + " kWh";
                    result = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r, 3)));
            
                    break;
                case (char)0x85://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    r /= 10;
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r,1))) + " kWh";
                    result = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1)));
            
                    break;
                // No division in this case: the raw value is shown with one decimal.
                case ((char)0x86)://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r,1))) + " kWh";
                    result = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1)));
            
                    break;
            }
			
            // The cursor advances by 9 even for an invalid phase or an unknown scale, so the walk
            // continues.
            iPosition += 9;

            // The field is picked by phase and by the direction from the sign test; INVALID writes
            // none.
            switch (phase)
            {
                case PHASE_ENUM.L1:
                    if (isImport) { wirkEnergie_L1_T1_Import = result; }
                    else { wirkEnergie_L1_T1_Export = result; }
                    break; 
                case PHASE_ENUM.L2:
                    if (isImport) { wirkEnergie_L2_T1_Import = result; }
                    else { wirkEnergie_L2_T1_Export = result; }
                    break; 
                case PHASE_ENUM.L3:
                    if (isImport) { wirkEnergie_L3_T1_Import = result; }
                    else { wirkEnergie_L3_T1_Export = result; }
                    break; 
            }

            return sParsedData;
        }

        /// <summary>
        /// Same layout, sign handling, scaling and cursor step as WirkenergiePhase_L1_L2_L3_T1;
        /// only the tariff text (213) and the T2 fields differ.
        /// </summary>
        public string[][] WirkenergiePhase_L1_L2_L3_T2(string sData)
        {

            bool isImport;


            string[][] sParsedData = new string[1][];

            PHASE_ENUM phase = PHASE_ENUM.INVALID;

            // Needs 9 chars from the cursor; otherwise the walk ends with no row.
            if (sData.Length < iPosition + 9)
            {
                return new string[0][];
            }

            string result;
            string phaseStr = "";
            switch (sData[iPosition + 4])
            {
                case ((char)0x01):
                    phaseStr = "L1";
                    phase = PHASE_ENUM.L1;
                    break;
                case ((char)0x02):
                    phaseStr = "L2";
                    phase = PHASE_ENUM.L2;
                    break;
                case ((char)0x03):
                    phaseStr = "L3";
                    phase = PHASE_ENUM.L3;
                    break;
            }

            // werte zusammenbauen
            long v = sData[iPosition + 5]; // LSB
            v += sData[iPosition + 6] << 8;
            v += sData[iPosition + 7] << 16;
            v += sData[iPosition + 8] << 24;  // MSB

            string s;

            // For example bytes 00 00 00 80 give v = -2147483648, the test passes and v becomes
            // 2147483648 as export.
            if ((v & 0x80000000) == 0x80000000)
            {
                v *= -1;
                s = Language.getText(216);
                isImport = false;
            }
            else
            {
                s = Language.getText(215);
                isImport = true;
            }

            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(218) + " " + s + " " + phaseStr + " " + Language.getText(213);

            double r = v;
            result = string.Empty;
            // Example v = 5000: 0x83 gives 5.000 kWh, 0x85 gives 500.0 kWh, 0x86 gives 5000.0 kWh.
            switch (sData[iPosition + 2]) //nk
            {
                case (char)0x83://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    r /= 1000;
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r,3))) + " kWh";
                    result = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r, 3)));

                    break;
                case (char)0x85://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    r /= 10;
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r,1))) + " kWh";
                    result = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1)));

                    break;
                case ((char)0x86)://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r,1))) + " kWh";
                    result = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1)));

                    break;
            }

            // The cursor always moves 9 chars once the length guard has passed.
            iPosition += 9;

            switch (phase)
            {
                case PHASE_ENUM.L1:
                    if (isImport) { wirkEnergie_L1_T2_Import = result; }
                    else { wirkEnergie_L1_T2_Export = result; }
                    break;
                case PHASE_ENUM.L2:
                    if (isImport) { wirkEnergie_L2_T2_Import = result; }
                    else { wirkEnergie_L2_T2_Export = result; }
                    break;
                case PHASE_ENUM.L3:
                    if (isImport) { wirkEnergie_L3_T2_Import = result; }
                    else { wirkEnergie_L3_T2_Export = result; }
                    break;
            }

            return sParsedData;
        }
		
        /// <summary>
        /// Record of 7 chars without a phase code: three keys, then a 32-bit value low byte first;
        /// the third key is the scale code (0x03, 0x05 or 0x06).
        /// </summary>
        public string[][] WirkenergiePhase_Total_T1(string sData)
        {
            bool isImport;

            string[][] sParsedData = new string[1][];
			
            if (sData.Length < iPosition + 7)
            {
                return new string[0][];
            }
			
            string result;
			
            // v is an int here. The top-byte shift wraps into the sign bit just as in the long
            // variants, so bytes FF FF FF FF give v = -1.
            int v = sData[iPosition + 3];
            v += sData[iPosition + 4] << 8;
            v += sData[iPosition + 5] << 16;
            v += sData[iPosition + 6] << 24;

            string s;

            // int & 0x80000000 is evaluated as long, so a negative v passes the test and v * -1
            // yields the magnitude, for example -1 becomes 1.
            if ((v & 0x80000000) == 0x80000000)
            {
                v *= -1;
                s = Language.getText(216);
                isImport = false;
            }
            else
            {
                s = Language.getText(215);
                isImport = true;
            }

            sParsedData[0] = new string[2];
            // Text 214 takes the place of the phase name in the label.
            sParsedData[0][0] = Language.getText(218) + " " + s + " " + Language.getText(214) + " " + Language.getText(212);
            double r = v;
			result = string.Empty;
            // Example v = 98765: 0x03 gives 98.765 kWh, 0x05 gives 9876.5 kWh, 0x06 gives 98765.0
            // kWh.
            switch (sData[iPosition + 2]) //nk
            {
                case (char)0x03://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    r /= 1000;
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r,3))) + " kWh";
                    result = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r, 3)));

                    break;
                case (char)0x05://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    r /= 10;
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r,1))) + " kWh";
                    result = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1)));

                    break;
                case ((char)0x06)://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r,1))) + " kWh";
                    result = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1)));

                    break;
            }			
            // Three keys plus four value chars give the 7-char step.
            iPosition += 7;
            // The total field is chosen only by the sign test, since this record has no phase.
            if (isImport) { wirkEnergie_Total_T1_Import = result; }
            else { wirkEnergie_Total_T1_Export = result; }
            return sParsedData;
			
        }

        /// <summary>
        /// Same layout and arithmetic as WirkenergiePhase_Total_T1, here with a long value, the T2
        /// tariff text (213) and the T2 fields.
        /// </summary>
        public string[][] WirkenergiePhase_Total_T2(string sData)
        {
            bool isImport;

            string[][] sParsedData = new string[1][];

            if (sData.Length < iPosition + 7)
            {
                return new string[0][];
            }

            string result;

            long v = sData[iPosition + 3];
            v += sData[iPosition + 4] << 8;
            v += sData[iPosition + 5] << 16;
            v += sData[iPosition + 6] << 24;

            string s;

            // Negative values are stored in the Export field as their magnitude; positive values
            // go to Import.
            if ((v & 0x80000000) == 0x80000000)
            {
                v *= -1;
                s = Language.getText(216);
                isImport = false;
            }
            else
            {
                s = Language.getText(215);
                isImport = true;
            }

            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(218) + " " + s + " " + Language.getText(214) + " " + Language.getText(213);
            double r = v;
            result = string.Empty;
            switch (sData[iPosition + 2]) //nk
            {
                case (char)0x03://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    r /= 1000;
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r,3))) + " kWh";
                    result = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r, 3)));

                    break;
                case (char)0x05://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    r /= 10;
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r,1))) + " kWh";
                    result = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1)));

                    break;
                case ((char)0x06)://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r,1))) + " kWh";
                    result = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1)));

                    break;
            }
            // Advances by 7 even when the scale code is unknown and the value text stays empty.
            iPosition += 7;
            if (isImport) { wirkEnergie_Total_T2_Import = result; }
            else { wirkEnergie_Total_T2_Export = result; }
            return sParsedData;

        }

        /// <summary>
        /// Handles two record shapes behind one table key. If the char after the keys is 0x03, 0x05
        /// or 0x06 it is an 8-char total with the value at offsets 4 to 7. Otherwise it is a
        /// 10-char phase record with the phase code at 5 and the value at 6 to 9.
        /// </summary>
        public string[][] BlindenergiePhase_L1_l2_L3_Total_T1(string sData)
        {
            bool isImport;


            string[][] sParsedData = new string[1][];

            PHASE_ENUM phase = PHASE_ENUM.INVALID;

            // The guard covers only the shorter 8-char shape; the phase shape has its own check
            // before reading the value.
            if (sData.Length < iPosition + 8)
            {
                return new string[0][];
            }

            string result;

            string phaseStr = "";
            long v = 0;

            // A char of 0x03, 0x05 or 0x06 here selects the total shape; the same char is used
            // later as the scale code.
            if (sData[iPosition + 3] == 0x03 || sData[iPosition + 3] == 0x05 || sData[iPosition + 3] == 0x06)
            {
                phaseStr = Language.getText(214);
                v += sData[iPosition + 4];
                v += sData[iPosition + 5] << 8;
                v += sData[iPosition + 6] << 16;
                v += sData[iPosition + 7] << 24;
                phase = PHASE_ENUM.TOTAL;
            }
            else
            {
                // The phase shape keeps the phase at offset 5; offset 4 is not read.
                switch (sData[iPosition + 5])
                {
                    case ((char)0x01):
                        phaseStr = "L1";
                        phase = PHASE_ENUM.L1;
                        break;
                    case ((char)0x02):
                        phaseStr = "L2";
                        phase = PHASE_ENUM.L2;
                        break;
                    case ((char)0x03):
                        phaseStr = "L3";
                        phase = PHASE_ENUM.L3;
                        break;
                }

                // werte zusammenbauen
                if (sData.Length > iPosition + 10)
                {
                    v += sData[iPosition + 6]; // LSB
                    v += sData[iPosition + 7] << 8;
                    v += sData[iPosition + 8] << 16;
                    v += sData[iPosition + 9] << 24;  // MSB
                }
            }

            string s;

            // Same sign handling as the active energy callbacks: a set top bit means export and
            // the value becomes its magnitude.
            if ((v & 0x80000000) == 0x80000000)
            {
                v *= -1;
                s = Language.getText(216);
                isImport = false;
            }
            else
            {
                s = Language.getText(215);
                isImport = true;
            }

            double r = v;


            sParsedData[0] = new string[2];
            // The label joins text 219, the direction text, the phase or total text and text 212.
            sParsedData[0][0] = Language.getText(219) + " " + s + " " + phaseStr + " " + Language.getText(212);


            result = string.Empty;
            // The scale comes from offset 3 in both shapes, so the phase shape uses the high-bit
            // codes 0x83, 0x85 and 0x86. Codes 0x04 and 0x84 fall through to an empty result and a
            // null value text.
            switch (sData[iPosition + 3])
            {
                case (char)0x03://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                case (char)0x83://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    r /= 1000;
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r, 3))) + " kvarh";
                    result = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r, 3)));

                    break;
                case (char)0x05://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                case (char)0x85://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    r /= 10;
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1))) + " kvarh";
                    result = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1)));

                    break;
                case ((char)0x06):
                case (char)0x86://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1))) + " kvarh";
                    result = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1)));

                    break;
                case (char)0x04:
                case (char)0x84:
                    break;
            }


            // The cursor step depends on the shape: 10 for a phase record, 8 for a total. An
            // INVALID phase does not move the cursor, so ParseString stops after appending this
            // row.
            switch (phase)
            {
                case PHASE_ENUM.L1:
                    if (isImport) { blindEnergie_L1_T1_Import = result; }
                    else { blindEnergie_L1_T1_Export = result; }
                    iPosition += 10;
                    break;
                case PHASE_ENUM.L2:
                    if (isImport) { blindEnergie_L2_T1_Import = result; }
                    else { blindEnergie_L2_T1_Export = result; }
                    iPosition += 10;
                    break;
                case PHASE_ENUM.L3:
                    if (isImport) { blindEnergie_L3_T1_Import = result; }
                    else { blindEnergie_L3_T1_Export = result; }
                    iPosition += 10;
                    break;
                case PHASE_ENUM.TOTAL:
                    if (isImport) { blindEnergie_Total_T1_Import = result; }
                    else { blindEnergie_Total_T1_Export = result; }
                    iPosition += 8;
                    break;
            }

            return sParsedData;


        }

        /// <summary>
        /// Same two shapes, guards, sign handling and cursor steps as the T1 reactive energy
        /// callback; only the tariff text (213) and the T2 fields differ.
        /// </summary>
        public string[][] BlindenergiePhase_L1_l2_L3_Total_T2(string sData)
        {
            bool isImport;


            string[][] sParsedData = new string[1][];

            PHASE_ENUM phase = PHASE_ENUM.INVALID;

            if (sData.Length < iPosition + 8)
            {
                return new string[0][];
            }
            string result;
            string phaseStr = "";
            long v = 0;

            // Total shape: value at offsets 4 to 7, 8 chars in all.
            if (sData[iPosition + 3] == 0x03 || sData[iPosition + 3] == 0x05 || sData[iPosition + 3] == 0x06)
            {
                phaseStr = Language.getText(214);
                v += sData[iPosition + 4];
                v += sData[iPosition + 5] << 8;
                v += sData[iPosition + 6] << 16;
                v += sData[iPosition + 7] << 24;
                phase = PHASE_ENUM.TOTAL;
            }
            else
            {
                switch (sData[iPosition + 5])
                {
                    case ((char)0x01):
                        phaseStr = "L1";
                        phase = PHASE_ENUM.L1;
                        break;
                    case ((char)0x02):
                        phaseStr = "L2";
                        phase = PHASE_ENUM.L2;
                        break;
                    case ((char)0x03):
                        phaseStr = "L3";
                        phase = PHASE_ENUM.L3;
                        break;
                }

                // werte zusammenbauen
                if (sData.Length > iPosition + 10)
                {
                    v += sData[iPosition + 6]; // LSB
                    v += sData[iPosition + 7] << 8;
                    v += sData[iPosition + 8] << 16;
                    v += sData[iPosition + 9] << 24;  // MSB
                }
            }

            string s;

            if ((v & 0x80000000) == 0x80000000)
            {
                v *= -1;
                s = Language.getText(216);
                isImport = false;
            }
            else
            {
                s = Language.getText(215);
                isImport = true;
            }

            double r = v;
            result = string.Empty;


            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(219) + " " + s + " " + phaseStr + " " + Language.getText(213);





            // Example v = 2500: 0x03 or 0x83 gives 2.500 kvarh, 0x05 or 0x85 gives 250.0 kvarh,
            // 0x06 or 0x86 gives 2500.0 kvarh.
            switch (sData[iPosition + 3])
            {
                case (char)0x03://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                case (char)0x83://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    r /= 1000;
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r, 3))) + " kvarh";
                    result = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r, 3)));

                    break;
                case (char)0x05://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                case (char)0x85://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    r /= 10;
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1))) + " kvarh";
                    result = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1)));

                    break;
                case ((char)0x06):
                case (char)0x86://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1))) + " kvarh";
                    result = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1)));

                    break;
                case (char)0x04:
                case (char)0x84:
                    break;
            }

            // An unknown phase code leaves the cursor unchanged, which ends the walk after this
            // row.
            switch (phase)
            {
                case PHASE_ENUM.L1:
                    if (isImport) { blindEnergie_L1_T2_Import = result; }
                    else { blindEnergie_L1_T2_Export = result; }
                    iPosition += 10;
                    break;
                case PHASE_ENUM.L2:
                    if (isImport) { blindEnergie_L2_T2_Import = result; }
                    else { blindEnergie_L2_T2_Export = result; }
                    iPosition += 10;
                    break;
                case PHASE_ENUM.L3:
                    if (isImport) { blindEnergie_L3_T2_Import = result; }
                    else { blindEnergie_L3_T2_Export = result; }
                    iPosition += 10;
                    break;
                case PHASE_ENUM.TOTAL:
                    if (isImport) { blindEnergie_Total_T2_Import = result; }
                    else { blindEnergie_Total_T2_Export = result; }
                    iPosition += 8;
                    break;
            }

            return sParsedData;


        }
	
		///////// Wirkleistung /////////
        public string[][] AktuelleWirkleistungPhase_L1_L2_L3(string sData)
        {

            string[][] sParsedData = new string[1][];

            PHASE_ENUM phase = PHASE_ENUM.INVALID;

            // With fewer than 8 chars left it returns no rows and leaves the cursor, which ends
            // the walk.
            if (sData.Length < iPosition + 8)
            {
                return new string[0][];
            }

            string result;
            string phaseStr = "";
            // Here the phase code sits at offset 3, one earlier than in the energy records.
            switch (sData[iPosition + 3])
            {
                case ((char)0x01):
                    phaseStr = "L1";
                    phase = PHASE_ENUM.L1;
                    break;
                case ((char)0x02):
                    phaseStr = "L2";
                    phase = PHASE_ENUM.L2;
                    break;
                case ((char)0x03):
                    phaseStr = "L3";
                    phase = PHASE_ENUM.L3;
                    break;
            }

            // werte zusammenbauen
            long v = sData[iPosition + 4]; // LSB
            v += sData[iPosition + 5] << 8;
            v += sData[iPosition + 6] << 16;
            // Example bytes 0x18 0xFC 0xFF 0xFF give v = -1000, because the top shift wraps to a
            // negative int, and the row shows -1.000 kW.
            v += sData[iPosition + 7] << 24;  // MSB

            double r = v;

            r /= 1000;

            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(164) + " " + phaseStr;
            sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r,3))) + " kW";
            result = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r,3)));
			
            // Advances 8 even for an unknown phase code, which only means no field is written.
            iPosition += 8;

            switch (phase)
            {
                case PHASE_ENUM.L1:
                    aktuelleWirk_L1 = result;
                    break;
                case PHASE_ENUM.L2:
                    aktuelleWirk_L2 = result;
                    break;
                case PHASE_ENUM.L3:
                    aktuelleWirk_L3 = result;
                    break;
            }
            return sParsedData;
        }
		
        /// <summary>
        /// Record of 6 chars whose third char, matched by a wildcard key, is already the low byte
        /// of the 32-bit value at offsets 2 to 5.
        /// </summary>
        public string[][] AktuelleWirkleistungPhase_Total(string sData)
        {
            string[][] sParsedData = new string[1][];

            if (sData.Length < iPosition + 6)
            {
                return new string[0][];
            }

            long v = sData[iPosition + 2];
            v += sData[iPosition + 3] << 8;
            v += sData[iPosition + 4] << 16;
            v += sData[iPosition + 5] << 24;

            double r = v;

            // Example v = 4321 gives 4.321 kW.
            r /= 1000;

            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(164) + " " + Language.getText(214);
            sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r,3))) + " kW";
			
            iPosition += 6;
            aktuelleWirk_Total = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r,3)));
		    return sParsedData;
        }

        /// <summary>
        /// The char after the three keys picks the shape. '+' means an 8-char total with the value
        /// at offsets 4 to 7. 0x03, 0x05 or 0x06 hands the record to BlindEnergieImportTotal.
        /// Anything else is a phase record with the phase at offset 5 and the value at 6 to 9.
        /// </summary>
        public string[][] AktuelleBlindLeistungPhase_L1_L2_L3_Total(string sData)
        {
            string[][] sParsedData = new string[1][];

            PHASE_ENUM phase = PHASE_ENUM.INVALID;

            if (sData.Length < iPosition + 8)
            {
                return new string[0][];
            }
            string result;
            string phaseStr = "";
            long v = 0;

            // The total shape moves the cursor itself before the shared formatting below.
            if (sData[iPosition + 3] == '+')
            {
                phaseStr = Language.getText(214);
                v = sData[iPosition + 4];
                v += sData[iPosition + 5] << 8;
                v += sData[iPosition + 6] << 16;
                v += sData[iPosition + 7] << 24;

                iPosition += 8;
                phase = PHASE_ENUM.TOTAL;

            }
            else if (sData[iPosition + 3] == 0x03 || sData[iPosition + 3] == 0x05 || sData[iPosition + 3] == 0x06)
            {
                // This delegation lets a total reactive energy record that arrives under the
                // reactive power table entry still be decoded.
                return BlindEnergieImportTotal(sData);
            }
            else
            {
                switch (sData[iPosition + 5])
                {
                    case ((char)0x01):
                        phaseStr = "L1";
                        phase = PHASE_ENUM.L1;
                        break;
                    case ((char)0x02):
                        phaseStr = "L2";
                        phase = PHASE_ENUM.L2;
                        break;
                    case ((char)0x03):
                        phaseStr = "L3";
                        phase = PHASE_ENUM.L3;
                        break;
                }

                // werte zusammenbauen
                if (sData.Length > iPosition + 10)
                {
                    v = sData[iPosition + 6]; // LSB
                    v += sData[iPosition + 7] << 8;
                    v += sData[iPosition + 8] << 16;
                    v += sData[iPosition + 9] << 24;  // MSB

                    iPosition += 10;
                }
            }

            double r = v;

            // No sign handling: a set top byte shows as negative kvar, and a plain value of 1500
            // gives 1.500 kvar.
            r /= 1000;

            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(165) + " " + phaseStr;
            sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r,3))) + " kvar";
            result = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r, 3)));

            // An unknown phase code still advances 10 when enough chars remain, but writes no
            // field.
            switch (phase)
            {
                case PHASE_ENUM.L1:
                    aktuelleBlind_L1 = result;
                    break;
                case PHASE_ENUM.L2:
                    aktuelleBlind_L2 = result;
                    break;
                case PHASE_ENUM.L3:
                    aktuelleBlind_L3 = result;
                    break;
                case PHASE_ENUM.TOTAL:
                    aktuelleBlind_Total = result;
                    break;
            }
            return sParsedData;

        }

        /// <summary>
        /// Uses the same record shapes as reactive power: '+' at +3 means an 8-byte total,
        /// otherwise a 10-byte phase record. There is no delegation branch. The value is scaled by
        /// 1/1000 and shown with the unit text "kVA".
        /// </summary>
        public string[][] AktuelleScheinLeistungPhase_L1_L2_L3_Total(string sData)
        {
            string[][] sParsedData = new string[1][];

            PHASE_ENUM phase = PHASE_ENUM.INVALID;

            if (sData.Length < iPosition + 8)
            {
                return new string[0][];
            }
            string result;
            string phaseStr = "";
            long v = 0;

            if (sData[iPosition + 3] == '+')
            {
                phaseStr = Language.getText(214);
                v = sData[iPosition + 4];
                v += sData[iPosition + 5] << 8;
                v += sData[iPosition + 6] << 16;
                v += sData[iPosition + 7] << 24;

                iPosition += 8;
                phase = PHASE_ENUM.TOTAL;
            }
            else
            {
                switch (sData[iPosition + 5])
                {
                    case ((char)0x01):
                        phaseStr = "L1";
                        phase = PHASE_ENUM.L1;
                        break;
                    case ((char)0x02):
                        phaseStr = "L2";
                        phase = PHASE_ENUM.L2;
                        break;
                    case ((char)0x03):
                        phaseStr = "L3";
                        phase = PHASE_ENUM.L3;
                        break;
                }

                // werte zusammenbauen
                if (sData.Length > iPosition + 10)
                {
                    v = sData[iPosition + 6]; // LSB
                    v += sData[iPosition + 7] << 8;
                    v += sData[iPosition + 8] << 16;
                    v += sData[iPosition + 9] << 24;  // MSB

                    iPosition += 10;
                }
            }

            double r = v;

            r /= 1000;

            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(175) + " " + phaseStr;
            sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r,3))) + " kVA";
            result = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r,3)));

            // The total field is written only for the '+' shape.
            switch (phase)
            {
                case PHASE_ENUM.L1:
                    aktuelleSchein_L1 = result;
                    break;
                case PHASE_ENUM.L2:
                    aktuelleSchein_L2 = result;
                    break;
                case PHASE_ENUM.L3:
                    aktuelleSchein_L3 = result;
                    break;
                case PHASE_ENUM.TOTAL:
                    aktuelleSchein_Total = result;
                    break;
            }
            return sParsedData;

        }
    //////////Spannung/////////
        public string[][] AktuelleSpannungPhase_L1_L2_L3_Other(string sData)
        {

            string[][] sParsedData = new string[1][];

            PHASE_ENUM phase = PHASE_ENUM.INVALID;

            if (sData.Length < iPosition + 7)
            {
                return new string[0][];
            }

            string result;
            string phaseStr = "";
            // Codes 5, 6 and 7 select the phase-pair voltages; any other code leaves the label
            // without a phase and writes no field.
            switch (sData[iPosition + 4])
            {
                case ((char)0x01):
                    phaseStr = "L1";
                    phase = PHASE_ENUM.L1;
                    break;
                case ((char)0x02):
                    phaseStr = "L2";
                    phase = PHASE_ENUM.L2;
                    break;
                case ((char)0x03):
                    phaseStr = "L3";
                    phase = PHASE_ENUM.L3;
                    break;
                case ((char)0x05):
                    phaseStr = "L1 - L2";
                    phase = PHASE_ENUM.L1_L2;
                    break;
                case ((char)0x06):
                    phaseStr = "L2 - L3";
                    phase = PHASE_ENUM.L2_L3;
                    break;
                case ((char)0x07):
                    phaseStr = "L3 - L1";
                    phase = PHASE_ENUM.L3_L1;
                    break;
            }

            // werte zusammenbauen
            long v = sData[iPosition + 5]; // LSB
            // The 16-bit value is unsigned; for example 2301 divided by 10 gives 230.1 V.
            v += sData[iPosition + 6] << 8;

            double r = v;

            r /= 10;

            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(176) + " " + phaseStr;
            sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r,1))) + " V";
            result = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r,1)));

            // Advances 7 regardless of the phase code.
            iPosition += 7;

            switch (phase)
            {
                case PHASE_ENUM.L1:
                    aktuelleSpannung_L1 = result;
                    break;
                case PHASE_ENUM.L2:
                    aktuelleSpannung_L2 = result;
                    break;
                case PHASE_ENUM.L3:
                    aktuelleSpannung_L3 = result;
                    break;
                case PHASE_ENUM.L1_L2:
                    aktuelleSpannung_L1_L2 = result;
                    break;
                case PHASE_ENUM.L2_L3:
                    aktuelleSpannung_L2_L3 = result;
                    break;
                case PHASE_ENUM.L3_L1:
                    aktuelleSpannung_L3_L1 = result;
                    break;
            }
            return sParsedData;
        }

        /// <summary>
        /// Record of 5 chars with a 16-bit value at offsets 3 and 4, scaled by 1/10 like the
        /// per-phase voltages.
        /// </summary>
        public string[][] AktuelleSpannungPhase_Total(string sData)
        {
            string[][] sParsedData = new string[1][];

            if (sData.Length < iPosition + 5)
            {
                return new string[0][];
            }

            long v = sData[iPosition + 3];
            v += sData[iPosition + 4] << 8;

            double r = v;

            r /= 10;

            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(176) + " " + Language.getText(214);
            sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r,1))) + " V";
		
            // Three keys and two value chars give the 5-char step.
            iPosition += 5;
            aktuelleSpannung_Total = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r,1)));
		    return sParsedData;
        }
	//////Strom//////
        public string[][] AktuellerStromPhase_L1_L2_L3(string sData)
        {

            string[][] sParsedData = new string[1][];
            PHASE_ENUM phase = PHASE_ENUM.INVALID;

            if (sData.Length < iPosition + 8)
            {
                return new string[0][];
            }

            string result;
            string phaseStr = "";
            switch (sData[iPosition + 4])
            {
                case ((char)0x01):
                    phaseStr = "L1";
                    phase = PHASE_ENUM.L1;
                    break;
                case ((char)0x02):
                    phaseStr = "L2";
                    phase = PHASE_ENUM.L2;
                    break;
                case ((char)0x03):
                    phaseStr = "L3";
                    phase = PHASE_ENUM.L3;
                    break;
            }

            // werte zusammenbauen
            long v = sData[iPosition + 5]; // LSB
            v += sData[iPosition + 6] << 8;
            // Only three bytes are combined, so the value is never negative and at most 16777215,
            // which shows as 16777.215 A.
            v += sData[iPosition + 7] << 16;

            double r = v;

            // Example v = 5250 gives 5.250 A.
            r /= 1000;

            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(177) + " " + phaseStr;
            sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r,3))) + " A";
            result = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r,3)));

            iPosition += 8;

            switch (phase)
            {
                case PHASE_ENUM.L1:
                    aktuellerStrom_L1 = result;
                    break;
                case PHASE_ENUM.L2:
                    aktuellerStrom_L2 = result;
                    break;
                case PHASE_ENUM.L3:
                    aktuellerStrom_L3 = result;
                    break;
            }
            return sParsedData;
        }

        /// <summary>
        /// Record of 6 chars with a 24-bit value at offsets 3 to 5, scaled like the per-phase
        /// currents.
        /// </summary>
        public string[][] AktuellerStromPhase_Total(string sData)
        {
            string[][] sParsedData = new string[1][];

            if (sData.Length < iPosition + 6)
            {
                return new string[0][];
            }

            long v = sData[iPosition + 3];
            v += sData[iPosition + 4] << 8;
            v += sData[iPosition + 5] << 16;

            double r = v;

            r /= 1000;

            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(177) + " " + Language.getText(214);
            sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r,3))) + " A";
			
            iPosition += 6;
            aktuellerStrom_Total = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r,3)));
		    return sParsedData;
        }
		
		//////Formfaktor////////
        public string[][] AktuellerFormfaktor_L1_L2_L3(string sData)
        {
            string[][] sParsedData = new string[1][];

            PHASE_ENUM phase = PHASE_ENUM.INVALID;

            if (sData.Length < iPosition + 6)
            {
                return new string[0][];
            }

            string sPhasenName = "";
            sbyte iPower = 0;
			
            switch (sData[iPosition + 4])
            {
                case ((char)0x01):
                    sPhasenName = "L1";
                    phase = PHASE_ENUM.L1;
                    break;
                case ((char)0x02):
                    sPhasenName = "L2";
                    phase = PHASE_ENUM.L2;
                    break;
                case ((char)0x03):
                    sPhasenName = "L3";
                    phase = PHASE_ENUM.L3;
                    break;
            }

            // The char is cast to sbyte, so only its low 8 bits count and values of 0x80 or more
            // turn negative: 0x9C gives -100 and shows as -1.00.
            iPower = (sbyte) sData[iPosition + 5];
            // The cursor moves before formatting, and it moves 6 even for an unknown phase code.
            iPosition += 6;
			
            double r = iPower;
            r /= 100;

            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(178) + " " + sPhasenName;
            // No unit is appended, and this same text is stored in the phase field.
            sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.00}", Math.Round(r,2)));

            switch (phase)
            {
                case PHASE_ENUM.L1:
                    aktuellerFormfaktor_L1 = sParsedData[0][1];
                    break;
                case PHASE_ENUM.L2:
                    aktuellerFormfaktor_L2 = sParsedData[0][1];
                    break;
                case PHASE_ENUM.L3:
                    aktuellerFormfaktor_L3 = sParsedData[0][1];
                    break;
            }
            return sParsedData;
        }

        /// <summary>
        /// Record of 4 chars whose single signed value char sits at offset 3; for example 0x5F
        /// gives 95 and shows as 0.95.
        /// </summary>
        public string[][] AktuellerFormfaktor_Total(string sData)
        {
            string[][] sParsedData = new string[1][];

            // With fewer than 4 chars left the walk ends without a row.
            if (sData.Length < iPosition + 4)
            {
                return new string[0][];
            }
			
            sbyte sbValue = (sbyte) sData[iPosition + 3];

            iPosition += 4;

            double r = sbValue;
            r /= 100;
			
            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(178) + " " + Language.getText(214);
            sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.00}", Math.Round(r,2)));
            aktuellerFormfaktor_Total = sParsedData[0][1];
            return sParsedData;
        }

        /// <summary>
        /// Record of 5 chars with a 16-bit value at offsets 3 and 4, scaled by 1/10: 500 shows as
        /// 50.0 Hz.
        /// </summary>
        public string[][] AktuelleNetzfrequenz(string sData)
        {
            string[][] sParsedData = new string[1][];

			
            if (sData.Length < iPosition + 5)
            {
                return new string[0][];
            }

            String result;
			
            long v = sData[iPosition + 3];
            v += sData[iPosition + 4] << 8;

            double r = v;
            r /= 10;

            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(179);
            sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r,1))) + " Hz";
            result = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r,1)));
            aktuelleNetzfrequenz = result;

            // The cursor moves only after the field is set; the guard above keeps every read
            // inside the string.
            iPosition += 5;
			
            return sParsedData;
        }

        //STATUS//
	
        public string[][] StatusByte(string sData)
        {
		
            string[][] sParsedData = new string[1][];
			
            if (sData.Length < iPosition + 4)
            {
                return new string[0][];
            }
			
            long v = sData[iPosition + 3];
			
            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(167);
            sParsedData[0][1] = (string.Empty) + (v);
            statusByte = sParsedData[0][1];
            iPosition += 4;
			
            return sParsedData;
        }
		
        //Current TARIF//
        public string[][] MomentanAktuellerTarif(string sData)
        {
            string[][] sParsedData = new string[1][];
		    string result = "0";
			
            if (sData.Length < iPosition + 4)
            {
                return new string[0][];
            }
			
            string sTarifNo = "";
            switch (sData[iPosition + 3])
            {
                case ((char) 0x00):
                    sTarifNo = Language.getText(211);
                    result = sTarifNo;
                    break;
                case ((char) 0x01):
                    sTarifNo = Language.getText(212);
                    result = "1";
                    break;
                case ((char) 0x02):
                    sTarifNo = Language.getText(213);
                    result = "2";
                    break;
            }
			
            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(166);
            sParsedData[0][1] = sTarifNo;
            momTarif = result;
            // Advances 4 for every code, including ones the switch does not handle.
            iPosition += 4;
            return sParsedData;
        }

        /// <summary>
        /// Record of 6 chars: the first key, a scale code at offset 1, then a 32-bit value low byte
        /// first at offsets 2 to 5. The wildcard table key lets any third char through because it
        /// is part of the value.
        /// </summary>
        public string[][] WirkEnergieImportTotal(string sData)
        {
            string[][] sParsedData = new string[1][];

            if (sData.Length < iPosition + 6)
            {
                return new string[0][];
            }

            long v = sData[iPosition + 2]; // LSB
            v += sData[iPosition + 3] << 8;
            v += sData[iPosition + 4] << 16;
            v += sData[iPosition + 5] << 24;  // MSB

            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(172);
            double r = v;
            // Example v = 12345: scale 0x03 gives 12.345 kWh, 0x05 gives 1234.5 kWh, 0x06 gives
            // 12345.0 kWh. Any other scale leaves the value text null and the field unchanged, but
            // the cursor still advances.
            switch (sData[iPosition + 1]) //nk
            {
                case (char)0x03://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    r /= 1000;
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r, 3))) + " kWh";
                    wirkEnergieImportTotal = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r, 3)));

                    break;
                case (char)0x05://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    r /= 10;
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1))) + " kWh";
                    wirkEnergieImportTotal = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1)));

                    break;
                case ((char)0x06)://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1))) + " kWh";
                    wirkEnergieImportTotal = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1)));
                    break;
            }
            iPosition += 6;

            return sParsedData;
        }

        /// <summary>
        /// Decodes an 8-char reactive energy total with its scale code at offset 3 and the value at
        /// offsets 4 to 7. No table entry calls it directly; it is reached from
        /// AktuelleBlindLeistungPhase_L1_L2_L3_Total.
        /// </summary>
        public string[][] BlindEnergieImportTotal(string sData)
        {
            string[][] sParsedData = new string[1][];

            if (sData.Length < iPosition + 8)
            {
                return new string[0][];
            }
            // Only scale codes 0x03, 0x05 and 0x06 are accepted. Any other code returns an empty
            // array without advancing, which ends ParseString's loop.
            if (sData[iPosition + 3]!=0x03 && sData[iPosition + 3] != 0x05 && sData[iPosition + 3] != 0x06)
            {
                return new string[0][];

            }

            long v = sData[iPosition + 4]; // LSB
            v += sData[iPosition + 5] << 8;
            v += sData[iPosition + 6] << 16;
            v += sData[iPosition + 7] << 24;  // MSB

            // No sign handling here: a set top byte gives a negative kvarh value.
            double r = v;

            sParsedData[0] = new string[2];
            sParsedData[0][0] = Language.getText(173);
            // Example v = 7000: 0x03 gives 7.000 kvarh, 0x05 gives 700.0 kvarh, 0x06 gives 7000.0
            // kvarh.
            switch (sData[iPosition + 3]) //nk
            {
                case (char)0x03://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    r /= 1000;
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r, 3))) + " kvarh";
                    blindEnergieImportTotal = (string.Empty) + (string.Format("{0:0.000}", Math.Round(r, 3)));

                    break;
                case (char)0x05://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    r /= 10;
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1))) + " kvarh";
                    blindEnergieImportTotal = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1)));

                    break;
                case ((char)0x06)://para_unit = 1Wh, invert_mask = 0, neg_to_zero = 0
                    sParsedData[0][1] = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1))) + " kvarh";
                    blindEnergieImportTotal = (string.Empty) + (string.Format("{0:0.0}", Math.Round(r, 1)));

                    break;
            }
            iPosition += 8;

            return sParsedData;
        }


        /// <summary>
        /// Sets every public result field to "0" so that each telegram starts from the same
        /// baseline. It does not touch Data or the header properties.
        /// </summary>
        private void clearMembers()
        {
            wirkEnergie_L1_T1_Import = "0";

            wirkEnergie_L2_T1_Import = "0";

            wirkEnergie_L3_T1_Import = "0";

            wirkEnergie_L1_T1_Export = "0";

            wirkEnergie_L2_T1_Export = "0";

            wirkEnergie_L3_T1_Export = "0";

            wirkEnergie_Total_T1_Import = "0";

            wirkEnergie_Total_T1_Export = "0";

            wirkEnergie_Total_T2_Import = "0";

            wirkEnergie_Total_T2_Export = "0";

            wirkEnergie_L1_T2_Import = "0";

            wirkEnergie_L2_T2_Import = "0";

            wirkEnergie_L3_T2_Import = "0";

            wirkEnergie_L1_T2_Export = "0";

            wirkEnergie_L2_T2_Export = "0";

            wirkEnergie_L3_T2_Export = "0";


            blindEnergie_L1_T1_Import = "0";
            blindEnergie_L2_T1_Import = "0";
            blindEnergie_L3_T1_Import = "0";
            blindEnergie_Total_T1_Import = "0";
            blindEnergie_L1_T1_Export = "0";
            blindEnergie_L2_T1_Export = "0";
            blindEnergie_L3_T1_Export = "0";
            blindEnergie_Total_T1_Export = "0";
            blindEnergie_L1_T2_Import = "0";
            blindEnergie_L2_T2_Import = "0";
            blindEnergie_L3_T2_Import = "0";
            blindEnergie_Total_T2_Import = "0";
            blindEnergie_L1_T2_Export = "0";
            blindEnergie_L2_T2_Export = "0";
            blindEnergie_L3_T2_Export = "0";
            blindEnergie_Total_T2_Export = "0";

            aktuelleWirk_L1 = "0";

            aktuelleWirk_L2 = "0";

            aktuelleWirk_L3 = "0";

            aktuelleWirk_Total = "0";

            aktuelleBlind_L1 = "0";
            aktuelleBlind_L2 = "0";
            aktuelleBlind_L3 = "0";
            aktuelleBlind_Total = "0";

            aktuelleSchein_L1 = "0";
            aktuelleSchein_L2 = "0";
            aktuelleSchein_L3 = "0";
            aktuelleSchein_Total = "0";

            aktuelleSpannung_L1 = "0";
            aktuelleSpannung_L2 = "0";
            aktuelleSpannung_L3 = "0";
            aktuelleSpannung_L1_L2 = "0";
            aktuelleSpannung_L2_L3 = "0";
            aktuelleSpannung_L3_L1 = "0";
            aktuelleSpannung_Total = "0";

            aktuellerStrom_L1 = "0";
            aktuellerStrom_L2 = "0";
            aktuellerStrom_L3 = "0";
            aktuellerStrom_Total = "0";

            aktuellerFormfaktor_L1 = "0";
            aktuellerFormfaktor_L2 = "0";
            aktuellerFormfaktor_L3 = "0";
            aktuellerFormfaktor_Total = "0";

            aktuelleNetzfrequenz = "0";

            statusByte = "0";

            momTarif = "0";           

            wirkEnergieImportTotal = "0";

            blindEnergieImportTotal = "0";

        }
    }
}
