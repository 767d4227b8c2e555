using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using Xunit;

namespace DipPic.Tests
{
    /// <summary>
    /// 画面の仕事ごとのテスト（PLC のスタンドインと通信する）
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void StartWithoutPlcListsNoPortInCloseState()
        {
            using (var window = new Window())
            {
                var form = window.Form;
                // The list must be empty, so this passes only on a machine where no other device
                // is picked up at start.
                Assert.Empty(form.ComboBox1.Items);
                Assert.True(form.Button1.Enabled);
                Assert.False(form.Button2.Enabled);
                Assert.False(form.GroupBox1.Enabled);
            }
        }

        [Fact]
        public void StartFindsPlcAndSelectsIt()
        {
            using (new PlcStandIn())
            using (var window = new Window())
            {
                // Assert.Single checks that exactly one port is listed and returns it. The link
                // must therefore be the only entry and also the selected text.
                Assert.Equal(PlcStandIn.Link, Assert.Single(window.Form.ComboBox1.Items));
                Assert.Equal(PlcStandIn.Link, window.Form.ComboBox1.Text);
            }
        }

        [Fact]
        public void PortSearchFindsPlcStartedLater()
        {
            using (var window = new Window())
            using (new PlcStandIn())
            {
                window.Form.Button3.PerformClick();
                Assert.Equal(PlcStandIn.Link, Assert.Single(window.Form.ComboBox1.Items));
            }
        }

