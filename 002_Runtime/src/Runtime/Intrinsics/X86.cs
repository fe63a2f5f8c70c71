namespace Unity.Burst.Intrinsics
{
    public static partial class X86
    {
    }
}
