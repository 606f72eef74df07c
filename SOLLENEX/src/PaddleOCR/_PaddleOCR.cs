/*
 * Declares opaque value types in the PaddleOCR namespace, each sized only by its StructLayout Size
 * attribute. None of them exposes any field.
 */
using System.Runtime.InteropServices;

namespace PaddleOCR {
    #region Structs
    /// <summary>
    /// Size pads the struct to 256 bytes, well beyond its single 8-byte long field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=256)]
    internal struct StructureTableRecognizer
    {
        private long _dummy;
    }

    /// <summary>
    /// At 8 bytes, the size matches the lone long field exactly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=8)]
    internal struct TablePadImg
    {
        private long _dummy;
    }

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=88)]
    internal struct TablePostProcessor
    {
        private long _dummy;
    }

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Size=8)]
    internal struct TableResizeImg
    {
        private long _dummy;
    }
    #endregion
}
