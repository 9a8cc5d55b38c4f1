/*
 * Checks the coefficient tables of both orders. Each beta row must sum to its alpha, the thirteen
 * weights must sum to one, and indices out of range give null instead of throwing.
 */
namespace NumericalData.DifferentialEquations.Tests.Methods
{
    using System.Linq;
    using NumericalData.DifferentialEquations.Methods.Felberg.Constants;
    using Xunit;

    public class FelbergConstantsTests
    {
        [Fact]
        public void BetaRowsSumToTheirAlphasAndWeightsSumToOne()
        {
            var seventh = new SevenOrderConstants();
            for (var i = 1; i <= 13; i++)
            {
                // Null entries, such as those on and above the diagonal, count as zero, so summing
                // j up to i covers every defined beta in row i.
                var row = Enumerable.Range(1, i).Sum(j => seventh.GetBetta(i, j) ?? 0);
                Assert.Equal(seventh.GetAlpha(i).Value, row, 12);
            }

            Assert.Equal(1, Enumerable.Range(1, 13).Sum(i => seventh.GetParameter(i).Value), 12);
            var eighth = new EightOrderConstants();
            Assert.Equal(1, Enumerable.Range(1, 13).Sum(i => eighth.GetParameter(i).Value), 12);
        }

        [Fact]
        public void IndicesOutOfRangeGiveNull()
        {
            var constants = new SevenOrderConstants();

            // Valid alpha indices run from 1 to 13; both 0 and 14 fall outside.
            Assert.Null(constants.GetAlpha(0));
            Assert.Null(constants.GetAlpha(14));
            Assert.Null(constants.GetBetta(2, 2));
            Assert.Null(constants.GetParameter(14));
        }
    }
}
