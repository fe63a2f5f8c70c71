/*
 * A 128-bit vector held as two ulong halves; the Neon helpers put the lower-numbered lanes in
 * ULong0.
 */
namespace Unity.Burst.Intrinsics
{
    public struct v128
    {
        public ulong ULong0;
        public ulong ULong1;

        public v128(ulong a0, ulong a1)
        {
            ULong0 = a0;
            ULong1 = a1;
        }
    }
}
