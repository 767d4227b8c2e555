/*
 * Runs a serial-port console for a device that answers text commands ending in CR LF, and keeps a
 * local picture of its X, Y, M, T and C bits and D registers. The port's DataReceived handler
 * reads whatever text has arrived and uses BeginInvoke to pass it to AnalyzeText on the UI thread.
 * AnalyzeText buffers the text in sb, cuts it into complete lines, echoes them to RichTextBox1 and
 * hands each line to cmdCheck, which updates the bit arrays and D_array. While monitoring runs,
 * Timer1_Tick sends one bulk query per tick in a fixed rotation and redraws the list boxes from
 * those arrays. At start-up and on request, PortSearch sets up SerialPort1 and lists only ports
 * where DipPlcCheck gets an answer to "X00?". All of this shares the one SerialPort1, so every
 * probe requires the port to be closed, and EnableSet keeps the buttons in step with the closed,
 * open or monitoring state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using static Microsoft.VisualBasic.Constants;

namespace DipPic
{
[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : Form
    {
        /// <summary>
        /// Hooks the form's own Load, Closed and Closing events before the controls are built; the
        /// designer code wires only the control events, including the port's DataReceived.
        /// </summary>
        public Form1()
        {

            // Load runs after construction, so PortSearch inside Form1_Load finds SerialPort1
            // already created by InitializeComponent.
            base.Load += Form1_Load;
            base.Closed += Form1_Closed;
            base.Closing += Form1_Closing;

            // この呼び出しはデザイナーのために必要です。
            InitializeComponent();
        }

        /// <summary>
        /// Calls the parameterless PortSearch, which sets up and probes the ports and fills
        /// ComboBox1, then starts in CLOSE mode so only the connect controls are usable.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            PortSearch();
            EnableSet(MODE.CLOSE);
        }

        /// <summary>
        /// Closes the port if it is still open once the form has closed.
        /// </summary>
        private void Form1_Closed(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Close();
            }
        }

        /// <summary>
        /// Cancels closing while the port is open, so the user has to press the close-port button
        /// (Button2) first.
        /// </summary>
        private void Form1_Closing(object sender, CancelEventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                MessageBox.Show("通信を閉じてから終了してください。");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Matches AnalyzeText, so the serial event thread can hand received text to the UI thread
        /// through BeginInvoke.
        /// </summary>
        public delegate void AnalyzeTextDelegate(string strDisp);

        #region "受信テキストで処理する部分"
        /// <summary>
        /// 受信文字を解析する
        /// </summary>
        /// <param name="strDisp"></param>
        private void AnalyzeText(string strDisp)
        {
            // 改行コードのインデックスを検索して
            // 改行ごとに解析する

            int intIndex;
            // strText is a snapshot of everything buffered so far, meaning earlier leftovers plus
            // the new chunk, so a line split across two DataReceived events is rejoined before it
            // is searched.
            string strText;
            string strLine;
            // intPos is where the text not yet handled begins; everything before it is removed
            // from sb at the end of the method.
            int intPos = 0;

            // バッファに格納する。
            sb.Append(strDisp);

            //String型に変換する。
            strText = sb.ToString();

            // 改行コードを検索する。
            intIndex = strText.IndexOf(SerialPort1.NewLine);
            // Each pass takes the text from intPos up to the next NewLine (CR LF, two characters)
            // as one line. For example, with sb holding "X00:1\r\nY0", intIndex is 5 and the line
            // is "X00:1". intPos then becomes 7, the next search from 7 finds nothing, and "Y0"
            // stays in sb until more text arrives.
            while (intIndex >= 0)
            {
                // 改行コードまでを１行として取り出す
                strLine = strText.Substring(intPos, intIndex - intPos);
                Trace.WriteLine(strLine);
                // Substring dropped the CR LF, so it is added back for display; Trace gets the
                // line without it.
                RichTextBox1.AppendText(strLine + PG_SET);

                // Only complete lines are parsed. A trailing fragment is never passed to cmdCheck,
                // not even the prompt tail handled below.
                cmdCheck(strLine);

                // Ends the loop if the text has nothing past the two-character newline; otherwise
                // the next line starts two characters after intIndex.
                if (strText.Length < intIndex + 2)
                {
                    break;
                }
                // Moves past the CR LF so the next Substring starts at the first character of the
                // next line.
                intPos = intIndex + 2;

                // 次の改行コードを検索する
                intIndex = strText.IndexOf(SerialPort1.NewLine, intIndex + 2);
            }

            // A prompt such as "R>" or ">" arrives without a line ending, so it would sit in sb
            // forever. When the buffer ends with one, the tail is shown at once and counted as
            // consumed.
            string cmdIn = "R>";
            if (strText.EndsWith(cmdIn))
            {
                // Takes everything after the last full line. For "X00:1\r\nR>" with intPos 7, this
                // is "R>".
                strLine = strText.Substring(intPos, strText.Length - intPos);
                RichTextBox1.AppendText(strLine);
                Trace.Write(strLine);
                // Marks the whole buffer as used, so the Remove below empties sb.
                intPos = strText.Length;
            }
            else
            {
                // Since "R>" also ends in ">", this test catches any text ending in ">"; it
                // consumes the tail the same way as the branch above.
                string dipOut = ">";
                if (strText.EndsWith(dipOut))
                {
                    strLine = strText.Substring(intPos, strText.Length - intPos);
                    RichTextBox1.AppendText(strLine);
                    Trace.Write(strLine);
                    intPos = strText.Length;
                }
            }
            // Removes only what was shown or parsed; any partial line stays at the front of sb for
            // the next call. When intPos is 0, nothing is removed.
            sb.Remove(0, intPos);
        }
        #endregion

        /// <summary>
        /// Parses one received line. Lines starting with a space carry device values and update the
        /// arrays that Timer1_Tick displays. Lines starting with U+0005 are only split and traced,
        /// and the few other known lines are traced too. Input it cannot convert raises an
        /// exception, which goes back to AnalyzeText.
        /// </summary>
        private void cmdCheck(string cmd)
        {
            // An empty line is skipped entirely, which also keeps cmd[0] in the switch from
            // failing on an empty string.
            if (cmd.Length > 0)
            {
                if (cmd.StartsWith("\u0005"))
                {
                    int intPos = cmd.IndexOf("=");
                    if (intPos >= 0 && cmd.Length >= intPos + 1)
                    {
                        string device = cmd.Substring(1, intPos - 1);
                        // Convert.ToInt16 throws if those two characters are not a decimal number.
                        int number = Convert.ToInt16(cmd.Substring(intPos - 2, 2));
                        string value = cmd.Substring(intPos + 1);
                        Trace.WriteLine(device + "///" + value);
                    }
                }

                switch (cmd[0])
                {
                    // Value lines have the form space, device letter, optional number, colon,
                    // value. For " D01:001F": intPos2 is 4, device is "D", number is 1 and value
                    // is "001F". With no number, as in " X:00000101", the colon sits at index 2
                    // and the line holds the whole device group.
                    case ' ':
                        {
                            int intPos2 = cmd.IndexOf(":");
                            if (intPos2 >= 0 && cmd.Length >= intPos2 + 1)
                            {
                                // The device is always the single character at index 1, so a
                                // multi-letter name falls through every case below and changes no
                                // array.
                                string device = cmd.Substring(1, 1);
                                string value = cmd.Substring(intPos2 + 1);
                                int number;

                                // The digits run from index 2 up to the colon. For example, "
                                // M12:1" gives number 12.
                                if (intPos2 != 2)
                                {
                                    number = Convert.ToInt16(cmd.Substring(2, intPos2 - 2));
                                }
                                else
                                {
                                    // Okの場合はスペースなので-1に変換しておく
                                    number = -1;
                                }

                                // Each case updates one array. The number, when present, must fit
                                // the array's size (D and X 8, Y 6, M 64, T 16, C 8); an index
                                // past that makes the array or BitArray throw.
                                switch (device)
                                {
                                    case "D":
                                        {
                                            // Single register: value is read as hexadecimal into a
                                            // short and stored in D_array[number]. For example,
                                            // "001F" gives 31 and "FFFF" gives -1, because the
                                            // range is -32768 to 32767.
                                            if (number >= 0)
                                            {
                                                short rtn;
                                                const System.Globalization.NumberStyles style = System.Globalization.NumberStyles.HexNumber;
                                                // Passing null uses the current culture's number
                                                // format. HexNumber allows surrounding white space
                                                // but no sign and no prefix.
                                                if (short.TryParse(value, style, null, out rtn) == false)
                                                    throw new Exception("正しく数値に変換できませんでした。");
                                                D_array[number] = rtn;
                                            }
                                            else
                                            {
                                                int intPos3;
                                                // Whole D group: reads eight registers, D0 to D7.
                                                // Each starts with four hex digits, and the text is
                                                // then cut to start two characters after the next
                                                // ")", so the next group's digits come first again.
                                                // For example, if value starts with "000A" and the
                                                // next ")" is followed by one separator and "0014",
                                                // then D0 is 10 and D1 is 20.
                                                for (int index = 0; index <= 7; index++)
                                                {
                                                    short rtn;
                                                    const System.Globalization.NumberStyles style = System.Globalization.NumberStyles.HexNumber;
                                                    if (short.TryParse(value.Substring(0, 4), style, null, out rtn) == false)
                                                        throw new Exception("正しく数値に変換できませんでした。");
                                                    D_array[index] = rtn;

                                                    // After D7 there is no further group, so the search
                                                    // for ")" stops here. Otherwise a missing ")" after
                                                    // the last group would raise the exception below.
                                                    if (index == 7)
                                                    {
                                                        break;
                                                    }

                                                    intPos3 = value.IndexOf(")");
                                                    if (intPos3 >= 0)
                                                    {
                                                        // Skips the ")" and the single character after it.
                                                        value = value.Substring(intPos3 + 2);
                                                    }
                                                    else
                                                    {
                                                        throw new Exception("「)」が見つかりませんでした。");
                                                    }
                                                }
                                            }

                                            break;
                                        }

                                    case "X":
                                        {
                                            if (number >= 0)
                                            {
                                                // Single bit: anything other than exactly "0" counts
                                                // as on, including "1" and any longer text.
                                                X_array.Set(number, value != "0");
                                            }
                                            else
                                            {
                                                // Whole X group: value is eight characters, with the
                                                // leftmost one standing for bit 7. For "00000101",
                                                // i=7 reads '1' so X0 is set, i=5 reads '1' so X2 is
                                                // set, and the rest are cleared. Any character other
                                                // than '1' counts as off, and a value shorter than
                                                // eight characters makes Substring throw.
                                                for (int i = 7; i >= 0; i--)
                                                {
                                                    if (value.Substring(i, 1) == "1")
                                                    {
                                                        X_array.Set(7 - i, true);
                                                    }
                                                    else
                                                    {
                                                        X_array.Set(7 - i, false);

                                                    }
                                                }
                                            }

                                            break;
                                        }

                                    case "Y":
                                        {
                                            if (number >= 0)
                                            {
                                                Y_array.Set(number, value != "0");
                                            }
                                            else
                                            {
                                                // Y_array holds six bits, so only characters 7 down
                                                // to 2 are read, giving Y0 to Y5. The two leftmost
                                                // characters of the eight-character group are
                                                // ignored.
                                                for (int i = 7; i >= 2; i--)
                                                {
                                                    if (value.Substring(i, 1) == "1")
                                                    {
                                                        Y_array.Set(7 - i, true);
                                                    }
                                                    else
                                                    {
                                                        Y_array.Set(7 - i, false);

                                                    }
                                                }
                                            }

                                            break;
                                        }

                                    case "M":
                                        {
                                            if (number >= 0)
                                            {
                                                M_array.Set(number, value != "0");
                                            }
                                            else
                                            {
                                                // Whole M group: eight groups of eight bits, each
                                                // group taking nine characters (eight digits and one
                                                // separator). Group j fills M[j*8] to M[j*8+7], with
                                                // the rightmost digit lowest. For example, for j=1
                                                // the character at i=7 sets M8 and the one at i=0
                                                // sets M15.
                                                for (int j = 0; j <= 7; j++)
                                                {
                                                    for (int i = 7; i >= 0; i--)
                                                    {
                                                        if (value.Substring(i, 1) == "1")
                                                        {
                                                            // 7 - i + j*8 turns the character position into the
                                                            // bit number; for j=7 and i=0 this is 63, the last
                                                            // of the 64 bits.
                                                            M_array.Set(7 - i + j * 8, true);
                                                        }
                                                        else
                                                        {
                                                            M_array.Set(7 - i + j * 8, false);
                                                        }
                                                    }

                                                    // 64までなので最後は無視します。
                                                    // 最後には、キャンセル(CR)が入ってます。
                                                    if (j == 7)
                                                    {
                                                        break;
                                                    }
                                                    // キャンセル(CR)を入れますと、それはM64の値になっちゃいます。

                                                    // last one
                                                    // cancel code is CR.
                                                    // if we put CR, that is omitted.
                                                    value = value.Substring(9);
                                                }
                                            }

                                            break;
                                        }

                                    case "T":
                                        {
                                            if (number >= 0)
                                            {
                                                T_array.Set(number, value != "0");
                                            }
                                            else
                                            {
                                                // Whole T group: two groups of eight bits in the
                                                // same nine-character layout as M, filling T0 to
                                                // T15.
                                                for (int j = 0; j <= 1; j++)
                                                {
                                                    for (int i = 7; i >= 0; i--)
                                                    {
                                                        if (value.Substring(i, 1) == "1")
                                                        {
                                                            // For j=1, i=7 gives T8 and i=0 gives T15.
                                                            T_array.Set(7 - i + j * 8, true);
                                                        }
                                                        else
                                                        {
                                                            T_array.Set(7 - i + j * 8, false);
                                                        }
                                                    }

                                                    // 最後のグループのあとは切り出さない
                                                    if (j == 1)
                                                    {
                                                        break;
                                                    }

                                                    // Moves to the second group by skipping eight digits
                                                    // and one separator.
                                                    value = value.Substring(9);
                                                }
                                            }

                                            break;
                                        }

                                    case "C":
                                        {
                                            if (number >= 0)
                                            {
                                                C_array.Set(number, value != "0");
                                            }
                                            else
                                            {
                                                // Whole C group: a single eight-character group,
                                                // with the rightmost character as C0 and the
                                                // leftmost as C7.
                                                for (int i = 7; i >= 0; i--)
                                                {
                                                    if (value.Substring(i, 1) == "1")
                                                    {
                                                        C_array.Set(7 - i, true);
                                                    }
                                                    else
                                                    {
                                                        C_array.Set(7 - i, false);
                                                    }
                                                }
                                            }

                                            break;
                                        }
                                }

                                // For a whole-group line, number is -1 here and value is what was
                                // left after the last cut.
                                Trace.WriteLine("デバイス名：" + device + "番号" + number + "値" + value);
                            }

                            break;
                        }

                    // Any line starting with 'R' is only traced. A bare prompt never gets here,
                    // because AnalyzeText shows a prompt tail without parsing it.
                    case 'R':
                        {
                            Trace.WriteLine("R>");
                            break;
                        }

                    case '>':
                        {
                            Trace.WriteLine(">");
                            break;
                        }

                    // The four strings that Buttons 10 to 13 send (SET_AD4, SET_AD5, SET_DI4,
                    // SET_DI5 without the CR LF) are traced as they are. Anything else is traced
                    // as unknown and changes no state.
                    default:
                        {
                            if (cmd == "X04D")
                            {
                                Trace.WriteLine(cmd);
                            }
                            else if (cmd == "X04A")
                            {
                                Trace.WriteLine(cmd);
                            }
                            else if (cmd == "X05D")
                            {
                                Trace.WriteLine(cmd);
                            }
                            else if (cmd == "X05A")
                            {
                                Trace.WriteLine(cmd);
                            }
                            else
                            {
                                Trace.WriteLine("不明なコマンドです。");
                            }

                            break;
                        }
                }
            }
        }

        #region "シリアルポートで行う部分"

        // データ受信イベントの管理メソッド

        private void SerialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // シリアルポートに受信データが無い場合は何もしない
            if (!SerialPort1.IsOpen)
            {
                // シリアルポートに受信データが無い場合は何もしない
                return;
            }

            // 念のため遅延入れます。
            System.Threading.Thread.Sleep(10);

            // 受信バッファの文字列すべてを取り込む
            string str = SerialPort1.ReadExisting();

            // 受信したデータを表示する
            AnalyzeTextDelegate AnalyzeTextEvent = new AnalyzeTextDelegate(AnalyzeText);
            // 受信したデータを表示する
            BeginInvoke(AnalyzeTextEvent, new object[] { str });
        }
        #endregion

        /// <summary>
        /// Opens the port picked in ComboBox1 and switches the controls to OPEN mode. ComboBox1
        /// holds only ports that answered the probe in PortSearch.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            // With no listed port there is nothing to open, so the user is told and nothing
            // changes.
            if (ComboBox1.Items.Count < 1)
            {
                MessageBox.Show("使用できるポートがありません。ドライバが入っていないか、ほかのソフトで使用中です。");
                return;
            }
            if (SerialPort1.IsOpen == false)
            {
                // PortName can only be set while the port is closed, which the IsOpen check above
                // guarantees. The settings from PortSearch (speed, handshake, NewLine) are kept.
                SerialPort1.PortName = ComboBox1.Text;
                SerialPort1.Open();
                // Clears the log shown to the user; sb is not touched here.
                RichTextBox1.Text = "";

                RecvData = "";
                RecvPos = 0;
                CrFlag = false;
                // Enables sending and the command groups, and disables the connect, search and
                // port choice controls.
                EnableSet(MODE.OPEN);
            }
            else
            {
                MessageBox.Show("すでにポートがオープンされています。");
            }
        }


        /// <summary>
        /// Closes the port and goes back to CLOSE mode. This button is disabled in TIMER mode, so
        /// monitoring has to be stopped before the port can be closed.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                RecvData = "";
                SerialPort1.Close();
                EnableSet(MODE.CLOSE);

            }
        }

        /// <summary>
        /// Runs while monitoring. Each tick sends one bulk query chosen by DeviceFlag, then redraws
        /// all six list boxes from the arrays. Replies come in through DataReceived at their own
        /// pace, so the lists show the latest parsed values rather than the reply to this tick's
        /// query. No Interval is set in the designer, so the timer's default is used.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            string cmd;
            int index;
            // Rotation order is X, Y, M, D, T, C, following the DEV_* values 0 to 5.
            switch (DeviceFlag)
            {
                case DEV_X_VAL:
                    {
                        cmd = "X?" + vbCr + vbLf;
                        break;
                    }

                case DEV_Y_VAL:
                    {
                        cmd = "Y?" + vbCr + vbLf;
                        break;
                    }

                case DEV_M_VAL:
                    {
                        cmd = "M?" + vbCr + vbLf;
                        break;
                    }

                case DEV_D_VAL:
                    {
                        cmd = "D?" + vbCr + vbLf;
                        break;
                    }

                case DEV_T_VAL:
                    {
                        cmd = "T?" + vbCr + vbLf;
                        break;
                    }

                case DEV_C_VAL:
                    {
                        cmd = "C?" + vbCr + vbLf;
                        break;
                    }

                // DeviceFlag always stays in 0 to 5, so nothing outside that range is sent; an
                // empty cmd is simply skipped.
                default:
                    {
                        cmd = "";
                        break;
                    }
            }
            if (cmd != "")
            {
                // There is no IsOpen check because the timer only starts from Button47, which is
                // enabled only while the port is open, and the close button stays disabled until
                // monitoring stops.
                SerialPort1.Write(cmd);
            }
            // Moves to the next device and wraps back to X after C. For example, with DeviceFlag
            // 5, "C?" is sent, the value becomes 6, which is greater than DEV_C_VAL, and it resets
            // to 0.
            DeviceFlag += 1;
            if (DeviceFlag > DEV_C_VAL)
            {
                DeviceFlag = 0;

            }

            // Each list is cleared and refilled in full, one line per bit, such as "X0=ON".
            ListBox1.Items.Clear();
            for (index = 0; index < X_array.Length; index++)
            {
                if (X_array[index] == true)
                {
                    ListBox1.Items.Add("X" + index + "=ON");
                }
                else
                {
                    ListBox1.Items.Add("X" + index + "=OFF");
                }
            }

            ListBox2.Items.Clear();
            for (index = 0; index < Y_array.Length; index++)
            {
                if (Y_array[index] == true)
                {
                    ListBox2.Items.Add("Y" + index + "=ON");
                }
                else
                {
                    ListBox2.Items.Add("Y" + index + "=OFF");
                }
            }

            ListBox5.Items.Clear();
            for (index = 0; index < T_array.Length; index++)
            {
                if (T_array[index] == true)
                {
                    ListBox5.Items.Add("T" + index + "=ON");
                }
                else
                {
                    ListBox5.Items.Add("T" + index + "=OFF");
                }
            }

            ListBox6.Items.Clear();
            for (index = 0; index < C_array.Length; index++)
            {
                if (C_array[index] == true)
                {
                    ListBox6.Items.Add("C" + index + "=ON");
                }
                else
                {
                    ListBox6.Items.Add("C" + index + "=OFF");
                }
            }

            ListBox3.Items.Clear();
            for (index = 0; index < M_array.Length; index++)
            {
                if (M_array[index] == true)
                {
                    ListBox3.Items.Add("M" + index + "=ON");
                }
                else
                {
                    ListBox3.Items.Add("M" + index + "=OFF");
                }
            }

            ListBox4.Items.Clear();
            for (index = 0; index < D_array.Length; index++)
            {
                // D values are shown in decimal though they arrive in hex; for example, a received
                // "001F" appears as "D1=31".
                ListBox4.Items.Add("D" + index + "=" + D_array[index]);
            }


        }

        /// <summary>
        /// Probes the ports again to refill ComboBox1. It runs only while closed (CLOSE mode),
        /// which PortSearch also requires. Like the other buttons, it then puts focus back on the
        /// received-data box.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            PortSearch();
            RichTextBox1.Select();
        }

        /// <summary>
        /// Sends the typed text followed by CR LF, then clears the box for the next command. Text
        /// is sent only while the port is open.
        /// </summary>
        private void Button4_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write(TextBox1.Text + PG_SET);
                TextBox1.Text = "";
                TextBox1.Focus();
            }
            RichTextBox1.Select();
        }

        /// <summary>
        /// Sends EXE_CMD ("R" with CR LF).
        /// </summary>
        private void Button5_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write(EXE_CMD);

            }
            RichTextBox1.Select();

        }

        /// <summary>
        /// Writes the single byte 3 as raw bytes, the same code that EXE_PAUSE holds, so no text
        /// encoding is applied.
        /// </summary>
        private void Button6_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                var bData = new[] { (byte)3 };
                SerialPort1.Write(bData, 0, 1);


            }
            RichTextBox1.Select();
        }

        /// <summary>
        /// Writes the single byte 1, the same code that EXE_RESTART holds.
        /// </summary>
        private void Button7_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                var bData = new[] { (byte)1 };
                SerialPort1.Write(bData, 0, 1);


            }
            RichTextBox1.Select();
        }

        /// <summary>
        /// A new byte array is all zeros, so this writes one zero byte, the code that EXE_RESET
        /// holds.
        /// </summary>
        private void Button8_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                var bData = new byte[1];
                SerialPort1.Write(bData, 0, 1);


            }
            RichTextBox1.Select();
        }

        /// <summary>
        /// Toggling the button-style checkbox sets Y00 on or off with "Y00=1" or "Y00=0". Its
        /// checked state reflects only the user's last click; it is not updated from Y_array.
        /// CheckBoxes 2 to 6 do the same for Y01 to Y05.
        /// </summary>
        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("Y00=1" + vbCr + vbLf);
                }
            }
            else
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("Y00=0" + vbCr + vbLf);
                }
            }
            RichTextBox1.Select();
        }

        private void CheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("Y01=1" + vbCr + vbLf);
                }
            }
            else
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("Y01=0" + vbCr + vbLf);
                }
            }
            RichTextBox1.Select();
        }

        private void CheckBox3_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("Y02=1" + vbCr + vbLf);
                }
            }
            else
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("Y02=0" + vbCr + vbLf);
                }
            }
            RichTextBox1.Select();
        }

        private void CheckBox4_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("Y03=1" + vbCr + vbLf);
                }
            }
            else
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("Y03=0" + vbCr + vbLf);
                }
            }
            RichTextBox1.Select();
        }

        private void CheckBox5_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("Y04=1" + vbCr + vbLf);
                }
            }
            else
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("Y04=0" + vbCr + vbLf);
                }
            }
            RichTextBox1.Select();
        }

        private void CheckBox6_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("Y05=1" + vbCr + vbLf);
                }
            }
            else
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("Y05=0" + vbCr + vbLf);
                }
            }
            RichTextBox1.Select();
        }

        /// <summary>
        /// Sends EXE_VIEW ("V" with CR LF); the reply is only shown in the log.
        /// </summary>
        private void Button9_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write(EXE_VIEW);
            }
            RichTextBox1.Select();
        }

        /// <summary>
        /// Sends SET_AD4. The device's echo of "X04A" is one of the lines that cmdCheck recognises
        /// in its default case, and Buttons 11 to 13 send the other three.
        /// </summary>
        private void Button10_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write(SET_AD4);
            }
            RichTextBox1.Select();
        }

        private void Button11_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write(SET_AD5);
            }
            RichTextBox1.Select();
        }

        private void Button13_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write(SET_DI4);
            }
            RichTextBox1.Select();
        }

        private void Button12_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write(SET_DI5);
            }
            RichTextBox1.Select();
        }

        /// <summary>
        /// Asks for the whole X group, the same string the timer sends. The reply takes the number
        /// = -1 path in cmdCheck. Buttons 15 to 19 do the same for Y, M, D, T and C.
        /// </summary>
        private void Button14_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("X?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button15_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("Y?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button16_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("M?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button17_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("D?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button18_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("T?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button19_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("C?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        /// <summary>
        /// Sends "NA" with CR LF.
        /// </summary>
        private void Button20_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("NA" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        /// <summary>
        /// Writes the value 0 to D00. Buttons 22 to 24 write fixed values the same way, with "x1F"
        /// and "x00" sent as typed.
        /// </summary>
        private void Button21_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("D00=0" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button22_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("D00=100" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button23_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("D01=x1F" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button24_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("D01=x00" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        /// <summary>
        /// Sends GET_LIST ("L" with CR LF); its lines are only shown and traced unless they start
        /// with a space.
        /// </summary>
        private void Button25_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write(GET_LIST);
            }
            RichTextBox1.Select();
        }

        /// <summary>
        /// Asks for one register. The reply has a number before the colon, so cmdCheck updates only
        /// D_array[0]. The other single-item query buttons below work the same way for their
        /// device.
        /// </summary>
        private void Button26_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("D00?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button27_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("D01?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button28_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("Y00?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button29_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("Y01?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button30_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("Y02?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        /// <summary>
        /// Enter in the send box clicks Button4 rather than adding text. Setting Handled stops the
        /// key from reaching the box, and the receive threshold goes back to 1 so every received
        /// byte raises DataReceived.
        /// </summary>
        private void TextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString() == vbCr)
            {
                // 受信しきい値を１にしておく
                // Set the receive threshold to 1
                SerialPort1.ReceivedBytesThreshold = 1;
                Button4.PerformClick();
                e.Handled = true;
            }
        }

        private void Button31_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("D02?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button34_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("T02?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button33_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("T01?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button32_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("T00?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button36_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("C01?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button37_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("C02?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button35_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("C00?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        /// <summary>
        /// Sets M00 on or off when toggled, like the Y checkboxes; CheckBox8 and CheckBox9 do the
        /// same for M01 and M02.
        /// </summary>
        private void CheckBox7_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("M00=1" + vbCr + vbLf);
                }
            }
            else
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("M00=0" + vbCr + vbLf);
                }
            }
            RichTextBox1.Select();
        }

        private void CheckBox8_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("M01=1" + vbCr + vbLf);
                }
            }
            else
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("M01=0" + vbCr + vbLf);

                }
            }
            RichTextBox1.Select();
        }

        private void CheckBox9_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("M02=1" + vbCr + vbLf);
                }
            }
            else
            {
                if (SerialPort1.IsOpen)
                {
                    SerialPort1.Write("M02=0" + vbCr + vbLf);
                }
            }
            RichTextBox1.Select();
        }

        /// <summary>
        /// Sets up SerialPort1 and refills ComboBox1 with the ports that answer. It does nothing
        /// while the port is open, because PortName and the probes need it closed. The UI thread
        /// waits during the search, at least 500 ms for each port that opens.
        /// </summary>
        private void PortSearch()
        {
            if (SerialPort1.IsOpen == false)
            {
                ComboBox1.Items.Clear();

                // ボーレート
                // The baud rate
                SerialPort1.BaudRate = 9600;

                // ストップビット
                // Stop bit
                SerialPort1.StopBits = System.IO.Ports.StopBits.One;

                // パリティ（エラーチェックの方法）
                // Parity (error checking method)
                SerialPort1.Parity = System.IO.Ports.Parity.None;

                // 受信しきい値（設定値バイト以上受信したらDataReceivedイベントを発生させる）  
                // Receive threshold (setting value byte or more receive the DataReceived event)
                SerialPort1.ReceivedBytesThreshold = 1;

                // RTSを使用するかどうか
                // Whether to use the RTS
                SerialPort1.RtsEnable = false;

                // 改行コードの設定（ReadLineメソッドで取り込む）
                // Line feed character setting (ReadLine method to capture)
                SerialPort1.Handshake = System.IO.Ports.Handshake.XOnXOff;
                // NewLine is CR LF. AnalyzeText splits on it, and WriteLine and ReadLine in
                // DipPlcCheck use it, so all three agree on the line ending.
                SerialPort1.NewLine = PG_SET;
                // ReadTimeout
                SerialPort1.ReadTimeout = 500;

                // Clears the X list box before the port list is rebuilt.
                ListBox1.Items.Clear();
                // The numbers 1 and 40 are only checked for order; the ports tried are the ones
                // GetPortNames reports.
                var portList = DipPlcSearch(1, 40);
                foreach (var str in portList)
                {
                    ComboBox1.Items.Add(str);
                }

                if (ComboBox1.Items.Count > 0)
                {
                    // Selects the first port that answered, so Button1 can open it straight away.
                    ComboBox1.SelectedIndex = 0;

                }

            }
        }

        /// <summary>
        /// Asks for M02 alone; Buttons 39 and 38 ask for M01 and M00.
        /// </summary>
        private void Button40_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("M02?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button39_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("M01?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button38_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("M00?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        /// <summary>
        /// Asks for X00 alone; Buttons 42, 43, 46, 45 and 44 ask for X01 to X05.
        /// </summary>
        private void Button41_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("X00?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button42_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("X01?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button43_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("X02?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button46_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("X03?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button45_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("X04?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        private void Button44_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write("X05?" + vbCr + vbLf);
            }
            RichTextBox1.Select();
        }

        /// <summary>
        /// The three states of the UI: monitoring (TIMER), connected (OPEN) and disconnected
        /// (CLOSE).
        /// </summary>
        private enum MODE
        {
            TIMER,
            OPEN,
            CLOSE
        }
        /// <summary>
        /// Sets every connection-related control for the given state; each case assigns the same
        /// controls, so the result does not depend on the previous state. In OPEN, everything but
        /// connect, search, port choice and stop monitoring is enabled. CLOSE is the reverse, with
        /// stop monitoring also off. In TIMER, only stop monitoring and GroupBox3 and GroupBox4
        /// stay enabled, so free text, system commands and bulk queries cannot be sent while the
        /// timer is polling.
        /// </summary>
        private void EnableSet(MODE modeno)
        {
            switch (modeno)
            {
                case MODE.OPEN:
                    {
                        Button1.Enabled = false;
                        Button2.Enabled = true;
                        Button3.Enabled = false;
                        Button4.Enabled = true;
                        Button47.Enabled = true;
                        Button48.Enabled = false;
                        TextBox1.Enabled = true;
                        GroupBox1.Enabled = true;
                        GroupBox2.Enabled = true;
                        GroupBox3.Enabled = true;
                        GroupBox4.Enabled = true;
                        ComboBox1.Enabled = false;
                        break;
                    }

                case MODE.CLOSE:
                    {
                        Button1.Enabled = true;
                        Button2.Enabled = false;
                        Button3.Enabled = true;
                        Button4.Enabled = false;
                        Button47.Enabled = false;
                        Button48.Enabled = false;
                        TextBox1.Enabled = false;
                        GroupBox1.Enabled = false;
                        GroupBox2.Enabled = false;
                        GroupBox3.Enabled = false;
                        GroupBox4.Enabled = false;
                        ComboBox1.Enabled = true;
                        break;
                    }

                case MODE.TIMER:
                    {
                        Button1.Enabled = false;
                        Button2.Enabled = false;
                        Button3.Enabled = false;
                        Button4.Enabled = false;
                        Button47.Enabled = false;
                        Button48.Enabled = true;
                        TextBox1.Enabled = false;
                        GroupBox1.Enabled = false;
                        GroupBox2.Enabled = false;
                        GroupBox3.Enabled = true;
                        GroupBox4.Enabled = true;
                        ComboBox1.Enabled = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Starts polling: Timer1 begins sending bulk queries, every received byte raises
        /// DataReceived, and the controls switch to TIMER mode. It is reachable only in OPEN mode.
        /// </summary>
        private void Button47_Click(object sender, EventArgs e)
        {
            Timer1.Start();
            SerialPort1.ReceivedBytesThreshold = 1;
            EnableSet(MODE.TIMER);
        }

        /// <summary>
        /// Stops polling and returns to OPEN mode. The port stays open and the arrays keep their
        /// last values.
        /// </summary>
        private void Button48_Click(object sender, EventArgs e)
        {
            Timer1.Stop();
            EnableSet(MODE.OPEN);
        }

        #region "機能"
        /// <summary>
        ///DIPPLCのポートを探します。
        /// GetPortNamesで取得したポートを順にDipPlcCheckで確認します。
        /// </summary>
        /// <param name="startNum">開始番号</param>
        /// <param name="endNum">終了番号</param>
        /// <returns>応答があったポート名の一覧</returns>
        public List<string> DipPlcSearch(int startNum, int endNum)
        {
            // ポートオープンしてたら処理しない。
            if (SerialPort1.IsOpen)
            {
                // Probing reuses the one SerialPort1 and changes its PortName, so the port must be
                // closed first.
                throw new Exception("ポートが開いています。閉じてから行ってください。");
            }

            var portList = new List<string>();
            // The order check is the only use of startNum and endNum here.
            if (startNum > endNum)
            {
                throw new ArgumentException("開始番号は終了番号より小さくしてください。");
            }

            // 最初に、使用できるポートを取得
            string[] portNames = System.IO.Ports.SerialPort.GetPortNames();
            // Each name is probed in the order the system lists them. A port that cannot be
            // opened, or that does not answer "X00?", is left out, so the result may be empty.
            foreach (var name in portNames)
            {
                if (DipPlcCheck(name))
                {
                    portList.Add(name);
                }
            }

            // The list holds only names for which DipPlcCheck returned true.
            return portList;
        }

        /// <summary>
        /// ポート探すだけ
        /// </summary>
        /// <param name="startNum"></param>
        /// <param name="endNum"></param>
        /// <returns></returns>
        public List<string> PortSearch(int startNum, int endNum)
        {
            // ポートオープンしてたら処理しない。
            if (SerialPort1.IsOpen)
            {
                // Same preconditions as DipPlcSearch, but each port only has to open and close; no
                // command is sent.
                throw new Exception("ポートが開いています。閉じてから行ってください。");
            }

            var portList = new List<string>();
            if (startNum > endNum)
            {
                throw new ArgumentException("開始番号は終了番号より小さくしてください。");
            }

            // 最初に、使用できるポートを取得
            string[] portNames = System.IO.Ports.SerialPort.GetPortNames();
            // PortCheck returns true for any port that opens, whether or not a device answers on
            // it.
            foreach (var name in portNames)
            {
                if (PortCheck(name))
                {
                    portList.Add(name);
                }
            }

            return portList;
        }

        /// <summary>
        /// PLCポートからの応答があったかを調べます。
        /// </summary>
        /// <param name="number">確認ポート番号</param>
        /// <returns>確認結果</returns>
        /// <remarks>自動認識用の機能</remarks>
        public bool DipPlcCheck(int number)
        {
            // ポートオープンしてたら処理しない。
            if (SerialPort1.IsOpen)
            {
                // Builds the name "COM" plus the number and probes it exactly like
                // DipPlcCheck(string): open, send "X00?", read lines until a timeout, and look for
                // "X00:".
                throw new Exception("ポートが開いています。閉じてから行ってください。");
            }

            string valueData;
            string retData = "";
            bool retON = false;
            // The receive threshold is saved so it can be put back on every way out of the method,
            // both the early return and the finally block.
            int tmpNumber = SerialPort1.ReceivedBytesThreshold;

            if (number <= 0)
            {
                throw new ArgumentOutOfRangeException("ポート番号が０以下です！");
            }

            SerialPort1.PortName = "COM" + number;
            // A threshold of 100 bytes keeps a short probe reply from raising DataReceived. The
            // handler would otherwise ReadExisting the reply before ReadLine could see it.
            SerialPort1.ReceivedBytesThreshold = 100;
            try
            {
                SerialPort1.Open();
                // Discards whatever was already waiting so only the reply to the probe is read.
                SerialPort1.ReadExisting();
                retON = true;
            }
            catch (UnauthorizedAccessException)
            {
                retON = false;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                retON = false;
            }
            catch (System.ArgumentException)
            {
                retON = false;
            }
            catch (System.InvalidOperationException)
            {
                retON = false;
            }
            catch (System.IO.IOException)
            {
                retON = false;
            }

            // If the port could not be opened it is still closed, so only the threshold needs to
            // be put back.
            if (retON == false)
            {
                SerialPort1.ReceivedBytesThreshold = tmpNumber;
                return false;
            }

            try
            {
                // 書込み問い合わせ
                valueData = "X00?";

                // WriteLine appends NewLine, so "X00?" goes out with CR LF.
                SerialPort1.WriteLine(valueData);

                // 処理はこっちでまってます。
                // 遅かったら・・・
                System.Threading.Thread.Sleep(50);
                // Reads lines until ReadLine gets no complete line within ReadTimeout (500 ms) and
                // throws TimeoutException. That exception is the normal way out of this loop.
                while (true)
                {
                    retData += SerialPort1.ReadLine() + "\n";
                }
            }
            catch (TimeoutException)
            {
                // The probe succeeds if any line contains "X00:", such as the reply " X00:0".
                if (retData.IndexOf("X00:") >= 0)
                {
                    retON = true;
                }
                else
                {
                    retON = false;
                }

            }

            finally
            {
                // Runs on every way out of the second try, closing the port and restoring the
                // threshold, so the caller gets SerialPort1 closed and with its previous
                // threshold.
                SerialPort1.Close();
                SerialPort1.ReceivedBytesThreshold = tmpNumber;
            }

            return retON;
        }

        /// <summary>
        /// PLCポートからの応答があったかを調べます。
        /// </summary>
        /// <param name="portname">確認ポート名</param>
        /// <returns>確認結果</returns>
        /// <remarks>自動認識用の機能</remarks>
        public bool DipPlcCheck(string portname)
        {
            // ポートオープンしてたら処理しない。
            if (SerialPort1.IsOpen)
            {
                // Same probe as DipPlcCheck(int) but with the name supplied as given. DipPlcSearch
                // calls this overload with each name from GetPortNames.
                throw new Exception("ポートが開いています。閉じてから行ってください。");
            }

            string valueData;
            string retData = "";
            bool retON = false;
            // Saved here and restored on both the early return and in finally.
            int tmpNumber = SerialPort1.ReceivedBytesThreshold;

            SerialPort1.PortName = portname;
            // Stops DataReceived from consuming the probe reply; see the number overload above.
            SerialPort1.ReceivedBytesThreshold = 100;
            try
            {
                SerialPort1.Open();
                // Drops stale input before the probe is sent.
                SerialPort1.ReadExisting();
                retON = true;
            }
            catch (UnauthorizedAccessException)
            {
                retON = false;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                retON = false;
            }
            catch (System.ArgumentException)
            {
                retON = false;
            }
            catch (System.InvalidOperationException)
            {
                retON = false;
            }
            catch (System.IO.IOException)
            {
                retON = false;
            }

            // Open failed, so the port is already closed; only the threshold is restored.
            if (retON == false)
            {
                SerialPort1.ReceivedBytesThreshold = tmpNumber;
                return false;
            }

            try
            {
                // 書込み問い合わせ
                valueData = "X00?";

                // Sends "X00?" with the CR LF from NewLine.
                SerialPort1.WriteLine(valueData);

                // 処理はこっちでまってます。
                // 遅かったら・・・
                System.Threading.Thread.Sleep(50);
                // Loops until ReadLine times out after 500 ms without a full line, collecting each
                // line with "\n" after it.
                while (true)
                {
                    retData += SerialPort1.ReadLine() + "\n";
                }
            }
            catch (TimeoutException)
            {
                // A reply containing "X00:" anywhere in the collected text counts as a device
                // answer.
                if (retData.IndexOf("X00:") >= 0)
                {
                    retON = true;
                }
                else
                {
                    retON = false;
                }

            }

            finally
            {
                // Always leaves the port closed with its saved threshold, so PortSearch can go on
                // to the next name.
                SerialPort1.Close();
                SerialPort1.ReceivedBytesThreshold = tmpNumber;
            }

            return retON;
        }

        /// <summary>
        /// 実在するポートかを確認します。
        /// </summary>
        /// <param name="number">確認ポート番号</param>
        /// <returns>確認結果</returns>
        public bool PortCheck(int number)
        {
            // ポートオープンしてたら処理しない。
            if (SerialPort1.IsOpen)
            {
                // Checks only that "COM" plus the number can be opened; no data is exchanged, and
                // the port is closed again before returning true.
                throw new Exception("ポートが開いています。閉じてから行ってください。");
            }

            if (number <= 0)
            {
                throw new System.ArgumentOutOfRangeException("ポート番号が０以下です！");
            }

            // Setting PortName is safe only while closed, which the check above ensures.
            SerialPort1.PortName = "COM" + number;

            try
            {
                // Close straight after Open leaves SerialPort1 closed for the next check.
                SerialPort1.Open();
                SerialPort1.Close();
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                return false;
            }
            catch (System.ArgumentException)
            {
                return false;
            }
            catch (System.InvalidOperationException)
            {
                return false;
            }
            catch (System.IO.IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// 実在するポートかを確認します。
        /// </summary>
        /// <param name="portname">確認ポート名</param>
        /// <returns>確認結果</returns>
        public bool PortCheck(string portname)
        {
            // ポートオープンしてたら処理しない。
            if (SerialPort1.IsOpen)
            {
                // Same open-and-close test as the number overload, using the name as given.
                throw new Exception("ポートが開いています。閉じてから行ってください。");
            }

            SerialPort1.PortName = portname;

            try
            {
                // If Open succeeds, the port is closed right away and counted as present.
                SerialPort1.Open();
                SerialPort1.Close();
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                return false;
            }
            catch (System.ArgumentException)
            {
                return false;
            }
            catch (System.InvalidOperationException)
            {
                return false;
            }
            catch (System.IO.IOException)
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Every text command ends with CR LF (PG_SET), the line ending the device replies with as
        /// well.
        /// </summary>
        private const string EXE_CMD = "R" + vbCr + vbLf;
        private const string EXE_PAUSE = "\u0003";
        private const string EXE_RESTART = "\u0001";

        private const string EXE_RESET = "\0";
        private const string EXE_VIEW = "V" + vbCr + vbLf;
        private const string SET_AD4 = "X04A" + vbCr + vbLf;
        private const string SET_AD5 = "X05A" + vbCr + vbLf;
        private const string SET_DI4 = "X04D" + vbCr + vbLf;
        private const string SET_DI5 = "X05D" + vbCr + vbLf;
        private const string GET_LIST = "L" + vbCr + vbLf;
        private const string GET_LIST_NUM = "L";
        /// <summary>
        /// Also used as SerialPort1.NewLine and to end each echoed line in RichTextBox1.
        /// </summary>
        private const string PG_SET = vbCr + vbLf;
        private const string PG_INS = "I" + vbCr + vbLf;

        /// <summary>
        /// Query slots that Timer1_Tick cycles through; DEV_C_VAL is the last slot and marks where
        /// DeviceFlag wraps to 0.
        /// </summary>
        private const int DEV_X_VAL = 0;
        private const int DEV_Y_VAL = 1;
        private const int DEV_M_VAL = 2;
        private const int DEV_D_VAL = 3;
        private const int DEV_T_VAL = 4;
        private const int DEV_C_VAL = 5;

        private int RecvPos = 0;
        private bool CrFlag = false;

        /// <summary>
        /// The next query slot for Timer1_Tick, always from 0 to 5.
        /// </summary>
        private int DeviceFlag = 0;
        private string RecvData;
        /// <summary>
        /// Received text not yet split into lines. It is only read and changed in AnalyzeText,
        /// which runs on the UI thread through BeginInvoke.
        /// </summary>
        private System.Text.StringBuilder sb = new System.Text.StringBuilder();

        /// <summary>
        /// X0 to X7, filled from eight-character bulk replies or single "Xnn:" lines.
        /// </summary>
        private System.Collections.BitArray X_array = new System.Collections.BitArray(8);

        /// <summary>
        /// Y0 to Y5; a bulk reply fills only these six from the rightmost six characters.
        /// </summary>
        private System.Collections.BitArray Y_array = new System.Collections.BitArray(6);
        /// <summary>
        /// D0 to D7, stored as ints but parsed as 16-bit hex, so values stay between -32768 and
        /// 32767.
        /// </summary>
        private int[] D_array = new int[8];

        /// <summary>
        /// M0 to M63, filled from eight groups of eight bits.
        /// </summary>
        private System.Collections.BitArray M_array = new System.Collections.BitArray(64);

        /// <summary>
        /// T0 to T15, filled from two groups of eight bits.
        /// </summary>
        private System.Collections.BitArray T_array = new System.Collections.BitArray(16);

        /// <summary>
        /// C0 to C7, filled from a single group of eight bits.
        /// </summary>
        private System.Collections.BitArray C_array = new System.Collections.BitArray(8);
    }
}
