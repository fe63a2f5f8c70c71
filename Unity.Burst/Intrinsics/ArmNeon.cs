/*
 * Emulates AArch64 Neon vector operations in plain C# by treating each 64-bit half of a v64 or
 * v128 as packed lanes of 8, 16, 32 or 64 bits. Public wrappers pick a lane width and pass each
 * ULong half to a private helper, and the q forms do ULong0 and ULong1 separately. Reverse, Equal,
 * Lookup and NarrowHigh describe one output lane as a function of its index. Lanes packs those
 * lanes into a ulong, with lane 0 in the lowest bits, and Lane and Mask cut fields out of the
 * inputs. The double operations call Math directly.
 */
using System;
using System.Diagnostics;

namespace Unity.Burst.Intrinsics
{
    public static partial class Arm
    {
        public partial class Neon
        {
            /// <summary>
            /// Reverse with group 64 and 8-bit lanes maps lane i to lane i ^ 7, so
            /// 0x0102030405060708 becomes 0x0807060504030201; the other vrev forms change only the
            /// lane width and the group size.
            /// </summary>
            [DebuggerStepThrough]
            public static v64 vrev64_s8(v64 a0) => new v64(Reverse(a0.ULong0, 8, 64));

            [DebuggerStepThrough]
            public static v128 vrev64q_s8(v128 a0) => new v128(Reverse(a0.ULong0, 8, 64), Reverse(a0.ULong1, 8, 64));

            [DebuggerStepThrough]
            public static v64 vrev64_s16(v64 a0) => new v64(Reverse(a0.ULong0, 16, 64));

            [DebuggerStepThrough]
            public static v128 vrev64q_s16(v128 a0) => new v128(Reverse(a0.ULong0, 16, 64), Reverse(a0.ULong1, 16, 64));

            [DebuggerStepThrough]
            public static v64 vrev64_s32(v64 a0) => new v64(Reverse(a0.ULong0, 32, 64));

            [DebuggerStepThrough]
            public static v128 vrev64q_s32(v128 a0) => new v128(Reverse(a0.ULong0, 32, 64), Reverse(a0.ULong1, 32, 64));

            [DebuggerStepThrough]
            public static v64 vrev32_s8(v64 a0) => new v64(Reverse(a0.ULong0, 8, 32));

            [DebuggerStepThrough]
            public static v128 vrev32q_s8(v128 a0) => new v128(Reverse(a0.ULong0, 8, 32), Reverse(a0.ULong1, 8, 32));

            /// <summary>
            /// Here group/e - 1 is 1, so each pair of 16-bit lanes swaps: 0x1111222233334444
            /// becomes 0x2222111144443333.
            /// </summary>
            [DebuggerStepThrough]
            public static v64 vrev32_s16(v64 a0) => new v64(Reverse(a0.ULong0, 16, 32));

            [DebuggerStepThrough]
            public static v128 vrev32q_s16(v128 a0) => new v128(Reverse(a0.ULong0, 16, 32), Reverse(a0.ULong1, 16, 32));

            [DebuggerStepThrough]
            public static v64 vrev16_s8(v64 a0) => new v64(Reverse(a0.ULong0, 8, 16));

            [DebuggerStepThrough]
            public static v128 vrev16q_s8(v128 a0) => new v128(Reverse(a0.ULong0, 8, 16), Reverse(a0.ULong1, 8, 16));

            /// <summary>
            /// Each index byte in a1 below 8 picks that byte of a0, and any larger index, such as 8
            /// or 0x80, gives 0 because the fallback is 0.
            /// </summary>
            [DebuggerStepThrough]
            public static v64 vtbl1_s8(v64 a0, v64 a1) => new v64(Lookup(a0.ULong0, a1.ULong0, 0));

            /// <summary>
            /// a0 is the fallback, so lanes whose index in a2 is 8 or more keep a0's byte instead
            /// of becoming 0.
            /// </summary>
            [DebuggerStepThrough]
            public static v64 vtbx1_s8(v64 a0, v64 a1, v64 a2) => new v64(Lookup(a1.ULong0, a2.ULong0, a0.ULong0));

