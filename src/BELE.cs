/*
 * Reads 16- and 32-bit integers from a byte array at a given offset, in high-byte-first or
 * low-byte-first order, and writes a 16-bit value high byte first. Each method is a standalone
 * static helper with no shared state, and none checks bounds, so an offset too close to the array
 * end throws.
 */
using System;

namespace CALDAVIA
{
	public class BELE
    {
        internal static Int16 be2i16(byte[] bb, int a)
        {
            UInt16 u = 0;
            u |= (UInt16)(bb[a++] << 8);
            u |= bb[a];
            // Casting reinterprets the bits: bytes FF FE give 0xFFFE, returned as -2.
            return (Int16)u;
        }
        internal static UInt16 be2u16(byte[] bb, int a)
        {
            UInt16 u = 0;
            u |= (UInt16)(bb[a++] << 8);
            u |= bb[a];
            return u;
        }
        internal static UInt16 le2u16(byte[] bb, int a)
        {
            UInt16 u = 0;
            u |= bb[a++];
            u |= (UInt16)(bb[a] << 8);
            return u;
        }
        internal static UInt32 be2u32(byte[] bb, int i)
        {
            UInt32 u = 0;
            u |= (UInt32)(bb[i]) << 24;
            u |= (UInt32)(bb[i + 1]) << 16;
            u |= (UInt32)(bb[i + 2]) << 8;
            u |= bb[i + 3];
            return u;
        }
        internal static Int32 be2i32(byte[] bb, int i)
        {
            UInt32 u = 0;
            u |= (UInt32)(bb[i]) << 24;
            u |= (UInt32)(bb[i + 1]) << 16;
            u |= (UInt32)(bb[i + 2]) << 8;
            u |= bb[i + 3];
            return (Int32)u;
        }
        internal static UInt32 le2u32(byte[] bb, int i)
        {
            UInt32 u = 0;
            u |= bb[i++];
            u |= ((UInt32)bb[i++] << 8);
            u |= ((UInt32)bb[i++] << 16);
            u |= ((UInt32)bb[i] << 24);
            return u;
        }
        internal static Int32 le2i32(byte[] bb, int i)
        {
            Int32 u = 0;
            u |= bb[i++];
            u |= (bb[i++] << 8);
            u |= (bb[i++] << 16);
            // The last byte lands in the sign bit, so a last byte of 0x80 or more gives a negative
            // result.
            u |= (bb[i] << 24);
            return u;
        }
        internal static Int16 le2i16(byte[] bb, int a)
        {
            Int32 u = 0;
            u |= bb[a++];
            u |= (bb[a] << 8);
            return (Int16)u;
        }
        internal static void int2be(byte[] bb, int v, int a)
        {
            // Only the low 16 bits of v are stored, high byte first: 0x12345 writes 0x23 then
            // 0x45.
            bb[a] = (byte)(v >> 8);
            bb[a + 1] = (byte)(v);
        }
	}
}
