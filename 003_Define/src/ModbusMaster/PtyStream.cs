/*
 * Wraps a raw libc file descriptor as a Stream. Open returns null instead of throwing. Read waits
 * on poll for up to ReadTimeout and then takes whatever a single read returns, while Write loops
 * until every byte is sent. Reads, writes and polls are restarted when a signal interrupts them
 * with EINTR. Dispose closes the descriptor and marks it -1, after which CanRead and CanWrite turn
 * false.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Define.ModbusMaster
{
    /// <summary>
    /// A serial device that mono's SerialPort can't open: a Linux pseudo-terminal (as socat makes for
    /// a serial link to a program on this machine) fails SerialPort.Open where it sets DTR. The
    /// device is used through its file descriptor instead; reads honour ReadTimeout as SerialPort's
    /// stream does (TimeoutException). The baud rate is the other end's business.
    /// </summary>
    internal class PtyStream : Stream
    {
        /// <summary>
        /// These are Linux values. O_NOCTTY keeps the opened terminal from becoming the process's
        /// controlling terminal.
        /// </summary>
        private const int O_RDWR = 2, O_NOCTTY = 0x100;
        private const short POLLIN = 1;
        private const int EINTR = 4;

        /// <summary>
        /// Mirrors C's struct pollfd field for field: one int, then two shorts.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int close(int fd);
        /// <summary>
        /// ssize_t results come back as IntPtr, and SetLastError lets Marshal.GetLastWin32Error
        /// return errno.
        /// </summary>
        [DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);

        private int fd;

        private PtyStream(int fd)
        {
            this.fd = fd;
        }

        /// <summary>The opened device, or null (not on Unix, or it can't be opened).</summary>
        public static PtyStream Open(string path)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                return null;
            int fd = open(path, O_RDWR | O_NOCTTY);
            return fd < 0 ? null : new PtyStream(fd);
        }

        /// <summary>
        /// Defaults to 0, which makes poll return at once, so Read throws TimeoutException unless
        /// bytes are already waiting. A value of -1 makes the first poll wait without limit.
        /// </summary>
        public override int ReadTimeout { get; set; }
        public override bool CanTimeout { get { return true; } }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (!WaitForInput(ReadTimeout))
                throw new TimeoutException();
            // read fills from the start of its array, so bytes land in a scratch array and are
            // then copied to offset. The result may be fewer than count, and is 0 when read
            // reports end of file.
            byte[] chunk = new byte[count];
            int n;
            while ((n = (int)read(fd, chunk, (IntPtr)count)) < 0)
            {
                if (Marshal.GetLastWin32Error() != EINTR)
                    throw new IOException("read failed, errno " + Marshal.GetLastWin32Error());
            }
            Array.Copy(chunk, 0, buffer, offset, n);
            return n;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                // write also starts at the array's start, so the unsent tail is copied on each
                // pass. For example, with count 8 and a write of 5, offset moves by 5 and the last
                // 3 bytes go out next time.
                byte[] rest = new byte[count];
                Array.Copy(buffer, offset, rest, 0, count);
                int n = (int)write(fd, rest, (IntPtr)count);
                if (n < 0 && Marshal.GetLastWin32Error() == EINTR)
                    continue;
                if (n < 0)
                    throw new IOException("write failed, errno " + Marshal.GetLastWin32Error());
                offset += n;
                count -= n;
            }
        }

        /// <summary>Drops whatever input has arrived.</summary>
        public void DiscardInput()
        {
            byte[] junk = new byte[256];
            // Stops as soon as nothing is ready, or a read returns 0 or fails.
            while (WaitForInput(0) && (int)read(fd, junk, (IntPtr)junk.Length) > 0) { }
        }

        // poll, restarted when a signal (the runtime uses some) interrupts it
        private bool WaitForInput(int timeoutMs)
        {
            // A restarted poll gets only the time left: with 1000 ms and an interruption after 300
            // ms, it waits about 700 ms.
            DateTime deadline = DateTime.Now.AddMilliseconds(timeoutMs);
            var fds = new[] { new PollFd { fd = fd, events = POLLIN } };
            int ready;
            while ((ready = poll(fds, 1, timeoutMs)) < 0 && Marshal.GetLastWin32Error() == EINTR)
                timeoutMs = Math.Max(0, (int)(deadline - DateTime.Now).TotalMilliseconds);
            // poll also counts the descriptor on hang-up or error, so the following read reports
            // those.
            return ready > 0;
        }

        protected override void Dispose(bool disposing)
        {
            // Setting fd to -1 makes a second Dispose skip close.
            if (fd >= 0)
                close(fd);
            fd = -1;
            base.Dispose(disposing);
        }

        public override bool CanRead { get { return fd >= 0; } }
        public override bool CanWrite { get { return fd >= 0; } }
        public override bool CanSeek { get { return false; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }
}