            /// <summary>
            /// The two flags select subtraction and rounding: the add forms pass false, false, and
            /// the r forms add half of the discarded low part before narrowing.
            /// </summary>
            [DebuggerStepThrough]
            public static v128 vaddhn_high_s16(v64 a0, v128 a1, v128 a2) => NarrowHigh(a0, a1, a2, 16, false, false);

            [DebuggerStepThrough]
            public static v128 vaddhn_high_s32(v64 a0, v128 a1, v128 a2) => NarrowHigh(a0, a1, a2, 32, false, false);

            [DebuggerStepThrough]
            public static v128 vaddhn_high_s64(v64 a0, v128 a1, v128 a2) => NarrowHigh(a0, a1, a2, 64, false, false);

            [DebuggerStepThrough]
            public static v128 vraddhn_high_s16(v64 a0, v128 a1, v128 a2) => NarrowHigh(a0, a1, a2, 16, false, true);

            [DebuggerStepThrough]
            public static v128 vraddhn_high_s32(v64 a0, v128 a1, v128 a2) => NarrowHigh(a0, a1, a2, 32, false, true);

            [DebuggerStepThrough]
            public static v128 vraddhn_high_s64(v64 a0, v128 a1, v128 a2) => NarrowHigh(a0, a1, a2, 64, false, true);

            [DebuggerStepThrough]
            public static v128 vsubhn_high_s16(v64 a0, v128 a1, v128 a2) => NarrowHigh(a0, a1, a2, 16, true, false);

            [DebuggerStepThrough]
            public static v128 vsubhn_high_s32(v64 a0, v128 a1, v128 a2) => NarrowHigh(a0, a1, a2, 32, true, false);

            [DebuggerStepThrough]
            public static v128 vsubhn_high_s64(v64 a0, v128 a1, v128 a2) => NarrowHigh(a0, a1, a2, 64, true, false);

            [DebuggerStepThrough]
            public static v128 vrsubhn_high_s16(v64 a0, v128 a1, v128 a2) => NarrowHigh(a0, a1, a2, 16, true, true);

            [DebuggerStepThrough]
            public static v128 vrsubhn_high_s32(v64 a0, v128 a1, v128 a2) => NarrowHigh(a0, a1, a2, 32, true, true);

            [DebuggerStepThrough]
            public static v128 vrsubhn_high_s64(v64 a0, v128 a1, v128 a2) => NarrowHigh(a0, a1, a2, 64, true, true);

            /// <summary>
            /// Computes a0 + a1*a2 with a single rounding, so the low bits of the product survive.
            /// </summary>
            [DebuggerStepThrough]
            public static v64 vfma_f64(v64 a0, v64 a1, v64 a2) => new v64(Math.FusedMultiplyAdd(a1.Double0, a2.Double0, a0.Double0));

            [DebuggerStepThrough]
            public static v64 vfms_f64(v64 a0, v64 a1, v64 a2) => new v64(Math.FusedMultiplyAdd(-a1.Double0, a2.Double0, a0.Double0));

            /// <summary>
            /// Zero times infinity, which plain multiplication turns into NaN, gives 2 with the
            /// sign of the product, and CopySign keeps the sign of -0.0. Every other case, NaN
            /// included, is the ordinary product.
            /// </summary>
            [DebuggerStepThrough]
            public static double vmulxd_f64(double a0, double a1) => (a0 == 0 && double.IsInfinity(a1)) || (double.IsInfinity(a0) && a1 == 0) ? Math.CopySign(2.0, a0) * Math.CopySign(1.0, a1) : a0 * a1;

            [DebuggerStepThrough]
            public static v64 vmulx_f64(v64 a0, v64 a1) => new v64(vmulxd_f64(a0.Double0, a1.Double0));

            [DebuggerStepThrough]
            public static v64 vceq_s64(v64 a0, v64 a1) => new v64(Equal(a0.ULong0, a1.ULong0, 64));

            [DebuggerStepThrough]
            public static v128 vceqq_s64(v128 a0, v128 a1) => new v128(Equal(a0.ULong0, a1.ULong0, 64), Equal(a0.ULong1, a1.ULong1, 64));

