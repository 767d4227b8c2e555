// System.IO.Ports.SerialPort の代替です（Windows 以外のビルドだけに組み込みます）。
// Mono の SerialPort は ReceivedBytesThreshold で NotImplementedException を投げ、
// DataReceived も発生しないため、Form1 が呼ぶメンバーだけをここで実装します。
// PortName のデバイスファイル（/dev/ttyUSB0 など）を libc で開いて読み書きし、
// 受信は読み取りスレッドがバッファにためて DataReceived を発生させます。
// Windows のビルドではフレームワークの SerialPort をそのまま使います。
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    /// <summary>
    /// This class is empty in this stub. The framework class has an EventType that tells received
    /// characters from end of file.
    /// </summary>
    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    public class SerialPort : Component
    {
        private const int O_RDWR = 2;
        private const int O_NOCTTY = 0x100;
        private const int O_NONBLOCK = 0x800;
        private const int F_SETFL = 4;
        private const short POLLIN = 1;
        private const int EPERM = 1;
        private const int EACCES = 13;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);

        [DllImport("libc", SetLastError = true)]
        private static extern int fcntl(int fd, int cmd, int arg);

        [DllImport("libc", SetLastError = true)]
        private static extern int poll(ref PollFd fds, uint nfds, int timeout);

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr read(int fd, byte[] buf, IntPtr count);

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr write(int fd, byte[] buf, IntPtr count);

        [DllImport("libc", SetLastError = true)]
        private static extern int close(int fd);

        // 開いている間だけの状態（閉じたあとの読み取りスレッドは次に開いたポートのデータを取らない）
        private sealed class Session
        {
            public int Fd;
            public volatile bool Closed;
            public readonly StringBuilder Buffer = new StringBuilder();
            public readonly object Events = new object();
        }

        private Session session;

        public event SerialDataReceivedEventHandler DataReceived;

        /// <summary>
        /// This is the only constructor in the stub. The framework SerialPort also has a
        /// parameterless one and ones that take the port name and line settings.
        /// </summary>
        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public string PortName { get; set; } = "COM1";
        /// <summary>
        /// BaudRate, StopBits, Parity, RtsEnable and Handshake are only stored here, and Open never
        /// applies them to the device. The framework SerialPort sets the line speed, framing,
        /// handshaking and the RTS line on the port when it opens it.
        /// </summary>
        public int BaudRate { get; set; } = 9600;
        public StopBits StopBits { get; set; } = StopBits.One;
        public Parity Parity { get; set; } = Parity.None;
        public bool RtsEnable { get; set; }
        public Handshake Handshake { get; set; } = Handshake.None;
        public string NewLine { get; set; } = "\n";
        public int ReadTimeout { get; set; } = -1;
        public int ReceivedBytesThreshold { get; set; } = 1;

        public bool IsOpen
        {
            get { return session != null; }
        }

        public static string[] GetPortNames()
        {
            var names = new List<string>();
            foreach (var pattern in new[] { "ttyS*", "ttyUSB*", "ttyACM*" })
            {
                names.AddRange(Directory.GetFiles("/dev", pattern));
            }
            return names.ToArray();
        }

        public void Open()
        {
            if (IsOpen)
            {
                throw new InvalidOperationException("ポートはすでに開いています。");
            }
            // キャリア待ちで止まらないよう O_NONBLOCK で開き、開いたあとで戻す
            int fd = open(PortName, O_RDWR | O_NOCTTY | O_NONBLOCK);
            if (fd < 0)
            {
                int errno = Marshal.GetLastWin32Error();
                if (errno == EACCES || errno == EPERM)
                {
                    throw new UnauthorizedAccessException("ポート " + PortName + " へのアクセスが拒否されました。");
                }
                throw new IOException("ポート " + PortName + " を開けません。(errno " + errno + ")");
            }
            fcntl(fd, F_SETFL, 0);
            var opened = new Session { Fd = fd };
            session = opened;
            new Thread(() => ReadLoop(opened)) { IsBackground = true }.Start();
        }

        public void Close()
        {
            // フレームワークと同じく、処理中の DataReceived が終わるまで待つ
            // ファイルは読み取りスレッドが閉じる
            var closing = session;
            session = null;
            if (closing != null)
            {
                lock (closing.Events)
                {
                    closing.Closed = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        private void ReadLoop(Session opened)
        {
            var data = new byte[1024];
            var pollFd = new PollFd { fd = opened.Fd, events = POLLIN };
            try
            {
                while (!opened.Closed)
                {
                    // 閉じたことに気づけるよう短い時間で区切って待つ
                    if (poll(ref pollFd, 1, 50) <= 0 || opened.Closed)
                    {
                        continue;
                    }
                    int count = (int)read(opened.Fd, data, (IntPtr)data.Length);
                    if (count <= 0)
                    {
                        Thread.Sleep(50);
                        continue;
                    }
                    bool reached;
                    lock (opened)
                    {
                        opened.Buffer.Append(Encoding.ASCII.GetString(data, 0, count));
                        Monitor.PulseAll(opened);
                        reached = opened.Buffer.Length >= ReceivedBytesThreshold;
                    }
                    lock (opened.Events)
                    {
                        if (reached && !opened.Closed)
                        {
                            DataReceived?.Invoke(this, new SerialDataReceivedEventArgs());
                        }
                    }
                }
            }
            finally
            {
                close(opened.Fd);
            }
        }

        private Session Current()
        {
            var opened = session;
            if (opened == null)
            {
                throw new InvalidOperationException("ポートが閉じています。");
            }
            return opened;
        }

        public string ReadExisting()
        {
            var opened = Current();
            lock (opened)
            {
                string text = opened.Buffer.ToString();
                opened.Buffer.Clear();
                return text;
            }
        }

        public string ReadLine()
        {
            var opened = Current();
            var limit = DateTime.UtcNow.AddMilliseconds(ReadTimeout);
            lock (opened)
            {
                int index;
                while ((index = opened.Buffer.ToString().IndexOf(NewLine, StringComparison.Ordinal)) < 0)
                {
                    int wait = ReadTimeout < 0 ? Timeout.Infinite : (int)(limit - DateTime.UtcNow).TotalMilliseconds;
                    if (ReadTimeout >= 0 && wait <= 0)
                    {
                        throw new TimeoutException("操作がタイムアウトしました。");
                    }
                    Monitor.Wait(opened, wait);
                }
                string line = opened.Buffer.ToString(0, index);
                opened.Buffer.Remove(0, index + NewLine.Length);
                return line;
            }
        }

        public void DiscardInBuffer()
        {
            var opened = Current();
            lock (opened)
            {
                opened.Buffer.Clear();
            }
        }

        /// <summary>
        /// Text is always encoded as ASCII here. The framework class uses its Encoding property,
        /// whose default is ASCII, so the two differ only when another encoding is chosen.
        /// </summary>
        public void Write(string text)
        {
            var data = Encoding.ASCII.GetBytes(text);
            Write(data, 0, data.Length);
        }

        public void WriteLine(string text)
        {
            Write(text + NewLine);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            var opened = Current();
            var data = new byte[count];
            Array.Copy(buffer, offset, data, 0, count);
            if ((int)write(opened.Fd, data, (IntPtr)count) != count)
            {
                throw new IOException("ポート " + PortName + " に書き込めません。(errno " + Marshal.GetLastWin32Error() + ")");
            }
        }
    }
}
