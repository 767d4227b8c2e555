using System;
using System.Collections;
using System.Linq;
using Xunit;

namespace DipPic.Tests
{
    /// <summary>
    /// 受信した応答を Form1 が読み取る規則（AnalyzeText と cmdCheck）
    /// </summary>
    public class RuleTests
    {
        private static int[] On(BitArray bits)
        {
            return Enumerable.Range(0, bits.Length).Where(index => bits[index]).ToArray();
        }

        [Fact]
        public void BulkBitRepliesReadHighestNumberFirst()
        {
            using (var window = new Window())
            {
                // Bit replies give the highest number first within each group of eight. In
                // X:10000100 the first character is X7 and the sixth is X2. Y's six devices follow
                // two leading characters, so 00100001 sets Y5 and Y0.
                window.Receive(" X:10000100\r\n>");
                window.Receive(" Y:00100001\r\n>");
                // Each M group covers the next eight numbers. The first group's last character is
                // M0, the second group's first is M15, and the eighth group's seventh is M57.
                window.Receive(" M:00000001 10000000 00000000 00000000 00000000 00000000 00000000 00000010 \r\n>");
                window.Receive(" T:00000010 10000000 \r\n>");
                Assert.Equal(new[] { 1, 15 }, On(window.Field<BitArray>("T_array")));
                // 最後のグループのあとにスペースがない応答
                window.Receive(" T:00000001 10000000\r\n>");
                window.Receive(" C:01000000\r\n>");
                Assert.Equal(new[] { 2, 7 }, On(window.Field<BitArray>("X_array")));
                Assert.Equal(new[] { 0, 5 }, On(window.Field<BitArray>("Y_array")));
                Assert.Equal(new[] { 0, 15, 57 }, On(window.Field<BitArray>("M_array")));
                Assert.Equal(new[] { 0, 15 }, On(window.Field<BitArray>("T_array")));
                Assert.Equal(new[] { 6 }, On(window.Field<BitArray>("C_array")));
            }
        }

        [Fact]
        public void BulkDReplyReadsHexBetweenSeparators()
        {
            using (var window = new Window())
            {
                // Values come from the four hex digits, read as signed 16-bit numbers. FFFF gives
                // -1 even though the parentheses say 65535.
                window.Receive(" D:0064(100) 001F(31) FFFF(65535) 0000(0) 0001(1) 0000(0) 0000(0) 7FFF(32767) \r\n>");
                Assert.Equal(new[] { 100, 31, -1, 0, 1, 0, 0, 32767 }, window.Field<int[]>("D_array"));
            }
        }

        [Fact]
        public void OneDeviceRepliesSetOnlyThatDevice()
        {
            using (var window = new Window())
            {
                // A single-device reply changes only that index. X05:0 turns X5 back off after
                // X05:1, and D01:001F stores 31 in D_array[1].
                foreach (var reply in new[] { " X03:1", " X05:1", " X05:0", " Y02:1", " M02:1", " T01:1", " C02:1", " D01:001F" })
                {
                    window.Receive(reply + "\r\n>");
                }
                Assert.Equal(new[] { 3 }, On(window.Field<BitArray>("X_array")));
                Assert.Equal(new[] { 2 }, On(window.Field<BitArray>("Y_array")));
                Assert.Equal(new[] { 2 }, On(window.Field<BitArray>("M_array")));
                Assert.Equal(new[] { 1 }, On(window.Field<BitArray>("T_array")));
                Assert.Equal(new[] { 2 }, On(window.Field<BitArray>("C_array")));
                Assert.Equal(new[] { 0, 31, 0, 0, 0, 0, 0, 0 }, window.Field<int[]>("D_array"));
            }
        }

        [Fact]
        public void ReplySplitAcrossReadsIsJoined()
        {
            using (var window = new Window())
            {
                // Without a prompt nothing may be shown yet. The second part completes the reply,
                // and the text box then holds both parts joined.
                window.Receive(" X:0000");
                Assert.Equal("", window.Form.RichTextBox1.Text);
                window.Receive("0100\r\nR>");
                Assert.Equal(new[] { 2 }, On(window.Field<BitArray>("X_array")));
                Assert.Equal(" X:00000100\nR>", window.Form.RichTextBox1.Text.Replace("\r", ""));
            }
        }

        [Fact]
        public void MalformedDRepliesThrow()
        {
            // 例外のあとは受信バッファに行が残るので、画面を分ける
            using (var window = new Window())
            {
                // G is not a hex digit, and the bulk D reply lacks the ) after 100. Both must
                // raise a plain Exception with these messages.
                Assert.Equal("正しく数値に変換できませんでした。", Assert.Throws<Exception>(() => window.Receive(" D01:00G1\r\n>")).Message);
            }
            using (var window = new Window())
            {
                Assert.Equal("「)」が見つかりませんでした。", Assert.Throws<Exception>(() => window.Receive(" D:0064(100 001F\r\n>")).Message);
            }
        }
    }
}
