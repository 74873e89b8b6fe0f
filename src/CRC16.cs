/*
 * Computes the Modbus CRC-16 (initial value 0xFFFF, reflected polynomial 0xA001) over every byte
 * except the last two. It writes the result into those two slots, low byte first, and returns the
 * same array, which must hold at least two bytes.
 */
namespace FENDARIA
{
    class CRC16
    {
        public static byte[] AddCRC(byte[] data)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < data.Length - 2; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) != 0)
                    {
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    }
                    else
                    {
                        crc = (ushort)(crc >> 1);
                    }
                }
            }
            data[data.Length - 2] = (byte)(crc & 0xFF);      // 低字节  
            data[data.Length - 1] = (byte)((crc >> 8) & 0xFF);   // 高字节  
            return data;
        }
    }
}
