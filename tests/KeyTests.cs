/*
 * Checks that, with no hardware key plugged in, key reports none and a read from its device
 * returns a nonzero code.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Spa24H_Evo.Tests
{
    public class KeyTests
    {
        [Fact]
        public void WithoutTheHardwareKeyTheCheckRefuses()
        {
            key chiave = new key();

            Assert.False(chiave.isKeyAvailable);
            Assert.NotEqual(0, chiave.ReadInMyXLight(chiave.device));
        }
    }
}
