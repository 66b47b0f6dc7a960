/*
 * Checks Distance arithmetic across mixed units and conversion with GetDistanceAs.
 */
using Fusion.Scripting;
using Xunit;

namespace Program.Tests
{
    public class DistanceTests
    {
        [Fact]
        public void MixedUnitsAddInTheLeftUnit()
        {
            // The right operand is converted to the left one's unit: 5 mm is 0.5 cm, so 10 + 0.5
            // gives 10.5 cm.
            Distance sum = new Distance(10, Distance.EUnit.MetricCM) + new Distance(5, Distance.EUnit.MetricMM);
            Assert.Equal(Distance.EUnit.MetricCM, sum.Units);
            Assert.Equal(10.5, sum.Value, 9);
            Assert.Equal("10.5 cm", sum.ToString());
        }

        [Fact]
        public void MixedUnitsSubtractScaleAndConvert()
        {
            Distance difference = new Distance(1, Distance.EUnit.MetricMetre) - new Distance(2, Distance.EUnit.Imperial100);
            // Two Imperial100 units come to 0.0508 m, so 1 − 0.0508 is left in metres; one
            // Imperial16 gives six Pica and 25.4 mm gives 72 points.
            Assert.Equal(1 - 0.0508, difference.Value, 9);
            Assert.Equal(6.0, new Distance(1, Distance.EUnit.Imperial16).GetDistanceAs(Distance.EUnit.Pica).Value, 9);
            Assert.Equal(72.0, new Distance(25.4, Distance.EUnit.MetricMM).GetDistanceAs(Distance.EUnit.Points).Value, 9);
        }
    }
}
