/*
 * Provides the unsigned, floating-point and single-lane variants of Neon intrinsics by forwarding
 * each one to its signed or full-vector counterpart. The forwarding works because these operations
 * only move or combine raw bits, so the same bit pattern gives the same result whatever type the
 * lanes are read as. The 64-bit lane accessors and the f64 lane forms ignore their lane index,
 * because a v64 holds exactly one 64-bit lane. The ARMv8.2 feature flag declared here is a
 * constant false.
 */
namespace Unity.Burst.Intrinsics
{
    public static partial class Arm
    {
        // Neon instructions for ARMv7-A NEON and ARMv8-A AArch32
        public partial class Neon
        {
            /// <summary>
            /// Reversing element order only moves bytes or halfwords, so the unsigned reversals
            /// reuse the signed ones unchanged; for example, bytes 01 02 03 04 05 06 07 08 come
            /// back as 08 07 06 05 04 03 02 01 under either signedness.
            /// </summary>
            [System.Diagnostics.DebuggerStepThrough]
            public static v64 vrev64_u8(v64 a0)
            {
                return vrev64_s8(a0);
            }

            [System.Diagnostics.DebuggerStepThrough]
            public static v128 vrev64q_u8(v128 a0)
            {
                return vrev64q_s8(a0);
            }

            [System.Diagnostics.DebuggerStepThrough]
            public static v64 vrev64_u16(v64 a0)
            {
                return vrev64_s16(a0);
            }

            [System.Diagnostics.DebuggerStepThrough]
            public static v128 vrev64q_u16(v128 a0)
            {
                return vrev64q_s16(a0);
            }

            [System.Diagnostics.DebuggerStepThrough]
            public static v64 vrev64_u32(v64 a0)
            {
                return vrev64_s32(a0);
            }

            [System.Diagnostics.DebuggerStepThrough]
            public static v128 vrev64q_u32(v128 a0)
            {
                return vrev64q_s32(a0);
            }

            /// <summary>
            /// A float is reversed as an opaque 32-bit pattern, so swapping the two 32-bit halves
            /// of each 64-bit group is the same as the s32 reversal.
            /// </summary>
            [System.Diagnostics.DebuggerStepThrough]
            public static v64 vrev64_f32(v64 a0)
            {
                return vrev64_s32(a0);
            }

            [System.Diagnostics.DebuggerStepThrough]
            public static v128 vrev64q_f32(v128 a0)
            {
                return vrev64q_s32(a0);
            }

            [System.Diagnostics.DebuggerStepThrough]
            public static v64 vrev32_u8(v64 a0)
            {
                return vrev32_s8(a0);
            }

            [System.Diagnostics.DebuggerStepThrough]
            public static v128 vrev32q_u8(v128 a0)
            {
                return vrev32q_s8(a0);
            }

            [System.Diagnostics.DebuggerStepThrough]
            public static v64 vrev32_u16(v64 a0)
            {
                return vrev32_s16(a0);
            }

            [System.Diagnostics.DebuggerStepThrough]
            public static v128 vrev32q_u16(v128 a0)
            {
                return vrev32q_s16(a0);
            }

            [System.Diagnostics.DebuggerStepThrough]
            public static v64 vrev16_u8(v64 a0)
            {
                return vrev16_s8(a0);
            }

            [System.Diagnostics.DebuggerStepThrough]
            public static v128 vrev16q_u8(v128 a0)
            {
                return vrev16q_s8(a0);
            }

            /// <summary>
            /// The table bytes and index bytes go through the signed lookup with their bits
            /// unchanged, so the unsigned forms give the same result.
            /// </summary>
            [System.Diagnostics.DebuggerStepThrough]
            public static v64 vtbl1_u8(v64 a0, v64 a1)
            {
                return vtbl1_s8(a0, a1);
            }

            [System.Diagnostics.DebuggerStepThrough]
            public static v64 vtbx1_u8(v64 a0, v64 a1, v64 a2)
            {
                return vtbx1_s8(a0, a1, a2);
            }

