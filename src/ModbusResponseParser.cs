/*
 * Validates and unpacks Modbus RTU replies for function codes 03 and 06. ComputeCRC produces the
 * Modbus CRC-16, which TryParseResponse compares with the frame's two trailing bytes, sent low
 * byte first, before copying out the data bytes. Frames with a wrong length, a bad checksum or
 * another function code are rejected.
 */
using System;

namespace FENDARIA
{
    internal class ModbusResponseParser
    {
        /// <summary>
        /// Covers the first length bytes. Starting from 0xFFFF, each byte is XORed into the low
        /// bits, and the value is then shifted right eight times, XORing in 0xA001 whenever the bit
        /// shifted out is 1.
        /// </summary>
        public static ushort ComputeCRC(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int pos = 0; pos < length; pos++)
            {
                crc ^= data[pos];
                for (int i = 0; i < 8; i++)
                {
                    if ((crc & 0x0001) != 0)
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    else
                        crc >>= 1;
                }
            }
            return crc;
        }

        /// <summary>
        /// 解析单帧响应，返回是否成功，并输出地址和数据
        /// </summary>
        public static bool TryParseResponse(byte[] response, out byte address, out byte[] data)
        {
            // The outputs are set before any return, so on failure the caller gets address 0 and
            // null data.
            address = 0;
            data = null;

            // 基础长度校验
            if (response.Length < 5)
            {
                Console.WriteLine("数据长度不足，无法解析。");
                return false;
            }

            // A frame of five bytes or more is enough to read bytes 0 to 2 below.
            address = response[0];

            // 功能码 03（读保持寄存器）格式：地址(1) + FC(1) + ByteCount(1) + Data(N) + CRC(2)
            if (response[1] == 0x03)
            {
                byte byteCount = response[2];
                // For example, two registers give byteCount 4, so the frame must be exactly 3 + 4
                // + 2 = 9 bytes long.
                int expectedLength = 3 + byteCount + 2; // 地址 + FC + ByteCount + Data + CRC

                if (response.Length != expectedLength)
                {
                    Console.WriteLine($"帧长度不正确，期望{expectedLength}字节，实际{response.Length}字节");
                    return false;
                }

                ushort crcCalc = ComputeCRC(response, expectedLength - 2);
                // The received CRC is stored low byte first, so the last byte is shifted into the
                // high half.
                ushort crcRecv = (ushort)(response[expectedLength - 2] | (response[expectedLength - 1] << 8));
                if (crcCalc != crcRecv)
                {
                    Console.WriteLine("CRC 校验失败！");
                    return false;
                }

                data = new byte[byteCount];
                Array.Copy(response, 3, data, 0, byteCount);
                return true;
            }
            // 功能码 06（写单个寄存器）格式：地址(1) + FC(1) + 寄存器地址(2) + 寄存器值(2) + CRC(2)
            else if (response[1] == 0x06)
            {
                // Longer frames pass this check, and only their first eight bytes are used.
                if (response.Length < 8) return false;

                ushort crcCalc = ComputeCRC(response, 6);
                ushort crcRecv = (ushort)(response[6] | (response[7] << 8));
                if (crcCalc != crcRecv) return false;

                data = new byte[2];
                // Bytes 2 and 3 echo the register address; only the value in bytes 4 and 5 is
                // returned, in the order received.
                Array.Copy(response, 4, data, 0, 2); // 寄存器值
                return true;
            }
            return false; // 未知功能码
        }
    }
}
