// Meter.cs - part of the meter stand-in (a stand-in for real M-Bus meters, for running and
// testing the program here): the state of one simulated three-phase electricity meter and its
// answers to the frames the program sends.
using System.Globalization;

class Meter
{
    public static readonly byte[] E5 = { 0xE5 };
    static readonly byte[] DefaultSelection = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

    public int? Primary;            // primary address, null once deleted
    public uint Id;                 // secondary address, 8 BCD digits (0x12345678 = "12345678")
    public int Man;                 // manufacturer, three letters in 15 bits
    public byte Version, Medium, ErrorFlags;
    public bool Selected;
    public int Baud = 2400;
    public int Hits;                // frames addressed to this meter

    byte access;                    // access counter, sent and counted up with every RSP_UD
    byte[] selection = (byte[])DefaultSelection.Clone();   // readout selection S0..S5
    TimeSpan clockOffset;           // meter clock = host clock + offset
    readonly Dictionary<int, byte[]> registers = new();

    // Energies in Wh (varh), per tariff T1/T2 and phase L1..L3; they grow with every RSP_UD.
    readonly long[,] active = new long[2, 3];
    readonly long[,] reactive = new long[2, 3];
    // Fixed instantaneous values per phase: voltage in 0.1 V, current in mA.
    readonly int[] volts = { 2301, 2298, 2310 };
    readonly int[] milliamps = new int[3];
    const double PowerFactor = 0.95;

    public string Name => Id.ToString("X8");

    Meter(int number)
    {
        for (int ph = 0; ph < 3; ph++)
        {
            active[0, ph] = 1000000L * number + 12345 * (ph + 1);
            active[1, ph] = 250000L * number + 1111 * (ph + 1);
            reactive[0, ph] = 200000L * number + 2222 * (ph + 1);
            reactive[1, ph] = 50000L * number + 333 * (ph + 1);
            milliamps[ph] = (5000 + 250 * ph) * number;
        }
    }

    /// Parses PRIM:SECONDARY:MAN:VERSION:MEDIUM[:ERRFLAGS], e.g. "1:12345678:ABB:1:2".
    /// PRIM '-' means no primary address; ERRFLAGS is hex. number (1, 2, ...) varies the values.
    public static Meter Parse(string spec, int number)
    {
        var p = spec.Split(':');
        if (p.Length < 5 || p.Length > 6 || p[1].Length != 8 || !p[1].All(char.IsAsciiDigit)
            || p[2].Length != 3 || !p[2].All(char.IsAsciiLetterUpper))
            throw new FormatException("bad meter spec '" + spec + "', want PRIM:SECONDARY:MAN:VERSION:MEDIUM[:ERRFLAGS]"
                + " like 1:12345678:ABB:1:2");
        return new Meter(number)
        {
            Primary = p[0] == "-" ? null : byte.Parse(p[0]),
            Id = uint.Parse(p[1], NumberStyles.HexNumber),
            Man = (p[2][0] - 64) * 1024 + (p[2][1] - 64) * 32 + (p[2][2] - 64),
            Version = byte.Parse(p[3]),
            Medium = byte.Parse(p[4]),
            ErrorFlags = p.Length > 5 ? byte.Parse(p[5], NumberStyles.HexNumber) : (byte)0,
        };
    }

    public override string ToString() =>
        $"{Name} primary {(Primary?.ToString() ?? "none")} man {ManText} version {Version} medium {Medium} errflags {ErrorFlags:X2}";

    string ManText => $"{(char)(Man / 1024 + 64)}{(char)(Man / 32 % 32 + 64)}{(char)(Man % 32 + 64)}";

