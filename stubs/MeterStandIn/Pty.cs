// Pty.cs - part of the meter stand-in (a stand-in for real M-Bus meters, for running and
// testing the program here): the few libc calls that open a pseudo-terminal and move bytes
// through its master side.
using System.Runtime.InteropServices;

static class Pty
{
    const int O_RDWR = 2, O_NOCTTY = 0x100, TCSANOW = 0, POLLIN = 1;

    [StructLayout(LayoutKind.Sequential)]
    struct PollFd { public int fd; public short events; public short revents; }

    [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
    [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
    [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
    [DllImport("libc", SetLastError = true)] static extern IntPtr ptsname(int fd);
    [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
    [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
    [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int when, byte[] termios);
    [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
    [DllImport("libc", SetLastError = true)] static extern int poll(ref PollFd fds, ulong nfds, int timeout);
    [DllImport("libc", SetLastError = true)] static extern nint read(int fd, byte[] buf, nint count);
    [DllImport("libc", SetLastError = true)] static extern nint write(int fd, byte[] buf, nint count);

    /// Opens a pty in raw mode. Returns the master fd, the slave's path and an open slave fd
    /// (kept open so that the master never reads EIO while the program has the port closed).
    public static (int master, string slavePath, int slave) Open()
    {
        int master = posix_openpt(O_RDWR | O_NOCTTY);
        if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            throw new IOException("posix_openpt/grantpt/unlockpt failed, errno " + Marshal.GetLastPInvokeError());
        string slavePath = Marshal.PtrToStringAnsi(ptsname(master));
        int slave = open(slavePath, O_RDWR | O_NOCTTY);
        if (slave < 0)
            throw new IOException("cannot open " + slavePath + ", errno " + Marshal.GetLastPInvokeError());
        var termios = new byte[256];   // larger than struct termios on any Linux
        if (tcgetattr(slave, termios) != 0)
            throw new IOException("tcgetattr failed, errno " + Marshal.GetLastPInvokeError());
        cfmakeraw(termios);
        if (tcsetattr(slave, TCSANOW, termios) != 0)
            throw new IOException("tcsetattr failed, errno " + Marshal.GetLastPInvokeError());
        return (master, slavePath, slave);
    }

    /// Waits up to timeoutMs for input, then reads what is there. Returns an empty array when
    /// nothing came (or the read failed, which a pty master does while no slave is open).
    public static byte[] Read(int fd, int timeoutMs)
    {
        var p = new PollFd { fd = fd, events = POLLIN };
        if (poll(ref p, 1, timeoutMs) <= 0)
            return Array.Empty<byte>();
        var buf = new byte[512];
        nint n = read(fd, buf, buf.Length);
        if (n <= 0)
        {
            Thread.Sleep(50);
            return Array.Empty<byte>();
        }
        return buf[..(int)n];
    }

    public static void Write(int fd, byte[] data)
    {
        int done = 0;
        while (done < data.Length)
        {
            var rest = data[done..];
            nint n = write(fd, rest, rest.Length);
            if (n <= 0)
                throw new IOException("write to pty failed, errno " + Marshal.GetLastPInvokeError());
            done += (int)n;
        }
    }
}
