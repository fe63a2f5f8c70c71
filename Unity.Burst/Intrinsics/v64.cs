/*
 * ULong0, SLong0 and Double0 all sit at offset 0, so each constructor writes all 64 bits and any
 * field reads them back, with -1 reading as ulong.MaxValue.
 */
using System.Runtime.InteropServices;

namespace Unity.Burst.Intrinsics
{
    [StructLayout(LayoutKind.Explicit)]
    public struct v64
    {
        [FieldOffset(0)]
        public ulong ULong0;

        [FieldOffset(0)]
        public long SLong0;

        [FieldOffset(0)]
        public double Double0;

        public v64(ulong a0)
        {
            ULong0 = a0;
        }

        public v64(long a0)
        {
            SLong0 = a0;
        }

        public v64(double a0)
        {
            Double0 = a0;
        }
    }
}
