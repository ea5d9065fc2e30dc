using UnityEngine;

namespace ServerNamespace {
    /// <summary>
    /// Static helpers for checksums. The CRC32 lookup array starts as null and nothing shown here
    /// fills it.
    /// </summary>
    public static class Hash {

        // A lookup array used for CRC32 calculations.
        private static readonly uint[] CRC32Table = null;

    }
}