    /// True if the 8 address bytes at a[i] (ID LSB first, MAN, VER, MED) select this meter.
    /// An ID nibble F and a MAN/VER/MED byte FF are wildcards.
    public bool Matches(byte[] a, int i)
    {
        for (int k = 0; k < 4; k++)
        {
            int want = a[i + k], mine = (int)(Id >> (8 * k)) & 0xFF;
            if ((want & 0xF0) != 0xF0 && (want & 0xF0) != (mine & 0xF0)) return false;
            if ((want & 0x0F) != 0x0F && (want & 0x0F) != (mine & 0x0F)) return false;
        }
        return Wild(a[i + 4], Man & 0xFF) && Wild(a[i + 5], Man >> 8)
            && Wild(a[i + 6], Version) && Wild(a[i + 7], Medium);
    }

    static bool Wild(byte want, int mine) => want == 0xFF || want == mine;

    /// Answer to a short frame 10 C A CS 16.
    public byte[] OnShort(byte c)
    {
        switch (c)
        {
            case 0x40:                      // SND_NKE: reset communication
                Selected = false;
                return E5;
            case 0x5B:
            case 0x7B:                      // REQ_UD2: read out
                return RspUd();
            case 0x7A:                      // read error flags
                if (ErrorFlags == 0)
                    return E5;
                return LongFrame(new List<byte> { 0x08, (byte)(Primary ?? 0), 0x78, ErrorFlags });
            default:
                return E5;
        }
    }

    /// Answer to a long frame 68 L L 68 C A CI data CS 16; data is what follows CI (and the
    /// secondary address, when A is FD). bus is every meter, for the bus-wide registers.
    public byte[] OnLong(byte ci, byte[] data, List<Meter> bus)
    {
        if (ci >= 0xB8 && ci <= 0xBD)
        {
            Baud = 300 << (ci - 0xB8);
            Note("baud rate " + Baud);
            return E5;
        }
        if (ci == 0x50)
        {
            Hits = 0;
            Note("hit counter reset");
            return E5;
        }
        if (ci != 0x51)
            return E5;                      // 0x54 synchronise, and anything else
        if (data.Length == 1 && data[0] == 0x7F)
        {
            selection = (byte[])DefaultSelection.Clone();
            Note("default readout");
            return E5;
        }
        if (data.Length < 2)
            return E5;
        byte dif = data[0], vif = data[1];
        byte[] v = data[2..];
        if (dif == 0x01 && vif == 0x7A && v.Length == 1)
        {
            Primary = v[0];
            Note("new primary address " + v[0]);
        }
        else if (dif == 0x0C && vif == 0x79 && v.Length == 4)
        {
            Id = (uint)LittleEndian(v);
            Note("new secondary address " + Name);
        }
        else if (dif == 0x07 && vif == 0x79 && v.Length == 8)
        {
            Id = (uint)LittleEndian(v[..4]);
            Man = v[4] | v[5] << 8;
            Note("new secondary address " + Name + " and manufacturer " + ManText);
        }
        else if (vif == 0x7F && (dif == 0x01 || dif == 0x10 || dif == 0x11) && v.Length == 1 && v[0] == 0)
        {
            for (int t = 0; t < 2; t++)
                for (int ph = 0; ph < 3; ph++)
                {
                    if ((dif & 0x01) != 0) active[t, ph] = 0;
                    if ((dif & 0x10) != 0) reactive[t, ph] = 0;
                }
            Note($"energy reset, mask {dif:X2}");
        }
        else if (dif == 0x06 && vif == 0xFD && v.Length == 7 && v[0] == 0x0B)
        {
            selection = v[1..];
            Note("specific readout " + Convert.ToHexString(selection));
        }
        else if (dif == 0x0D && vif == 0x7F && v.Length >= 5 && v[1] == 'p')
        {
            return Register(v[2..], bus);   // v[0] is the VIFE
        }
        return E5;
    }

