/*
 * Tests the seventh-order method on problems with known exact solutions. It covers fixed-step
 * Solve, progress reports and cancellation in AsyncSolve, and AsyncAdaptiveSolve after a rejected
 * step and after a zero error estimate.
 */
namespace NumericalData.DifferentialEquations.Tests.Methods
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using NumericalData.DifferentialEquations.Data;
    using NumericalData.DifferentialEquations.Methods;
    using Xunit;

    public class SevenOrderFelbergMethodTests
    {
        /// <summary>
        /// Every problem here starts at t = 0.
        /// </summary>
        private static SevenOrderFelbergMethod Method(List<string> rightParts, List<double> startValues, double stop)
        {
            return new SevenOrderFelbergMethod(new CauchyProblemContainer(rightParts, startValues, 0, stop));
        }

        [Fact]
        public void SolveReachesTheExactValuesAtTheEndOfTheInterval()
        {
            // y1' = y1 and y2' = t give y1 = e^t and y2 = t²/2, i.e. e and 0.5 at t = 1.
            var answer = Method(new List<string> { "y1", "t" }, new List<double> { 1, 0 }, 1).Solve(0.1);

            var last = answer.OdeValues.Last();
            // Eleven points: the start value plus ten steps of 0.1.
            Assert.Equal(11, answer.OdeValues.Count);
            // Compared exactly, so the last step must land on the stop value and not on an
            // accumulated near-1 sum.
            Assert.Equal(1, last.T);
            Assert.Equal(Math.E, last.Y[0], 9);
            Assert.Equal(0.5, last.Y[1], 9);
        }

        [Fact]
        public void AsyncSolveReportsItsProgressThroughTheWorker()
        {
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            var progress = new List<int>();
            worker.ProgressChanged += (sender, e) => progress.Add(e.ProgressPercentage);

            // Four steps of 0.25 over [0, 1] give reports of 25, 50, 75 and 100 percent; y1' = t
            // gives y1(1) = 0.5.
            var answer = Method(new List<string> { "t" }, new List<double> { 0 }, 1).AsyncSolve(0.25, worker);

            Assert.Equal(new[] { 25, 50, 75, 100 }, progress);
            Assert.Equal(0.5, answer.OdeValues.Last().Y[0], 12);
        }

        [Fact]
        public void AsyncSolveWithCancellationPendingReturnsOnlyTheStartPoint()
        {
            var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            // CancellationPending is set before the solve starts, so the method must check it
            // before taking its first step.
            worker.CancelAsync();

            var answer = Method(new List<string> { "y1" }, new List<double> { 1 }, 1).AsyncSolve(0.1, worker);

            // Assert.Single fails unless the answer holds exactly one point, and that point must
            // be at T = 0.
            Assert.Equal(0, Assert.Single(answer).T);
        }

        [Fact]
        public void AsyncAdaptiveSolveKeepsEveryPointOnTheSolutionAfterARejectedOrAZeroEstimateStep()
        {
            // The first step of 2 is rejected and retried shorter.
            var worker = new BackgroundWorker { WorkerReportsProgress = true };

            // y1' = -y1 gives y1 = e^-t; every stored point, including those after the retried
            // step, must match to 7 places.
            var answer = Method(new List<string> { "-y1" }, new List<double> { 1 }, 3).AsyncAdaptiveSolve(2, worker, 1e-8);

            Assert.Equal(3, answer.OdeValues.Last().T);
            Assert.All(answer, value => Assert.Equal(Math.Exp(-value.T), value.Y[0], 7));

            // Both orders integrate y1' = t exactly, so the first estimate is zero.
            var steps = new List<object>();
            // Subscribed only now, so steps records reports from the second solve alone.
            worker.ProgressChanged += (sender, e) => steps.Add(e.UserState);

            var exact = Method(new List<string> { "t" }, new List<double> { 0 }, 1).AsyncAdaptiveSolve(0.25, worker, 1e-8);

            // The first reported step keeps the requested 0.25.
            Assert.Equal(0.25, steps.First());
            Assert.Equal(0.5, exact.OdeValues.Last().Y[0], 12);
        }
    }
}
