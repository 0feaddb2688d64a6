using System;
using Xunit;

// The stand-ins are process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class ComWrapperTests {
    [Fact]
    public void VariantFromLongKeepsTheTypeAndRejectsOthers() {
        _variant_t* variant = (_variant_t*)Module.@new(16u);
        Module.dqx(variant, 5, 11);
        Assert.Equal(11, *(short*)variant);
        Assert.Equal(-1, *(short*)((nint)variant + 8));
        Exception error = Assert.ThrowsAny<Exception>(() => Module.dqx(variant, 5, 8));
        Assert.Equal(unchecked((int)0x80070057), error.HResult);
    }
}
