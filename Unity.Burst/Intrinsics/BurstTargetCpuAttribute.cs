/*
 * Defines an enum with one target CPU value and an attribute, usable only on methods, whose
 * constructor takes one of those values.
 */
using System;

namespace Unity.Burst.Intrinsics
{
    public enum BurstTargetCpu
    {
        ARMV8A_AARCH64
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class BurstTargetCpuAttribute : Attribute
    {
        public BurstTargetCpuAttribute(BurstTargetCpu targetCpu)
        {
        }
    }
}
