using System.Text;
using UnityEngine;

namespace ServerNamespace {
    /// <summary>
    /// Static helpers for checksums: CRC32 (its lookup array filled once, on first use) and MD5 (hex).
    /// </summary>
    public static class Hash {

        // A lookup array used for CRC32 calculations.
        private static readonly uint[] CRC32Table = MakeCRC32Table();

        // Fills the lookup array for the reflected polynomial 0xEDB88320.
        private static uint[] MakeCRC32Table() {
            uint[] table = new uint[256];
            for (uint i = 0; i < 256; i++) {
                uint c = i;
                for (int k = 0; k < 8; k++) {
                    c = ((c & 1) != 0 ? (0xEDB88320 ^ (c >> 1)) : (c >> 1));
                }
                table[i] = c;
            }
            return table;
        }

        // The CRC32 of a string's UTF-8 bytes.
        public static uint CRC32(string text) {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(text)) {
                crc = CRC32Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            return crc ^ 0xFFFFFFFF;
        }

        // The MD5 of a string's UTF-8 bytes, as lower-case hex.
        public static string MD5(string text) {
            byte[] hash = System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text));
            StringBuilder hex = new StringBuilder();
            foreach (byte b in hash) {
                hex.Append(b.ToString("x2"));
            }
            return hex.ToString();
        }

    }
}
