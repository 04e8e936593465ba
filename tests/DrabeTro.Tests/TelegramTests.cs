/*
 * Parses the telegram built by ZENVETOConf.toFSKByteArray, checks its framing, and then checks
 * which setting blocks it contains. TransferTests also uses Blocks to inspect the telegram that
 * was played.
 */
using System.Collections.Generic;
using System.Linq;
using DrabeTro;
using Xunit;

namespace DrabeTro.Tests
{
    /// <summary>The FSK telegram that ZENVETOConf builds: frame, header, blocks and checksums.</summary>
    public class TelegramTests
    {
        /// <summary>
        /// This is the byte sum modulo 256, and every region that is checked must come out to zero.
        /// </summary>
        static int Sum(IEnumerable<byte> bytes) => bytes.Sum(b => b) & 0xFF;

        /// <summary>Splits a telegram into its header and its blocks, checking the frame on the way.</summary>
        internal static List<byte[]> Blocks(byte[] telegram)
        {
            Assert.Equal(0x55, telegram[0]);
            // Bytes 1 and 2, low byte first, hold the length of everything between the three
            // leading bytes and the single final byte.
            Assert.Equal(telegram.Length - 4, telegram[1] | telegram[2] << 8);
            Assert.Equal(0, Sum(telegram));

            int count = telegram[4] - 2;
            // The header has 4 fixed bytes, one length byte per block and one more byte. For
            // example, 3 blocks give telegram[4] = 5, so count = 3, and an 8-byte header starting
            // 1, 5, 8, 8.
            var header = telegram.Skip(3).Take(count + 5).ToArray();
            Assert.Equal(new byte[] { 1, (byte)(count + 2), (byte)(count + 5), (byte)(count + 5) }, header.Take(4));
            Assert.Equal(0, Sum(header));
            // The header is sent twice in a row, so the blocks start after both copies, at 3 + 2 *
            // header length.
            Assert.Equal(header, telegram.Skip(3 + header.Length).Take(header.Length));

            var blocks = new List<byte[]>();
            int at = 3 + 2 * header.Length;
            foreach (byte length in header.Skip(4).Take(count))
            {
                var block = telegram.Skip(at).Take(length).ToArray();
                Assert.Equal(block.Length - 3, block[1]);
                Assert.Equal(0, Sum(block));
                blocks.Add(block);
                at += length;
            }
            // The block lengths must account for every byte except the single last one.
            Assert.Equal(telegram.Length - 1, at);
            return blocks;
        }

        [Fact]
        public void TelegramCarriesEachSettingAsACheckedBlock()
        {
            var conf = new ZENVETOConf
            {
                param_PIN = "1234",
                param_NumberDooropener = "12",
                param_NumberLight = "34",
                param_NewPIN = "5678",
            };
            conf.param_Calltarget[1] = "**21#";
            conf.param_Codes[0] = new ZENVETOCode { code = "4711" };

            var blocks = Blocks(conf.toFSKByteArray());

            Assert.Equal(new byte[] { 2, 9 }, blocks[0].Take(2));
            Assert.Equal(new byte[] { 4, 4, 1, 2, 3, 4 }, blocks[2].Take(6));
            Assert.Contains(blocks, b => b[0] == blocks.Last()[0] && b.Skip(2).Take(4).SequenceEqual(new byte[] { 5, 6, 7, 8 }));
        }

        [Fact]
        public void NewPinBlockIsLeftOutForDefaultOrShortPin()
        {
            var conf = new ZENVETOConf { param_PIN = "1234", param_NewPIN = "5678" };
            int withNewPin = Blocks(conf.toFSKByteArray()).Count;

            conf.param_NewPIN = "0000";
            Assert.Equal(withNewPin - 1, Blocks(conf.toFSKByteArray()).Count);
            conf.param_NewPIN = "123";
            Assert.Equal(withNewPin - 1, Blocks(conf.toFSKByteArray()).Count);
        }
    }
}