    /// Register command: r = REG_LO REG_HI 'R'|'W' [value].
    byte[] Register(byte[] r, List<Meter> bus)
    {
        int reg = r[0] | r[1] << 8;
        byte[] value = r[3..];
        if (r[2] == 'W')
        {
            switch (reg)
            {
                case 0x000A:
                    SetClock(value);
                    break;
                case 0x03EA:
                    Primary = null;
                    Note("primary address deleted");
                    break;
                case 0x03EB:
                    foreach (var m in bus)
                        m.Primary = null;
                    Note("primary addresses of all meters deleted");
                    break;
                default:                    // e.g. 0x03EF timeouts
                    registers[reg] = value;
                    Note($"register {reg:X4} = {Convert.ToHexString(value)}");
                    break;
            }
            return E5;
        }
        if (r[2] == 'R')
        {
            byte[] answer = reg switch
            {
                0x000A => Clock(),
                0x03E9 => PrimaryBitmap(bus),
                _ => registers.GetValueOrDefault(reg, Array.Empty<byte>()),
            };
            var d = new List<byte> { 0x08, (byte)(Primary ?? 0), 0x78, (byte)'p', r[0], r[1] };
            d.AddRange(answer);
            return LongFrame(d);
        }
        return E5;
    }

    /// The meter's clock: year LSB, year MSB, month, day, hour, minute, second.
    byte[] Clock()
    {
        var t = DateTime.Now + clockOffset;
        return new[] { (byte)t.Year, (byte)(t.Year >> 8), (byte)t.Month, (byte)t.Day,
                       (byte)t.Hour, (byte)t.Minute, (byte)t.Second };
    }