        [Fact]
        public void OpenAndCloseSwitchState()
        {
            using (new PlcStandIn())
            using (var window = new Window())
            {
                var form = window.Form;
                form.Button1.PerformClick();
                Assert.True(form.SerialPort1.IsOpen);
                Assert.False(form.Button1.Enabled);
                Assert.True(form.Button2.Enabled);
                Assert.True(form.GroupBox1.Enabled);

                // After closing, the receive handler is called directly with a null event
                // argument, as a late DataReceived would arrive. MethodInfo.Invoke wraps anything
                // the handler throws in TargetInvocationException, which fails the test.
                form.Button2.PerformClick();
                Assert.False(form.SerialPort1.IsOpen);
                Assert.True(form.Button1.Enabled);
                Assert.False(form.GroupBox1.Enabled);

                // 閉じたあとに届いた受信イベントは何もしない
                typeof(Form1).GetMethod("SerialPort1_DataReceived", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form.SerialPort1, null });
            }
        }

        [Fact]
        public void CloseWhileReplyIsHandledDoesNotHang()
        {
            using (new PlcStandIn())
            {
                // Exceptions thrown on the worker thread would not fail the test on their own.
                // They are captured here and asserted after Join.
                Exception error = null;
                // 固まってもテストが止まらないよう、画面は別のスレッドで動かす
                var thread = new Thread(() =>
                {
                    try
                    {
                        using (var window = new Window())
                        {
                            var form = window.Form;
                            form.Button1.PerformClick();
                            form.Button41.PerformClick();
                            // 画面のスレッドが止まっている間に応答が届き、受信イベントが処理される
                            Thread.Sleep(500);
                            // Button2 is expected to close the port while a DataReceived call may
                            // still be running. The stub's Close waits for the Events lock that
                            // the read thread holds during that call. If the handler in turn
                            // waited for this thread, the two would wait on each other, and the
                            // Join limit turns such a hang into a failure.
                            form.Button2.PerformClick();
                            Assert.False(form.SerialPort1.IsOpen);
                        }
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                }) { IsBackground = true };
                // Windows Forms controls need a single-threaded apartment, as STAThread gives
                // Main. IsBackground keeps a hung thread from holding the test process open.
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                Assert.True(thread.Join(20000));
                Assert.Null(error);
            }
        }

        [Fact]
        public void SentCommandShowsReplyAndPrompt()
        {
            using (new PlcStandIn())
            using (var window = new Window())
            {
                var form = window.Form;
                form.Button1.PerformClick();
                window.Enter("X00?");
                Assert.EndsWith(" X00:0\n>", form.RichTextBox1.Text.Replace("\r", ""));
            }
        }

        [Fact]
        public void SystemCommandsRunPauseResetAndKeepProgram()
        {
            using (new PlcStandIn())
            using (var window = new Window())
            {
                var form = window.Form;
                form.Button1.PerformClick();
                window.Enter("LD X00");
                window.Press(form.Button5.PerformClick);
                Assert.EndsWith("R>", form.RichTextBox1.Text);
                window.Press(form.Button6.PerformClick);
                Assert.False(form.RichTextBox1.Text.EndsWith("R>"));
                window.Press(form.Button7.PerformClick);
                Assert.EndsWith("R>", form.RichTextBox1.Text);

                window.Enter("Y00=1");
                window.Press(form.Button8.PerformClick);
                window.Enter("Y00?");
                Assert.Contains(" Y00:0", form.RichTextBox1.Text);

                window.Press(form.Button9.PerformClick);
                Assert.Contains("M: 64", form.RichTextBox1.Text);
                foreach (var button in new[] { form.Button10, form.Button11, form.Button12, form.Button13 })
                {
                    window.Press(button.PerformClick);
                    Assert.EndsWith(button.Text + "\nR>", form.RichTextBox1.Text.Replace("\r", ""));
                }

                // The text box is cleared before each listing, so the LD X00 typed earlier cannot
                // satisfy the check. Button20 is then expected to empty the stored program.
                form.RichTextBox1.Text = "";
                window.Press(form.Button25.PerformClick);
                Assert.Contains("LD X00", form.RichTextBox1.Text);
                window.Press(form.Button20.PerformClick);
                form.RichTextBox1.Text = "";
                window.Press(form.Button25.PerformClick);
                Assert.DoesNotContain("LD X00", form.RichTextBox1.Text);
            }
        }

        [Fact]
        public void BulkQueriesFillDeviceArrays()
        {
            using (new PlcStandIn())
            using (var window = new Window())
            {
                var form = window.Form;
                form.Button1.PerformClick();
                // Each value lands on a different device and index: X2, Y5, M9, D1 as hexadecimal
                // 1F, T10 and C7.
                foreach (var command in new[] { "X02=1", "Y05=1", "M09=1", "D01=x1F", "T10=1", "C07=1" })
                {
                    window.Enter(command);
                }
                // Button14 to Button19 are expected to bring back all six bulk replies. In the M
                // reply, M9 is the seventh character of the second group, because each group of
                // eight runs from its highest number down. D1 must arrive in D_array as 31.
                foreach (var button in new[] { form.Button14, form.Button15, form.Button16, form.Button17, form.Button18, form.Button19 })
                {
                    window.Press(button.PerformClick);
                }
                Assert.True(window.Field<BitArray>("X_array")[2]);
                Assert.True(window.Field<BitArray>("Y_array")[5]);
                Assert.True(window.Field<BitArray>("M_array")[9]);
                Assert.Equal(31, window.Field<int[]>("D_array")[1]);
                Assert.True(window.Field<BitArray>("T_array")[10]);
                Assert.True(window.Field<BitArray>("C_array")[7]);
            }
        }

        [Fact]
        public void DeviceChangesReachThePlc()
        {
            using (new PlcStandIn())
            using (var window = new Window())
            {
                var form = window.Form;
                form.Button1.PerformClick();
                window.Enter("");
                foreach (var check in new[] { form.CheckBox1, form.CheckBox2, form.CheckBox3, form.CheckBox4, form.CheckBox5, form.CheckBox6, form.CheckBox7, form.CheckBox8, form.CheckBox9 })
                {
                    window.Press(() => check.Checked = true);
                }
                window.Press(() => form.CheckBox5.Checked = false);
                window.Press(() => form.CheckBox9.Checked = false);
                window.Press(form.Button22.PerformClick);
                window.Press(form.Button23.PerformClick);
                window.Enter("Y?");
                window.Enter("M?");
                window.Enter("D?");
                // Y? returns two padding zeros, then Y5 down to Y0, so 00101111 means Y4 is off
                // and the other five are on. M? shows M0 and M1 on in its first group. D? shows D0
                // as 100 and D1 as 31, which are hex 0064 and 001F.
                Assert.Contains(" Y:00101111", form.RichTextBox1.Text);
                Assert.Contains(" M:00000011 ", form.RichTextBox1.Text);
                Assert.Contains(" D:0064(100) 001F(31) 0000(0) ", form.RichTextBox1.Text);

                // Button21 and Button24 are expected to set D0 and D1 back to zero, which the
                // fresh D? reply confirms once the text box is cleared.
                window.Press(form.Button21.PerformClick);
                window.Press(form.Button24.PerformClick);
                form.RichTextBox1.Text = "";
                window.Enter("D?");
                Assert.Contains(" D:0000(0) 0000(0) 0000(0) ", form.RichTextBox1.Text);
            }
        }

        [Fact]
        public void SingleQueriesReadOneDevice()
        {
            using (new PlcStandIn())
            using (var window = new Window())
            {
                var form = window.Form;
                form.Button1.PerformClick();
                // Enter を使う前でもボタンの問合せに応答が表示される
                window.Press(form.Button41.PerformClick);
                Assert.Contains(" X00:0", form.RichTextBox1.Text);
                foreach (var command in new[] { "X03=1", "Y01=1", "M02=1", "D02=x1F", "T01=1", "C02=1" })
                {
                    window.Enter(command);
                }
                // These buttons must query X03, Y01, M02, D02, T01 and C02 one by one. Only X03
                // and D02 are checked in the text, where D values appear as four hex digits. The
                // others are checked through the arrays.
                foreach (var button in new[] { form.Button46, form.Button29, form.Button40, form.Button31, form.Button33, form.Button37 })
                {
                    window.Press(button.PerformClick);
                }
                Assert.Contains(" X03:1", form.RichTextBox1.Text);
                Assert.Contains(" D02:001F", form.RichTextBox1.Text);
                Assert.True(window.Field<BitArray>("X_array")[3]);
                Assert.True(window.Field<BitArray>("Y_array")[1]);
                Assert.True(window.Field<BitArray>("M_array")[2]);
                Assert.Equal(31, window.Field<int[]>("D_array")[2]);
                Assert.True(window.Field<BitArray>("T_array")[1]);
                Assert.True(window.Field<BitArray>("C_array")[2]);
            }
        }

        [Fact]
        public void MonitoringListsEveryDevice()
        {
            using (new PlcStandIn())
            using (var window = new Window())
            {
                var form = window.Form;
                form.Button1.PerformClick();
                window.Enter("X02=1");
                window.Press(form.Button22.PerformClick);
                // Button47 is clicked without Press. The test then waits on the list boxes
                // themselves, for up to WaitFor's ten seconds.
                form.Button47.PerformClick();
                Assert.True(form.Button48.Enabled);
                Assert.False(form.GroupBox1.Enabled);
                // X2=ON comes from the X02=1 written above. D0=100 comes from Button22, which the
                // previous test also reads back as D0 100.
                Window.WaitFor(() => form.ListBox1.Items.Contains("X2=ON") && form.ListBox4.Items.Contains("D0=100"));
                Assert.Equal(new[] { 8, 6, 64, 8, 16, 8 }, Array.ConvertAll(new[] { form.ListBox1, form.ListBox2, form.ListBox3, form.ListBox4, form.ListBox5, form.ListBox6 }, list => list.Items.Count));

                // Stopping is expected to turn Timer1 off and make Button47 and GroupBox1 usable
                // again.
                form.Button48.PerformClick();
                Assert.False(form.Timer1.Enabled);
                Assert.True(form.Button47.Enabled);
                Assert.True(form.GroupBox1.Enabled);
            }
        }

        [Fact]
        public void PlcSearchAndCheckAnswerOnlyForThePlc()
        {
            using (new PlcStandIn())
            using (var window = new Window())
            {
                var form = window.Form;
                Assert.Contains(PlcStandIn.Link, form.DipPlcSearch(1, 40));
                Assert.True(form.DipPlcCheck(PlcStandIn.Link));
                // /dev/null opens but never answers, so DipPlcCheck rejects it while PortCheck in
                // the next test accepts it. A missing file fails both.
                Assert.False(form.DipPlcCheck("/dev/null"));
                Assert.False(form.DipPlcCheck("/dev/ttyUSB_missing"));
                Assert.False(form.DipPlcCheck(1));
            }
        }

        [Fact]
        public void PortSearchAndCheckAnswerForPortsThatOpen()
        {
            using (new PlcStandIn())
            using (var window = new Window())
            {
                var form = window.Form;
                // PortSearch over 1 to 40 must also include the link. PortCheck only needs the
                // port to open, not an answer.
                Assert.Contains(PlcStandIn.Link, form.PortSearch(1, 40));
                Assert.True(form.PortCheck("/dev/null"));
                Assert.False(form.PortCheck("/dev/ttyUSB_missing"));
                Assert.False(form.PortCheck(1));
            }
        }

        [Fact]
        public void SearchAndCheckRefuseOpenPortAndBadNumbers()
        {
            using (new PlcStandIn())
            using (var window = new Window())
            {
                var form = window.Form;
                // xUnit's Assert.Throws matches the exact type. A reversed range must therefore
                // throw ArgumentException itself, and 0 or -1 exactly ArgumentOutOfRangeException.
                Assert.Throws<ArgumentException>(() => form.DipPlcSearch(2, 1));
                Assert.Throws<ArgumentException>(() => form.PortSearch(2, 1));
                Assert.Throws<ArgumentOutOfRangeException>(() => form.DipPlcCheck(0));
                Assert.Throws<ArgumentOutOfRangeException>(() => form.PortCheck(-1));

                // Once Button1 has opened the form's port, every search and check must fail with a
                // plain Exception of exactly that type, whether a name or a number is given.
                form.Button1.PerformClick();
                Assert.Throws<Exception>(() => form.DipPlcSearch(1, 40));
                Assert.Throws<Exception>(() => form.DipPlcCheck(PlcStandIn.Link));
                Assert.Throws<Exception>(() => form.DipPlcCheck(1));
                Assert.Throws<Exception>(() => form.PortSearch(1, 40));
                Assert.Throws<Exception>(() => form.PortCheck(PlcStandIn.Link));
                Assert.Throws<Exception>(() => form.PortCheck(1));
            }
        }
    }
}
