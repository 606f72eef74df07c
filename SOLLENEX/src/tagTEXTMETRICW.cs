/*
 * Opaque 60-byte value type whose private int field has no accessors.
 */
using System.Runtime.InteropServices;

#region Structs
[StructLayout(LayoutKind.Sequential, Size=60)]
internal struct tagTEXTMETRICW
{
    private int _dummy;
}
#endregion
