// MeterStandIn - a stand-in for real M-Bus meters behind a serial M-Bus level converter, for
// running and testing the program here. It opens a pseudo-terminal, links <link-path> to the
// pty's slave side (the program opens that path as its serial port) and answers the program's
// frames like the meters given on the command line. Every frame received and sent is printed
// in hex, one line each. Exits cleanly on SIGTERM or Ctrl-C and removes the link.
//
// Usage: MeterStandIn <link-path> [PRIM:SECONDARY:MAN:VERSION:MEDIUM[:ERRFLAGS] ...]
//   PRIM       primary address 0..250, or - for none
//   SECONDARY  secondary address, 8 BCD digits
//   MAN        manufacturer, 3 capital letters
//   VERSION, MEDIUM decimal; ERRFLAGS hex, default 00
// Without meters it simulates 1:12345678:ABB:1:2 and 200:87654328:ABB:1:2 (the secondary
// addresses end in the same digit, so the secondary search sees a collision).
//
// The program opens the port with even parity and sets DTR/RTS, which a pty refuses: run it
// with LD_PRELOAD=stubs/serialshim.so (see stubs/serialshim.c).
using System.Runtime.InteropServices;

static class Program
{
    static volatile bool stop;

    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: MeterStandIn <link-path> [PRIM:SECONDARY:MAN:VERSION:MEDIUM[:ERRFLAGS] ...]");
            return 2;
        }
        string link = args[0];
        string[] specs = args.Length > 1 ? args[1..] : new[] { "1:12345678:ABB:1:2", "200:87654328:ABB:1:2" };
        List<Meter> meters;
        try
        {
            meters = specs.Select((s, i) => Meter.Parse(s, i + 1)).ToList();
        }
        catch (FormatException e)
        {
            Console.Error.WriteLine(e.Message);
            return 2;
        }

        var (master, slavePath, _) = Pty.Open();
        var existing = new FileInfo(link);
        if (existing.LinkTarget != null)
            existing.Delete();              // stale link from an earlier run
        else if (existing.Exists || Directory.Exists(link))
        {
            Console.Error.WriteLine(link + " exists and is not a symbolic link; not replacing it");
            return 1;
        }
        File.CreateSymbolicLink(link, slavePath);

        using var term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, Stop);
        using var intr = PosixSignalRegistration.Create(PosixSignal.SIGINT, Stop);
        try
        {
            foreach (var m in meters)
                Console.WriteLine("METER " + m);
            var bus = new Bus(meters, (bytes, m) =>
            {
                Pty.Write(master, bytes);
                Log("TX", bytes, new List<Meter> { m });
            });
            Console.WriteLine("READY " + link + " -> " + slavePath);
            var lastByte = DateTime.Now;
            while (!stop)
            {
                byte[] bytes = Pty.Read(master, 100);
                if (bytes.Length > 0)
                {
                    lastByte = DateTime.Now;
                    bus.Receive(bytes);
                }
                else if (DateTime.Now - lastByte > TimeSpan.FromMilliseconds(500))
                    bus.DropIncomplete();
            }
        }
        finally
        {
            if (new FileInfo(link).LinkTarget == slavePath)
                File.Delete(link);
            Console.WriteLine("EXIT");
        }
        return 0;
    }

    static void Stop(PosixSignalContext context)
    {
        context.Cancel = true;
        stop = true;
    }

    /// One line: what, the meters concerned, the bytes in hex.
    public static void Log(string what, byte[] bytes, List<Meter> meters = null)
    {
        string who = meters == null ? ""
            : meters.Count == 0 ? " [no meter]"
            : " [" + string.Join(",", meters.Select(m => m.Name)) + "]";
        Console.WriteLine(what + who + " " + BitConverter.ToString(bytes).Replace('-', ' '));
        Console.Out.Flush();
    }
}
