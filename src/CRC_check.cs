/*
 * Computes a 16-bit CRC over bytes parsed from a hex string and returns it as four hex digits with
 * its two bytes swapped. Odd-length, empty or non-hex input parses to an empty array, so it yields
 * only the swapped starting value.
 */
using System;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Text;
using System.Security.Cryptography;

namespace CRC_check_lib
{
    public class CRC_check
    {
        public string crc_to_16(string strinput, ushort crc_value)
        {
            byte CRC1;
            ushort CRC16 = crc_value;

            byte[] finaldat = Getbytefromhexstring(strinput);


            for (int i = 0; i < finaldat.Length; i++)
            {
                // Bits are processed low first. Each byte is XORed into the low bits, then shifted
                // right eight times, XORing 0xA001 whenever the dropped bit was 1.
                CRC16 ^= finaldat[i];
                for (int n = 0; n < 8; n++)
                {
                    if ((CRC16 & 1) != 0)
                    {
                        CRC16 >>= 1;
                        CRC16 ^= 0xA001;
                    }
                    else
                    {
                        CRC16 >>= 1;
                    }
                }
            }

            // The left shift discards the high byte saved in CRC1, which then fills the emptied
            // low byte, so 0x1234 becomes 0x3412.
            CRC1 = (byte)(CRC16 >> 8);
            CRC16 <<= 8;
            CRC16 += CRC1;
            return CRC16.ToString("X4");
        }
        //将字符串转换为16进制数的byte[]
        public byte[] Getbytefromhexstring(string strinput)
        {
            byte[] ret = new byte[0];
            if (!String.IsNullOrEmpty(strinput) && strinput.Length % 2 == 0)
            {
                SoapHexBinary shb = null;

                try
                {
                    //如果strinput中存在非16进制的字符，这个函数就会抛出异常
                    shb = SoapHexBinary.Parse(strinput);

                    if (shb != null)
                    {
                        ret = shb.Value;
                    }

                }
                catch (Exception) { }
            }

            return ret;
        }

        //字符串转换为ASCII下的byte[]
        public byte[] StrToByte(string strinput)
        {
            return Encoding.ASCII.GetBytes(strinput);
        }
    }
}
