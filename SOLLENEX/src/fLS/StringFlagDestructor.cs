/*
 * Opaque 16-byte value type whose private long field has no accessors.
 */
using System.Runtime.InteropServices;

namespace fLS {
    #region Structs
    [StructLayout(LayoutKind.Sequential, Size=16)]
    internal struct StringFlagDestructor
    {
        private long _dummy;
    }
    #endregion
}
