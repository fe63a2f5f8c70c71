/*
 * Adds AArch64 Neon entry points that compute nothing themselves and forward to existing
 * intrinsics in the same partial class. The scalar double forms wrap each double in a v64, run the
 * vector operation and read the answer back from Double0. The unsigned forms reuse the signed
 * implementations because the two give bit-identical results.
 */
using System.Diagnostics;

namespace Unity.Burst.Intrinsics
{
    public static partial class Arm
    {
        public partial class Neon
        {
            /// <summary>
            /// The fused multiply-add runs on single-lane v64 values built from a0 and a1, so
            /// Double0 holds the scalar answer; for example, a0=1, a1=2 and a2 holding 3 give 1 +
            /// 2*3 = 7.
            /// </summary>
            [BurstTargetCpu(BurstTargetCpu.ARMV8A_AARCH64)]
            [DebuggerStepThrough]
            public static double vfmad_lane_f64(double a0, double a1, v64 a2, int a3) => vfma_f64(new v64(a0), new v64(a1), a2).Double0;

            [BurstTargetCpu(BurstTargetCpu.ARMV8A_AARCH64)]
            [DebuggerStepThrough]
            public static v64 vfms_lane_f64(v64 a0, v64 a1, v64 a2, int a3) => vfms_f64(a0, a1, a2);

            /// <summary>
            /// Like the add form above, but vfms_f64 subtracts the product, so the same inputs give
            /// 1 - 2*3 = -5.
            /// </summary>
            [BurstTargetCpu(BurstTargetCpu.ARMV8A_AARCH64)]
            [DebuggerStepThrough]
            public static double vfmsd_lane_f64(double a0, double a1, v64 a2, int a3) => vfms_f64(new v64(a0), new v64(a1), a2).Double0;

            /// <summary>
            /// Two's-complement subtraction produces the same bits whether lanes are read as signed
            /// or unsigned, so the narrowed high halves match and the signed routine serves.
            /// </summary>
            [DebuggerStepThrough]
            public static v128 vsubhn_high_u16(v64 a0, v128 a1, v128 a2) => vsubhn_high_s16(a0, a1, a2);

            [DebuggerStepThrough]
            public static v128 vsubhn_high_u32(v64 a0, v128 a1, v128 a2) => vsubhn_high_s32(a0, a1, a2);

            [DebuggerStepThrough]
            public static v128 vsubhn_high_u64(v64 a0, v128 a1, v128 a2) => vsubhn_high_s64(a0, a1, a2);

            /// <summary>
            /// The rounding variant adds its rounding constant before taking the high half, which
            /// is also sign-independent bit arithmetic.
            /// </summary>
            [DebuggerStepThrough]
            public static v128 vrsubhn_high_u16(v64 a0, v128 a1, v128 a2) => vrsubhn_high_s16(a0, a1, a2);

            [DebuggerStepThrough]
            public static v128 vrsubhn_high_u32(v64 a0, v128 a1, v128 a2) => vrsubhn_high_s32(a0, a1, a2);

            [DebuggerStepThrough]
            public static v128 vrsubhn_high_u64(v64 a0, v128 a1, v128 a2) => vrsubhn_high_s64(a0, a1, a2);

            /// <summary>
            /// Equality compares raw bits, so signedness cannot change the resulting all-ones or
            /// all-zero lane masks.
            /// </summary>
            [DebuggerStepThrough]
            public static v64 vceq_u64(v64 a0, v64 a1) => vceq_s64(a0, a1);

            [DebuggerStepThrough]
            public static v128 vceqq_u64(v128 a0, v128 a1) => vceqq_s64(a0, a1);

            /// <summary>
            /// A lane is zero exactly when all its bits are clear, whatever the element type, so
            /// each unsigned zero test reuses the signed one.
            /// </summary>
            [DebuggerStepThrough]
            public static v64 vceqz_u8(v64 a0) => vceqz_s8(a0);

            [DebuggerStepThrough]
            public static v128 vceqzq_u8(v128 a0) => vceqzq_s8(a0);

            [DebuggerStepThrough]
            public static v64 vceqz_u16(v64 a0) => vceqz_s16(a0);

            [DebuggerStepThrough]
            public static v128 vceqzq_u16(v128 a0) => vceqzq_s16(a0);

            [DebuggerStepThrough]
            public static v64 vceqz_u32(v64 a0) => vceqz_s32(a0);

            [DebuggerStepThrough]
            public static v128 vceqzq_u32(v128 a0) => vceqzq_s32(a0);

            [DebuggerStepThrough]
            public static v64 vceqz_u64(v64 a0) => vceqz_s64(a0);

            [DebuggerStepThrough]
            public static v128 vceqzq_u64(v128 a0) => vceqzq_s64(a0);
        }
    }
}
