/*
 * A struct with a fixed sequential field layout that carries serial-line settings to and from
 * native code. Its bitvector1 field packs fourteen flag fields into one 32-bit word. Each flag
 * property reads its field by masking and dividing by the field's lowest bit. It writes the field
 * by multiplying the value up to that position and OR-ing it with the other bits left unchanged.
 */
using System.Runtime.InteropServices;

namespace Jalmetix.Helpers.Printing
{
    /// <summary>
    /// Sequential layout with 4-byte packing fixes each field's offset, so reordering, adding or
    /// resizing fields changes what native code reads.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 4)]
    public struct DCB
    {
        public uint DCBlength;
        public uint BaudRate;
        /// <summary>
        /// Bit map: bits 0-3 and 6-11 are single flags, bits 4-5 are fDtrControl, bits 12-13 are
        /// fRtsControl, bit 14 is fAbortOnError and bits 15-31 are fDummy2.
        /// </summary>
        public uint bitvector1;
        public ushort wReserved;
        public ushort XonLim;
        public ushort XoffLim;
        public byte ByteSize;
        public byte Parity;
        public byte StopBits;
        public byte XonChar;
        public byte XoffChar;
        public byte ErrorChar;
        public byte EofChar;
        public byte EvtChar;
        public ushort wReserved1;

        /// <summary>
        /// Setters do not mask the incoming value, so a one-bit flag must be set to 0 or 1; setting
        /// fBinary to 3 would also set fParity.
        /// </summary>
        public uint fBinary { get { return bitvector1 & 1; } set { bitvector1 = value | (bitvector1 & ~1u); } }
        public uint fParity { get { return (bitvector1 & 2) / 2; } set { bitvector1 = (value * 2) | (bitvector1 & ~2u); } }
        public uint fOutxCtsFlow { get { return (bitvector1 & 4) / 4; } set { bitvector1 = (value * 4) | (bitvector1 & ~4u); } }
        public uint fOutxDsrFlow { get { return (bitvector1 & 8) / 8; } set { bitvector1 = (value * 8) | (bitvector1 & ~8u); } }
        /// <summary>
        /// Two-bit field with a range of 0-3: if bitvector1 is 0x20, then (0x20 &amp; 48) / 16
        /// gives 2.
        /// </summary>
        public uint fDtrControl { get { return (bitvector1 & 48) / 16; } set { bitvector1 = (value * 16) | (bitvector1 & ~48u); } }
        public uint fDsrSensitivity { get { return (bitvector1 & 64) / 64; } set { bitvector1 = (value * 64) | (bitvector1 & ~64u); } }
        public uint fTXContinueOnXoff { get { return (bitvector1 & 128) / 128; } set { bitvector1 = (value * 128) | (bitvector1 & ~128u); } }
        public uint fOutX { get { return (bitvector1 & 256) / 256; } set { bitvector1 = (value * 256) | (bitvector1 & ~256u); } }
        public uint fInX { get { return (bitvector1 & 512) / 512; } set { bitvector1 = (value * 512) | (bitvector1 & ~512u); } }
        public uint fErrorChar { get { return (bitvector1 & 1024) / 1024; } set { bitvector1 = (value * 1024) | (bitvector1 & ~1024u); } }
        public uint fNull { get { return (bitvector1 & 2048) / 2048; } set { bitvector1 = (value * 2048) | (bitvector1 & ~2048u); } }
        /// <summary>
        /// Two-bit field in bits 12-13: setting 1 stores 4096, and setting 3 stores 12288.
        /// </summary>
        public uint fRtsControl { get { return (bitvector1 & 12288) / 4096; } set { bitvector1 = (value * 4096) | (bitvector1 & ~12288u); } }
        public uint fAbortOnError { get { return (bitvector1 & 16384) / 16384; } set { bitvector1 = (value * 16384) | (bitvector1 & ~16384u); } }
        public uint fDummy2 { get { return (bitvector1 & 4294934528) / 32768; } set { bitvector1 = (value * 32768) | (bitvector1 & ~4294934528u); } }
    }
}
