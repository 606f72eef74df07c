/*
 * Declares opaque value types that only reserve a fixed unmanaged size through StructLayout Size.
 * Their single private field has no accessors, so their contents are not read from managed code.
 */
using System.Runtime.InteropServices;

#region Structs
[StructLayout(LayoutKind.Sequential, Size=16)]
internal struct _CUSTOM_SYSTEM_EVENT_TRIGGER_CONFIG
{
    private long _dummy;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
internal struct _DEVICE_DATA_SET_RANGE
{
    private long _dummy;
}

[StructLayout(LayoutKind.Sequential, Size=28)]
internal struct _DEVICE_DSM_DEFINITION
{
    private int _dummy;
}

/// <summary>
/// Neither Ansi struct has string fields, so CharSet does not change their layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=28)]
internal struct _DEVICE_MANAGE_DATA_SET_ATTRIBUTES
{
    private int _dummy;
}

[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=36)]
internal struct _DEVICE_MANAGE_DATA_SET_ATTRIBUTES_OUTPUT
{
    private int _dummy;
}
#endregion
