// PLC のスタンドインです（実機の PLC の代わりに、Form1 の通信を試すためのものです）。
// シリアル回線の内容を標準入力から読み、応答を標準出力に返します。
// stubs/plc.sh が socat の疑似端末の後ろで起動します。
// デバイス X0-X7, Y0-Y5, M0-M63, D0-D7（16ビット）, T0-T15, C0-C7 を持ち、その状態から答えます。
// 応答のあとにはプロンプト「>」（実行中は「R>」）を改行なしで返します。
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace DipPic.Plc
{
    /// <summary>
    /// Main reads standard input in chunks of up to 256 bytes, acts at once on the control bytes
    /// 0x03, 0x01 and 0x00, drops CR, and buffers other bytes until LF, then passes the line to
    /// Execute. Execute tries the bulk query, the two-digit single query and the assignment
    /// patterns in that order before the fixed commands, and a line matching none of them is
    /// appended to programLines and echoed. The 0x00 reset zeroes the device values but keeps the
    /// stored lines and the running flag. Each answer is sent with CRLF and the prompt, then
    /// flushed.
    /// </summary>
    static class Program
    {
        private static readonly Dictionary<string, int[]> devices = new Dictionary<string, int[]>
        {
            { "X", new int[8] },
            { "Y", new int[6] },
            { "M", new int[64] },
            { "D", new int[8] },
            { "T", new int[16] },
            { "C", new int[8] },
        };

        // 保存したプログラム行
        private static readonly List<string> programLines = new List<string>();

        private static bool running = false;

        static void Main()
        {
            var input = Console.OpenStandardInput();
            var output = Console.OpenStandardOutput();
            var line = new StringBuilder();
            var data = new byte[256];
            int count;
            while ((count = input.Read(data, 0, data.Length)) > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    string answer = null;
                    switch (data[i])
                    {
                        case 0x03:
                            // 中断
                            running = false;
                            answer = "";
                            break;
                        case 0x01:
                            // 再開
                            running = true;
                            answer = "";
                            break;
                        case 0x00:
                            // リセット（デバイスをすべて0に戻す）
                            foreach (var values in devices.Values)
                            {
                                Array.Clear(values, 0, values.Length);
                            }
                            answer = "";
                            break;
                        case (byte)'\r':
                            break;
                        case (byte)'\n':
                            answer = Execute(line.ToString());
                            line.Clear();
                            break;
                        default:
                            line.Append((char)data[i]);
                            break;
                    }
                    if (answer != null)
                    {
                        var reply = Encoding.ASCII.GetBytes(answer + "\r\n" + (running ? "R>" : ">"));
                        output.Write(reply, 0, reply.Length);
                        output.Flush();
                    }
                }
            }
        }

        /// <summary>
        /// 1行のコマンドを実行して応答を返す
        /// </summary>
        private static string Execute(string line)
        {
            // 一括問合せ（X? など）
            Match match = Regex.Match(line, @"^([XYMDTC])\?$");
            if (match.Success)
            {
                string name = match.Groups[1].Value;
                return " " + name + ":" + AllValues(name, devices[name]);
            }

            // 個別取得（X03? など、番号は2桁）
            match = Regex.Match(line, @"^([XYMDTC])(\d{2})\?$");
            if (match.Success && int.Parse(match.Groups[2].Value) < devices[match.Groups[1].Value].Length)
            {
                string name = match.Groups[1].Value;
                int value = devices[name][int.Parse(match.Groups[2].Value)];
                return " " + name + match.Groups[2].Value + ":" + (name == "D" ? value.ToString("X4") : value.ToString());
            }

            // 変更（Y00=1, Y4=0, D00=100, D01=x1F）
            match = Regex.Match(line, @"^([XYMDTC])(\d{1,2})=(x[0-9A-Fa-f]{1,4}|\d{1,5})$");
            if (match.Success && int.Parse(match.Groups[2].Value) < devices[match.Groups[1].Value].Length)
            {
                string name = match.Groups[1].Value;
                string text = match.Groups[3].Value;
                int value = text.StartsWith("x") ? Convert.ToInt32(text.Substring(1), 16) : int.Parse(text);
                devices[name][int.Parse(match.Groups[2].Value)] = name == "D" ? value & 0xFFFF : (value == 0 ? 0 : 1);
                return "";
            }

            switch (line)
            {
                case "":
                    return "";
                case "R":
                    running = true;
                    return "";
                case "X04A":
                case "X05A":
                case "X04D":
                case "X05D":
                    return line;
                case "V":
                    var info = new List<string> { "PLC stand-in (stubs/Plc)" };
                    foreach (var device in devices)
                    {
                        info.Add(device.Key + ": " + device.Value.Length);
                    }
                    return string.Join("\r\n", info);
                case "L":
                    return string.Join("\r\n", programLines);
                case "NA":
                    programLines.Clear();
                    return "";
                default:
                    programLines.Add(line);
                    return line;
            }
        }

        /// <summary>
        /// 一括問合せの応答（番号の大きい方から8つずつ）
        /// </summary>
        private static string AllValues(string name, int[] values)
        {
            var text = new StringBuilder();
            if (name == "D")
            {
                foreach (int value in values)
                {
                    text.Append(value.ToString("X4") + "(" + value + ") ");
                }
                return text.ToString();
            }
            for (int group = 0; group * 8 < values.Length; group++)
            {
                for (int index = group * 8 + 7; index >= group * 8; index--)
                {
                    text.Append(index < values.Length ? values[index] : 0);
                }
                // M と T は8つごとに空白で区切る
                if (name == "M" || name == "T")
                {
                    text.Append(" ");
                }
            }
            return text.ToString();
        }
    }
}
