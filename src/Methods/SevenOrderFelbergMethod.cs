/*
 * Seventh-order solver that adds a background-worker loop and an adaptive step rule to the shared
 * step routine. AsyncSolve and AsyncAdaptiveSolve both run AsyncSolveWithHMethod and differ only
 * in the next-step function passed to CalculateNext. AsyncAdaptiveSolve stores epsilon in
 * Precision first, which GetAdaptiveNextH then reads. The loop records each point and reports
 * progress after every step.
 */
namespace NumericalData.DifferentialEquations.Methods
{
    using System;
    using Data;
    using Felberg.Constants;

    public class SevenOrderFelbergMethod : SimpleFelbergMethod<SevenOrderConstants>, IAsyncSolvable, IAdaptiveAsyncSolvable
    {
        public SevenOrderFelbergMethod(CauchyProblemContainer container) : base(container)
        {
            Order = 7;
        }

        public ODEAnswer AsyncSolve(double h, System.ComponentModel.BackgroundWorker worker)
        {
            return AsyncSolveWithHMethod(h, worker, GetSimpleNextH);
        }

        public ODEAnswer AsyncSolveWithHMethod(double h, System.ComponentModel.BackgroundWorker worker, Func<double, double, Vector, double> getNextHMethod)
        {
            var result = new ODEAnswer();
            var tn = _container.TimeIntervalStart;
            var yn = _container.StartValues;
            var timeAmount = _container.TimeIntervalStop - _container.TimeIntervalStart;
            result.OdeValues.Add(new ODEValue(tn, yn));
            // If start is not below stop, only the start point is returned.
            while (tn < _container.TimeIntervalStop)
            {
                // Cancellation is checked before each step, so the answer holds every point
                // computed so far.
                if(worker.CancellationPending)
                    break;

                yn = CalculateNext(ref tn, yn, ref h, getNextHMethod);
                result.OdeValues.Add(new ODEValue(tn, yn));
                // Percent of the interval covered, 100 after the last step. The current h goes
                // along as user state.
                worker.ReportProgress((int)((tn - _container.TimeIntervalStart)*100/(timeAmount)), h);
            }

            return result;
        }

        #region Adaptive-related stuff

        #region IAdaptiveAsyncSolvable Members

        /// <summary>
        /// GetAdaptiveNextH divides this by the error norm, so it must be set before adaptive
        /// stepping.
        /// </summary>
        public double Precision { get; set; }

        public ODEAnswer AsyncAdaptiveSolve(double h, System.ComponentModel.BackgroundWorker worker, double epsilon)
        {
            Precision = epsilon;
            return AsyncSolveWithHMethod(h, worker, GetAdaptiveNextH);
        }

        #endregion

        /// <summary>
        /// Error estimate is h·Σ(b8_i − b7_i)·k_i, then factor = (Precision/‖err‖)^(1/8); for
        /// example, Precision/rate = 256 gives a factor of 2. A zero estimate, as for y1' = t, keeps
        /// the step (factor 1).
        /// </summary>
        protected double GetAdaptiveNextH(double prevH, double t, Vector y)
        {
            // Uses the eighth-order weights paired with this class's seventh-order ones. Indices 1
            // to 13 are all in range, so .Value never meets null.
            var eightOrderConstants = new EightOrderConstants();
            var vect = new Vector(new double[y.Length]);
            for (var i = 1; i <= 13; i++)
            {
                // The weights match at stages 2 to 10. Only stages 1 and 11 (difference −41/840)
                // and stages 12 and 13 (+41/840) add to the estimate.
                vect += (eightOrderConstants.GetParameter(i) - _constants.GetParameter(i)).Value * K(prevH, t, y, i);
            }

            var rate = Rates.FrobeniusRate(vect);
            var factor = (rate == 0) ? 1 : Math.Pow(Precision / rate, (double) 1 / 8);
            // A negative return tells CalculateNext to redo the step. For example, Precision/rate
            // = 1/256 gives a factor of 0.5 and a retry with half of prevH.
            return (factor < 1) ? -factor * prevH : factor * prevH;
        }

        #endregion
    }
}
