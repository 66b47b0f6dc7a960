using Fusion.Scripting;
using Xunit;

namespace Program.Tests
{
    public class DistanceTests
    {
        [Fact]
        public void MixedUnitsAddInTheLeftUnit()
        {
            Distance sum = new Distance(10, Distance.EUnit.MetricCM) + new Distance(5, Distance.EUnit.MetricMM);
            Assert.Equal(Distance.EUnit.MetricCM, sum.Units);
            Assert.Equal(10.5, sum.Value, 9);
        }
    }
}
