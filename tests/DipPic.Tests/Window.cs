using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DipPic.Tests
{
    /// <summary>
    /// Form1 を表示して、閉じるときはポートとタイマーを止めてから破棄する
    /// </summary>
    internal sealed class Window : IDisposable
    {
        public readonly Form1 Form = new Form1();

        public Window()
        {
            Form.Show();
        }

        public void Dispose()
        {
            // The timer stops and messages are pumped for 300 ms before the port closes, so work
            // already queued for the form can finish first.
            Form.Timer1.Stop();
            Pump(300);
            Form.SerialPort1.Close();
            Form.Close();
            Form.Dispose();
        }

        // TextBox1 に入力して Enter を押し、応答を待つ
        public void Enter(string text)
        {
            Form.TextBox1.Text = text;
            // OnKeyPress is protected, so it is called through reflection with the carriage return
            // that the Enter key sends.
            Press(() => typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Form.TextBox1, new object[] { new KeyPressEventArgs('\r') }));
        }

        // 操作をして、次のプロンプトが受信データに出るまで待つ
        public void Press(Action action)
        {
            // Every > in the text is counted, so an R> prompt, or a > inside a reply, also counts
            // as a new prompt.
            int prompts = Prompts();
            action();
            WaitFor(() => Prompts() > prompts);
        }

        private int Prompts()
        {
            return Form.RichTextBox1.Text.Count(c => c == '>');
        }

        // Form1 の非公開フィールド（X_array など）
        public T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        // 受信した文字列を AnalyzeText に渡す
        public void Receive(string text)
        {
            try
            {
                // Unwrapping TargetInvocationException lets tests assert on the exception that
                // AnalyzeText itself throws.
                typeof(Form1).GetMethod("AnalyzeText", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { text });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        public static void Pump(int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            WaitFor(() => watch.ElapsedMilliseconds >= milliseconds);
        }
    }

    /// <summary>
    /// PLC のスタンドイン（stubs/plc.sh）を /dev の下のリンクに起動し、Dispose で止める
    /// </summary>
    internal sealed class PlcStandIn : IDisposable
    {
        public const string Link = "/dev/ttyUSB9";

        private readonly Process socat;

        public PlcStandIn()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs up from the test binaries' folder until it reaches one that holds stubs.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            socat = Process.Start(new ProcessStartInfo("bash", Path.Combine(root, "stubs", "plc.sh") + " " + Link) { UseShellExecute = false });
            Window.WaitFor(() => File.Exists(Link));
        }

        public void Dispose()
        {
            // SIGTERM で止めると socat がリンクを消す
            Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit();
            Window.WaitFor(() => !File.Exists(Link));
        }
    }
}
