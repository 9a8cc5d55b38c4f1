/*
 * Tests the problem container and its presenter. A valid system evaluates its right parts at a
 * given t and y, also under a culture that uses a decimal comma. A count mismatch or a parse error
 * leaves the system invalid with a specific message. A t outside [start, stop] throws. The
 * presenter lists equation lines before start-value lines.
 */
namespace NumericalData.DifferentialEquations.Tests.Data
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using NumericalData.DifferentialEquations.Data;
    using Xunit;

    public class CauchyProblemContainerTests
    {
        [Fact]
        public void ValidSystemEvaluatesItsRightPartsAtTheGivenValues()
        {
            var container = new CauchyProblemContainer(new List<string> { "y1*t" }, new List<double> { 1 }, 0, 1);

            Assert.True(container.SystemIsValid);
            Assert.Equal("valid", container.StateMessage);
            // y1*t at t = 0.5, y1 = 2 gives 1, compared to 12 decimal places.
            Assert.Equal(1, container.RightPartsVectorFunction(0.5, new Vector(new[] { 2.0 }))[0], 12);

            // A culture that writes 0.5 as "0,5".
            CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
            // Same call after switching the current thread's culture, so t = 0.5 must still be
            // read as one half, not five.
            Assert.Equal(1, container.RightPartsVectorFunction(0.5, new Vector(new[] { 2.0 }))[0], 12);
        }

        [Fact]
        public void CountMismatchAndUnparsableRightPartLeaveTheSystemInvalid()
        {
            // Two right parts but one start value.
            var mismatch = new CauchyProblemContainer(new List<string> { "y1", "y2" }, new List<double> { 1 }, 0, 1);
            var unparsable = new CauchyProblemContainer(new List<string> { "y1+" }, new List<double> { 1 }, 0, 1);

            Assert.False(mismatch.SystemIsValid);
            Assert.Equal("Number of equations do not stack with number of start values", mismatch.StateMessage);
            Assert.False(unparsable.SystemIsValid);
            // The message is the parser's own error text for the dangling operator.
            Assert.Equal("Wrong number of arguments to operator +", unparsable.StateMessage);
        }

        [Fact]
        public void EvaluatorRefusesTOutOfTheInterval()
        {
            var container = new CauchyProblemContainer(new List<string> { "y1" }, new List<double> { 1 }, 0, 1);
            var y = new Vector(new[] { 1.0 });

            // -0.1 lies below the start 0 and 1.3 above the stop 1; Assert.Throws needs the exact
            // type System.Exception, not a subclass.
            Assert.Equal("t parameter is out of initial range", Assert.Throws<Exception>(() => container.RightPartsVectorFunction(-0.1, y)).Message);
            Assert.Throws<Exception>(() => container.RightPartsVectorFunction(1.3, y));
        }

        [Fact]
        public void PresenterGivesEquationLinesThenStartValueLines()
        {
            var container = new CauchyProblemContainer(new List<string> { "y2", "-y1" }, new List<double> { 0, 1 }, 0, 1);

            var lines = new SystemPresenter(container).Equations.Select(e => e.ToString());

            // Each line has two spaces after "=", and the start-value lines follow all equation
            // lines.
            Assert.Equal(new[] { "y1' =  y2", "y2' =  -y1", "y1(t0) =  0", "y2(t0) =  1" }, lines);
        }
    }
}