    void SetClock(byte[] v)
    {
        try
        {
            var t = new DateTime(v[0] | v[1] << 8, v[2], v[3], v[4], v[5], v[6]);
            clockOffset = t - DateTime.Now;
            Note("clock set to " + t.ToString("yyyy-MM-dd HH:mm:ss"));
        }
        catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException)
        {
            Note("invalid date/time " + Convert.ToHexString(v) + " ignored");
        }
    }

    /// 32 bytes, bit i%8 of byte i/8 set for every primary address i in use on the bus.
    static byte[] PrimaryBitmap(List<Meter> bus)
    {
        var bits = new byte[32];
        foreach (var m in bus)
            if (m.Primary is int p)
                bits[p / 8] |= (byte)(1 << (p % 8));
        return bits;
    }

    /// RSP_UD: the 19-byte header, then records in the layouts MBusStringParser decodes.
    byte[] RspUd()
    {
        var d = new List<byte> { 0x08, (byte)(Primary ?? 0), 0x72 };
        d.AddRange(Bytes(Id, 4));
        d.AddRange(Bytes(Man, 2));
        d.AddRange(new byte[] { Version, Medium, access++, ErrorFlags, 0x00, 0x00 });

        // Instantaneous values.
        var watts = new long[3];
        long va = 0;
        for (int ph = 0; ph < 3; ph++)
        {
            double s = volts[ph] / 10.0 * milliamps[ph] / 1000.0;
            va += (long)Math.Round(s);
            watts[ph] = (long)Math.Round(s * PowerFactor);
        }
        long vars = (long)Math.Round(Math.Sqrt((double)va * va - (double)watts.Sum() * watts.Sum()));

        Record(d, new byte[] { 0x06, 0xFD, 0x0B }, 0, 0);       // parameter set identification S0..S5
        d.AddRange(selection);
        for (int ph = 0; ph < 3; ph++)                          // active energy L1..L3 tariff 1, Wh
            Record(d, new byte[] { 0x84, 0x10, 0x83, 0xFF, (byte)(ph + 1) }, active[0, ph], 4);
        Record(d, new byte[] { 0x84, 0x10, 0x03 }, Sum(active, 0), 4);        // total tariff 1
        Record(d, new byte[] { 0x84, 0x20, 0x03 }, Sum(active, 1), 4);        // total tariff 2
        Record(d, new byte[] { 0x84, 0x90, 0x40, 0x03 }, Sum(reactive, 0), 4); // reactive total T1
        for (int ph = 0; ph < 3; ph++)                          // active power L1..L3, W
            Record(d, new byte[] { 0x04, 0xAB, 0xFF, (byte)(ph + 1) }, watts[ph], 4);
        Record(d, new byte[] { 0x04, 0x2B }, watts.Sum(), 4);   // active power total
        Record(d, new byte[] { 0x84, 0x80, 0x40, (byte)'+' }, vars, 4);   // reactive power total, var
        Record(d, new byte[] { 0x84, 0xC0, 0x40, (byte)'+' }, va, 4);    // apparent power total, VA
        for (int ph = 0; ph < 3; ph++)                          // voltage L1..L3, 0.1 V
            Record(d, new byte[] { 0x02, 0xFD, 0xC8, 0xFF, (byte)(ph + 1) }, volts[ph], 2);
        for (int ph = 0; ph < 3; ph++)                          // voltage L1-L2, L2-L3, L3-L1
            Record(d, new byte[] { 0x02, 0xFD, 0xC8, 0xFF, (byte)(ph + 5) },
                   (long)Math.Round((volts[ph] + volts[(ph + 1) % 3]) / 2.0 * Math.Sqrt(3)), 2);
        Record(d, new byte[] { 0x02, 0xFD, 0x48 }, volts[0], 2);          // voltage total (= L1)
        for (int ph = 0; ph < 3; ph++)                          // current L1..L3, mA
            Record(d, new byte[] { 0x03, 0xFD, 0xD9, 0xFF, (byte)(ph + 1) }, milliamps[ph], 3);
        Record(d, new byte[] { 0x03, 0xFD, 0x59 }, milliamps.Sum(), 3);   // current total
        for (int ph = 0; ph < 3; ph++)                          // power factor L1..L3, 0.01
            Record(d, new byte[] { 0x01, 0xFF, 0xE1, 0xFF, (byte)(ph + 1) }, (long)(PowerFactor * 100), 1);
        Record(d, new byte[] { 0x01, 0xFF, 0x61 }, (long)(PowerFactor * 100), 1);  // power factor total
        Record(d, new byte[] { 0x02, 0xFF, 0x52 }, 500, 2);     // frequency, 0.1 Hz
        Record(d, new byte[] { 0x01, 0xFD, 0x17 }, ErrorFlags, 1);        // status byte
        Record(d, new byte[] { 0x01, 0xFD, 0x13 }, 1, 1);       // current tariff
        Record(d, new byte[] { 0x04, 0x03 }, Sum(active, 0) + Sum(active, 1), 4);          // active import total
        Record(d, new byte[] { 0x84, 0x80, 0x40, 0x03 }, Sum(reactive, 0) + Sum(reactive, 1), 4); // reactive import total

        for (int ph = 0; ph < 3; ph++)                          // the meter keeps counting
        {
            active[0, ph] += 10;
            reactive[0, ph] += 4;
        }
        return LongFrame(d);
    }

    static long Sum(long[,] energy, int tariff) => energy[tariff, 0] + energy[tariff, 1] + energy[tariff, 2];

    static void Record(List<byte> d, byte[] head, long value, int size)
    {
        d.AddRange(head);
        d.AddRange(Bytes(value, size));
    }

    static byte[] Bytes(long value, int size)
    {
        var b = new byte[size];
        for (int i = 0; i < size; i++)
            b[i] = (byte)(value >> (8 * i));
        return b;
    }

    static long LittleEndian(byte[] b)
    {
        long v = 0;
        for (int i = b.Length - 1; i >= 0; i--)
            v = v << 8 | b[i];
        return v;
    }

    /// 68 L L 68 data CS 16, data starting with the C field.
    static byte[] LongFrame(List<byte> d)
    {
        if (d.Count > 255)
            throw new InvalidOperationException("frame too long: L = " + d.Count);
        var f = new List<byte> { 0x68, (byte)d.Count, (byte)d.Count, 0x68 };
        f.AddRange(d);
        f.Add((byte)d.Sum(b => (int)b));
        f.Add(0x16);
        return f.ToArray();
    }

    void Note(string what)
    {
        Console.WriteLine($"   {Name}: {what}");
    }
}
