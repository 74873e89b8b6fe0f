/*
 * Tests how Modbus replies are cut out of the serial byte stream and parsed. Feed pushes raw
 * chunks into PollingManager.OnSerialDataReceived with a port that is never opened, and collects
 * each frame passed to PutDataReceived. The parser test calls
 * ModbusResponseParser.TryParseResponse on single frames.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace FENDARIA.Tests
{
    public class FrameTests
    {
        /// <summary>
        /// Builds a function 0x03 reply: address, 0x03, byte count, data, then two zero bytes that
        /// CRC16.AddCRC fills in. Four data bytes give a 9-byte frame.
        /// </summary>
        private static byte[] Reply(byte address, params byte[] data)
        {
            var frame = new byte[] { address, 0x03, (byte)data.Length }.Concat(data).Concat(new byte[2]).ToArray();
            return CRC16.AddCRC(frame);
        }

        private static List<byte[]> Feed(params byte[][] chunks)
        {
            var polling = new PollingManager(new SerialManager(), new List<Device> { new Device(1) });
            var frames = new List<byte[]>();
            polling.PutDataReceived += frames.Add;
            foreach (byte[] chunk in chunks)
                polling.OnSerialDataReceived(chunk);
            return frames;
        }

        [Fact]
        public void AReplySplitOverTwoChunksIsHandedOnOnceWhole()
        {
            byte[] reply = Reply(1, 0x01, 0x45, 0x00, 0x01);
            // Split after 4 of the 9 bytes, so the byte count has arrived but the data and CRC
            // come later.
            var frames = Feed(reply.Take(4).ToArray(), reply.Skip(4).ToArray());
            Assert.Equal(new[] { reply }, frames);
        }

        [Fact]
        public void TwoRepliesInOneChunkAreHandedOnSeparately()
        {
            // The second frame is an 8-byte function 0x06 write echo, so the splitter must know
            // that frame length too.
            byte[] first = Reply(1, 0x00, 0x0A), second = CRC16.AddCRC(new byte[] { 1, 0x06, 0x00, 0x03, 0x00, 0x14, 0, 0 });
            var frames = Feed(first.Concat(second).ToArray());
            Assert.Equal(new[] { first, second }, frames);
        }

        [Fact]
        public void ABadCrcOrAnUnknownFunctionHandsNothingOn()
        {
            byte[] bad = Reply(1, 0x00, 0x0A);
            bad[bad.Length - 1] ^= 0xFF;
            Assert.Empty(Feed(bad));
            // An 0x10 frame is not handed on, and the 3-byte start of a reply after it stays
            // incomplete.
            Assert.Empty(Feed(new byte[] { 1, 0x10, 0x00, 0x01, 0x00, 0x02, 0x11, 0x22 }, Reply(1, 0x00, 0x0A).Take(3).ToArray()));
        }

        [Fact]
        public void ParserReturnsReadDataAndWriteValueAndRefusesBadFrames()
        {
            Assert.True(ModbusResponseParser.TryParseResponse(Reply(2, 0x01, 0x45, 0x00, 0x02), out byte address, out byte[] data));
            Assert.Equal(2, address);
            Assert.Equal(new byte[] { 0x01, 0x45, 0x00, 0x02 }, data);

            // For a 0x06 echo the data returned is the 2-byte value written, 0x012C.
            Assert.True(ModbusResponseParser.TryParseResponse(CRC16.AddCRC(new byte[] { 3, 0x06, 0x00, 0x09, 0x01, 0x2C, 0, 0 }), out _, out data));
            Assert.Equal(new byte[] { 0x01, 0x2C }, data);

            byte[] badCrc = Reply(2, 0x00, 0x01);
            badCrc[3] = 0x07;
            Assert.False(ModbusResponseParser.TryParseResponse(badCrc, out _, out data));
            Assert.Null(data);
            Assert.False(ModbusResponseParser.TryParseResponse(Reply(2, 0x00, 0x01).Take(6).ToArray(), out _, out _));
            Assert.False(ModbusResponseParser.TryParseResponse(new byte[] { 2, 0x03, 0x00 }, out _, out _));
            // Function 0x83 is a Modbus exception reply. It fails, yet the address is still read
            // out.
            Assert.False(ModbusResponseParser.TryParseResponse(CRC16.AddCRC(new byte[] { 4, 0x83, 0x02, 0, 0 }), out address, out _));
            Assert.Equal(4, address);
        }
    }
}
