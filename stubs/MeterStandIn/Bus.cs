// Bus.cs - part of the meter stand-in (a stand-in for real M-Bus meters, for running and
// testing the program here): splits the bytes from the program into M-Bus frames and hands
// each frame to the meters it is addressed to. Frames with a wrong checksum, or for an address
// no meter has, get no answer.
class Bus
{
    readonly List<Meter> meters;
    readonly Action<byte[], Meter> send;
    readonly List<byte> buf = new();

    public Bus(List<Meter> meters, Action<byte[], Meter> send)
    {
        this.meters = meters;
        this.send = send;
    }

    public void Receive(byte[] bytes)
    {
        buf.AddRange(bytes);
        var garbage = new List<byte>();
        while (buf.Count > 0)
        {
            int n = FrameLength();
            if (n == 0)
                break;                      // wait for the rest of the frame
            if (n < 0)
            {
                garbage.Add(buf[0]);        // not a frame start: skip a byte to resync
                buf.RemoveAt(0);
                continue;
            }
            if (garbage.Count > 0)
            {
                Program.Log("RX garbage skipped", garbage.ToArray());
                garbage.Clear();
            }
            var f = buf.GetRange(0, n).ToArray();
            buf.RemoveRange(0, n);
            if (ChecksumOk(f))
                Handle(f);
            else
                Program.Log("RX bad checksum, no answer", f);
        }
        if (garbage.Count > 0)
            Program.Log("RX garbage skipped", garbage.ToArray());
    }

    /// Drops an incomplete frame once the line has gone quiet.
    public void DropIncomplete()
    {
        if (buf.Count == 0)
            return;
        Program.Log("RX incomplete frame dropped", buf.ToArray());
        buf.Clear();
    }

    /// Length of the frame at the start of buf, 0 if more bytes are needed, -1 if there is no
    /// frame start there. Short frame: 10 C A CS 16. Long frame: 68 L L 68 C A CI ... CS 16.
    int FrameLength()
    {
        if (buf[0] == 0x10)
        {
            if (buf.Count < 5)
                return 0;
            return buf[4] == 0x16 ? 5 : -1;
        }
        if (buf[0] == 0x68)
        {
            if (buf.Count < 4)
                return 0;
            if (buf[1] != buf[2] || buf[3] != 0x68 || buf[1] < 3)
                return -1;
            int n = buf[1] + 6;
            if (buf.Count < n)
                return 0;
            return buf[n - 1] == 0x16 ? n : -1;
        }
        return -1;
    }

    static bool ChecksumOk(byte[] f)
    {
        if (f[0] == 0x10)
            return (byte)(f[1] + f[2]) == f[3];
        int sum = 0;
        for (int i = 4; i < f.Length - 2; i++)
            sum += f[i];
        return (byte)sum == f[^2];
    }

    void Handle(byte[] f)
    {
        bool isShort = f[0] == 0x10;
        byte c = isShort ? f[1] : f[4];
        byte a = isShort ? f[2] : f[5];
        byte ci = isShort ? (byte)0 : f[6];
        byte[] data = isShort ? null : f[7..^2];

        // Selection 68 0B 0B 68 73 FD 52 ID MAN VER MED CS 16: every matching meter answers E5
        // and is selected; every other meter is deselected.
        if (!isShort && a == 0xFD && ci == 0x52 && data.Length >= 8)
        {
            var chosen = meters.Where(m => m.Matches(data, 0)).ToList();
            Program.Log("RX", f, chosen);
            foreach (var m in meters)
                m.Selected = chosen.Contains(m);
            foreach (var m in chosen)
            {
                m.Hits++;
                send(Meter.E5, m);
            }
            return;
        }

        List<Meter> to;
        if (!isShort && a == 0xFD && data.Length >= 8)
        {
            // The program puts the secondary address right after CI.
            to = meters.Where(m => m.Matches(data, 0)).ToList();
            data = data[8..];
        }
        else if (a == 0xFE || a == 0xFF)
            to = meters.ToList();           // broadcast (FF: without answer)
        else if (a == 0xFD)
            to = meters.Where(m => m.Selected).ToList();
        else
            to = meters.Where(m => m.Primary == a).ToList();

        Program.Log("RX", f, to);
        foreach (var m in to)
        {
            m.Hits++;
            byte[] answer = isShort ? m.OnShort(c) : m.OnLong(ci, data, meters);
            if (answer != null && a != 0xFF)
                send(answer, m);
        }
    }
}