            /// <summary>
            /// The lane index is not read; lane 0 is the only 64-bit lane a v64 has, so ULong0 is
            /// the whole vector.
            /// </summary>
            [System.Diagnostics.DebuggerStepThrough]
            public static ulong vget_lane_u64(v64 a0, int a1)
            {
                return a0.ULong0;
            }

            [System.Diagnostics.DebuggerStepThrough]
            public static long vget_lane_s64(v64 a0, int a1)
            {
                return a0.SLong0;
            }

            /// <summary>
            /// The input vector is not read: replacing its only 64-bit lane leaves nothing of it,
            /// so a new v64 built from the scalar is the complete result.
            /// </summary>
            [System.Diagnostics.DebuggerStepThrough]
            public static v64 vset_lane_u64(ulong a0, v64 a1, int a2)
            {
                return new v64(a0);
            }

            [System.Diagnostics.DebuggerStepThrough]
            public static v64 vset_lane_s64(long a0, v64 a1, int a2)
            {
                return new v64(a0);
            }

            // ARMv8.2 and above
            public static bool IsNeonArmv82FeaturesSupported => false;

            // ADDHN2
            [System.Diagnostics.DebuggerStepThrough]
            public static v128 vaddhn_high_u16(v64 a0, v128 a1, v128 a2)
            {
                // The addition wraps modulo 2^n, so the sum's high half has the same bits for
                // signed and unsigned inputs. For example, 0xFFFF + 0x0001 gives 0x0000, with high
                // byte 0x00, under either reading.
                return vaddhn_high_s16(a0, a1, a2);
            }

            // ADDHN2
            [System.Diagnostics.DebuggerStepThrough]
            public static v128 vaddhn_high_u32(v64 a0, v128 a1, v128 a2)
            {
                return vaddhn_high_s32(a0, a1, a2);
            }

            // ADDHN2
            [System.Diagnostics.DebuggerStepThrough]
            public static v128 vaddhn_high_u64(v64 a0, v128 a1, v128 a2)
            {
                return vaddhn_high_s64(a0, a1, a2);
            }

            // RADDHN2
            [System.Diagnostics.DebuggerStepThrough]
            public static v128 vraddhn_high_u16(v64 a0, v128 a1, v128 a2)
            {
                // The rounding constant is added with the same wrapping arithmetic before the high
                // half is taken, so the unsigned forms share the signed bit results.
                return vraddhn_high_s16(a0, a1, a2);
            }

            // RADDHN2
            [System.Diagnostics.DebuggerStepThrough]
            public static v128 vraddhn_high_u32(v64 a0, v128 a1, v128 a2)
            {
                return vraddhn_high_s32(a0, a1, a2);
            }

            // RADDHN2
            [System.Diagnostics.DebuggerStepThrough]
            public static v128 vraddhn_high_u64(v64 a0, v128 a1, v128 a2)
            {
                return vraddhn_high_s64(a0, a1, a2);
            }

            // FMULX lane
            [System.Diagnostics.DebuggerStepThrough]
            public static v64 vmulx_lane_f64(v64 a0, v64 a1, int a2)
            {
                // With a single f64 lane the only valid lane is 0, so the lane form is the plain
                // vector FMULX.
                return vmulx_f64(a0, a1);
            }

            // FMULX lane
            [System.Diagnostics.DebuggerStepThrough]
            public static double vmulxd_lane_f64(double a0, v64 a1, int a2)
            {
                // The scalar operand is read from Double0, the only lane of a1; a2 is not used.
                return vmulxd_f64(a0, a1.Double0);
            }

            // FMLA
            [System.Diagnostics.DebuggerStepThrough]
            [BurstTargetCpu(BurstTargetCpu.ARMV8A_AARCH64)]
            public static v64 vfma_lane_f64(v64 a0, v64 a1, v64 a2, int a3)
            {
                // This lane form is marked as an AArch64 target and, with one f64 lane, reduces to
                // the plain vfma_f64 call; a3 is not read.
                return vfma_f64(a0, a1, a2);
            }
        }
    }
}
