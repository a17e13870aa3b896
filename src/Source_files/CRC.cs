using System.Security.Cryptography;

namespace Cyclic.Redundancy.Check
{
    /// <summary>
    /// CRC-32 (zip/IEEE: reflected polynomial 0xEDB88320, initial value and final xor 0xFFFFFFFF).
    /// The 4-byte hash is most significant byte first, so "123456789" gives cbf43926.
    /// </summary>
    public class CRC : HashAlgorithm
    {
        private static readonly uint[] Table = BuildTable();
        private uint crc;

        public CRC()
        {
            HashSizeValue = 32;
            Initialize();
        }

        public override void Initialize()
        {
            crc = 0xFFFFFFFF;
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            for (int i = ibStart; i < ibStart + cbSize; i++)
            {
                crc = Table[(crc ^ array[i]) & 0xFF] ^ (crc >> 8);
            }
        }

        protected override byte[] HashFinal()
        {
            uint value = crc ^ 0xFFFFFFFF;
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        private static uint[] BuildTable()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                }
                table[n] = c;
            }
            return table;
        }
    }
}