            /// <summary>
            /// A lane becomes all ones only when all of its bits are zero.
            /// </summary>
            [DebuggerStepThrough]
            public static v64 vceqz_s8(v64 a0) => new v64(Equal(a0.ULong0, 0, 8));

            [DebuggerStepThrough]
            public static v128 vceqzq_s8(v128 a0) => new v128(Equal(a0.ULong0, 0, 8), Equal(a0.ULong1, 0, 8));

            [DebuggerStepThrough]
            public static v64 vceqz_s16(v64 a0) => new v64(Equal(a0.ULong0, 0, 16));

            [DebuggerStepThrough]
            public static v128 vceqzq_s16(v128 a0) => new v128(Equal(a0.ULong0, 0, 16), Equal(a0.ULong1, 0, 16));

            [DebuggerStepThrough]
            public static v64 vceqz_s32(v64 a0) => new v64(Equal(a0.ULong0, 0, 32));

            [DebuggerStepThrough]
            public static v128 vceqzq_s32(v128 a0) => new v128(Equal(a0.ULong0, 0, 32), Equal(a0.ULong1, 0, 32));

            [DebuggerStepThrough]
            public static v64 vceqz_s64(v64 a0) => new v64(Equal(a0.ULong0, 0, 64));

            [DebuggerStepThrough]
            public static v128 vceqzq_s64(v128 a0) => new v128(Equal(a0.ULong0, 0, 64), Equal(a0.ULong1, 0, 64));

            /// <summary>
            /// Sets the low e bits, for e from 1 to 64; with e = 64 the shift is 0 and every bit is
            /// set.
            /// </summary>
            private static ulong Mask(int e) => ulong.MaxValue >> (64 - e);

            private static ulong Lane(ulong a, int i, int e) => (a >> (i * e)) & Mask(e);

            /// <summary>
            /// Calls lane(i) once for each of the 64/e lanes; each value must fit in e bits, or its
            /// extra bits are ORed into the lanes above.
            /// </summary>
            private static ulong Lanes(int e, Func<int, ulong> lane)
            {
                ulong result = 0;
                for (int i = 0; i < 64 / e; i++)
                {
                    result |= lane(i) << (i * e);
                }
                return result;
            }

            /// <summary>
            /// XOR with group/e - 1 flips the index bits inside one group, which reverses lane
            /// order within each group and leaves the groups in place.
            /// </summary>
            private static ulong Reverse(ulong a, int e, int group) => Lanes(e, i => Lane(a, i ^ (group / e - 1), e));

            private static ulong Equal(ulong a, ulong b, int e) => Lanes(e, i => Lane(a, i, e) == Lane(b, i, e) ? Mask(e) : 0);

            /// <summary>
            /// An index is read as an unsigned byte, so only 0 to 7 address the table, and 0x80
            /// counts as out of range.
            /// </summary>
            private static ulong Lookup(ulong table, ulong indices, ulong fallback) => Lanes(8, i => Lane(indices, i, 8) < 8 ? Lane(table, (int)Lane(indices, i, 8), 8) : Lane(fallback, i, 8));

            /// <summary>
            /// a0 passes through as the low half. The high half has 128/e lanes of e/2 bits: the
            /// first 64/e come from the ULong0 halves of a1 and a2, the rest from their ULong1
            /// halves.
            /// </summary>
            private static v128 NarrowHigh(v64 a0, v128 a1, v128 a2, int e, bool subtract, bool round) => new v128(a0.ULong0, Lanes(e / 2, i =>
            {
                int n = 64 / e;
                ulong x = Lane(i < n ? a1.ULong0 : a1.ULong1, i % n, e), y = Lane(i < n ? a2.ULong0 : a2.ULong1, i % n, e);
                // The result wraps, is masked to e bits and keeps its upper half. With e = 32,
                // 0x10000 - 1 = 0xFFFF narrows to 0, but with rounding 0xFFFF + 0x8000 = 0x17FFF
                // narrows to 1. With e = 64 the wrap happens in the ulong addition itself.
                return (((subtract ? x - y : x + y) + (round ? 1UL << (e / 2 - 1) : 0)) & Mask(e)) >> (e / 2);
            }));
        }
    }
}
