/*
 * Checks the Neon operations against hand-computed results for lane reversal, out-of-range table
 * indices, narrowing with carry, wrap and rounding, fused multiply-add, zero times infinity and
 * compares.
 */
using System;
using Unity.Burst.Intrinsics;
using Xunit;
using static Unity.Burst.Intrinsics.Arm.Neon;

public class NeonTests
{
    /// <summary>
    /// One ulp at 1.0.
    /// </summary>
    private static readonly double Epsilon = Math.ScaleB(1, -52);

    [Fact]
    public void LaneSetAsSignedReadsBackAsUnsigned()
    {
        Assert.Equal(ulong.MaxValue, vget_lane_u64(vset_lane_s64(-1, new v64(0UL), 0), 0));
    }

    [Fact]
    public void ReversalSwapsElementsInsideEachGroup()
    {
        Assert.Equal(0x0807060504030201UL, vrev64_u8(new v64(0x0102030405060708UL)).ULong0);
        Assert.Equal(0x2222111144443333UL, vrev32_u16(new v64(0x1111222233334444UL)).ULong0);
        Assert.Equal(0x0201040306050807UL, vrev16_u8(new v64(0x0102030405060708UL)).ULong0);
        var q = vrev64q_u32(new v128(0x1111111122222222UL, 0x3333333344444444UL));
        Assert.Equal((0x2222222211111111UL, 0x4444444433333333UL), (q.ULong0, q.ULong1));
    }

    [Fact]
    public void TableLookupOutOfRangeGivesZeroOrKeepsTheByte()
    {
        var table = new v64(0x8877665544332211UL);
        // The index bytes from lane 0 up are 08, 05, 04, 03, 02, 01, 80, 00; 08 and 80 are out of
        // range, so vtbl1 writes 00 there and vtbx1 keeps AA.
        var indices = new v64(0x0080010203040508UL);
        Assert.Equal(0x1100223344556600UL, vtbl1_u8(table, indices).ULong0);
        Assert.Equal(0x11AA2233445566AAUL, vtbx1_u8(new v64(0xAAAAAAAAAAAAAAAAUL), table, indices).ULong0);
    }

    [Fact]
    public void NarrowingTakesTheHighHalfOfEachLane()
    {
        // 0x00FF + 0x0001 = 0x0100 narrows to 1, both in lane 0 and in the top lane, and 42 passes
        // through as the low half.
        var carry = vaddhn_high_u16(new v64(42UL), new v128(0x00FF, 0x00FF000000000000), new v128(1, 0x0001000000000000));
        Assert.Equal((42UL, 0x0100000000000001UL), (carry.ULong0, carry.ULong1));
        var a1 = new v128(0x0001000000000000, 0);
        var a2 = new v128(0x0000000100000001, 0);
        // Lane 0 is 0 - 1, which wraps to 0xFFFFFFFF and narrows to 0xFFFF. Lane 1 is 0x10000 - 1,
        // which narrows to 0 but rounds to 1.
        Assert.Equal(0x000000000000FFFFUL, vsubhn_high_u32(new v64(0UL), a1, a2).ULong1);
        Assert.Equal(0x0000000000010000UL, vrsubhn_high_u32(new v64(0UL), a1, a2).ULong1);
        a1 = new v128(0x80000000, ulong.MaxValue);
        a2 = new v128(0, 0);
        // 0x80000000 narrows to 0 but rounds up to 1. All ones narrows to 0xFFFFFFFF, but when
        // rounded it wraps to 0x7FFFFFFF and gives 0.
        Assert.Equal(0xFFFFFFFF00000000UL, vaddhn_high_u64(new v64(0UL), a1, a2).ULong1);
        Assert.Equal(0x0000000000000001UL, vraddhn_high_u64(new v64(0UL), a1, a2).ULong1);
    }

    [Fact]
    public void FusedMultiplyRoundsOnce()
    {
        // The product is exactly 1 - 2^-104, and one rounding after adding -1 keeps -2^-104.
        // Rounding the product first would give 1, and the result would be 0.
        double tiny = Math.ScaleB(1, -104);
        Assert.Equal(-tiny, vfma_lane_f64(new v64(-1.0), new v64(1 + Epsilon), new v64(1 - Epsilon), 0).Double0);
        Assert.Equal(tiny, vfms_lane_f64(new v64(1.0), new v64(1 + Epsilon), new v64(1 - Epsilon), 0).Double0);
        Assert.Equal(-tiny, vfmad_lane_f64(-1, 1 + Epsilon, new v64(1 - Epsilon), 0));
        Assert.Equal(tiny, vfmsd_lane_f64(1, 1 + Epsilon, new v64(1 - Epsilon), 0));
    }

    [Fact]
    public void MultiplyExtendedGivesTwoForZeroTimesInfinity()
    {
        Assert.Equal(2.0, vmulxd_lane_f64(0.0, new v64(double.PositiveInfinity), 0));
        Assert.Equal(-2.0, vmulxd_lane_f64(-0.0, new v64(double.PositiveInfinity), 0));
        Assert.Equal(-2.0, vmulx_lane_f64(new v64(double.NegativeInfinity), new v64(0.0), 0).Double0);
        Assert.Equal(-4.5, vmulxd_lane_f64(3.0, new v64(-1.5), 0));
    }

    [Fact]
    public void CompareSetsAllOnesInEqualLanes()
    {
        var equal = vceqq_u64(new v128(5, 6), new v128(5, 7));
        Assert.Equal((ulong.MaxValue, 0UL), (equal.ULong0, equal.ULong1));
        var x = new v64(0x00000000FF000100UL);
        // The byte lanes from lane 0 up are 00, 01, 00, FF, then four zeros, so at every width
        // only the upper 32 bits test as zero.
        Assert.Equal(0xFFFFFFFF00FF00FFUL, vceqz_u8(x).ULong0);
        Assert.Equal(0xFFFFFFFF00000000UL, vceqz_u16(x).ULong0);
        Assert.Equal(0xFFFFFFFF00000000UL, vceqz_u32(x).ULong0);
        var zero = vceqzq_u64(new v128(x.ULong0, 0));
        Assert.Equal((0UL, ulong.MaxValue), (zero.ULong0, zero.ULong1));
    }
}
