namespace NumericalData.DifferentialEquations.Methods
{
    using System;
    using NumericalData.DifferentialEquations.Data;
    using NumericalData.DifferentialEquations.Methods.Felberg.Constants;

    public abstract class SimpleFelbergMethod<T> : CommomFelbergMethod<T> 
        where T : FelbergConstants, new()
    {
        public SimpleFelbergMethod(CauchyProblemContainer cont) : base(cont)
        {
        }

        /// <summary>
        /// Solves differential equations
        /// </summary>
        /// <param name="h">Step</param>
        /// <returns>List of values on each step</returns>
        public override ODEAnswer Solve(double h)
        {
            var result = new ODEAnswer();
            var tn = _container.TimeIntervalStart;
            var yn = _container.StartValues;
            result.OdeValues.Add(new ODEValue(tn, yn));
            // The last step is cut to end at TimeIntervalStop.
            while (tn < _container.TimeIntervalStop)
            {
                yn = CalculateNext(ref tn, yn, ref h, GetSimpleNextH);
                result.OdeValues.Add(new ODEValue(tn, yn));
            }

            return result;
        }

        public override Vector CalculateNext(ref double tn, Vector yn, ref double h, Func<double, double, Vector, double> getNextH)
        {
            // The step is cut to what is left of the interval; a remainder under 1e-9·h, left by
            // rounding in the sum tn, is taken into this step.
            if (tn + h * (1 + 1e-9) > _container.TimeIntervalStop)
                h = _container.TimeIntervalStop - tn;

            var result = yn;
            // Accumulates y + Σ b_i·k_i over all 13 stages.
            for (var i = 1; i <= 13; i++)
            {
                var ki = K(h, tn, yn, i);
                result += _constants.GetParameter(i).Value * ki;
            }

            var nextH = getNextH(h, tn, yn);
            // A negative value is a rejection encoded as -factor·h; h is shrunk by that factor and
            // the step is redone from the same yn.
            if(nextH < 0)
            {
                h = - nextH;
                return CalculateNext(ref tn, yn, ref h, getNextH);
            }

            tn += h;
            h = nextH;
            return result;
        }

        protected double GetSimpleNextH(double prevH, double t, Vector y)
        {
            return prevH;
        }

        /// <summary>
        /// Stage i returns h·f(tn + α_i·h, yn + Σ β_ij·k_j); earlier stages are recomputed
        /// recursively rather than cached, so the cost grows exponentially with i.
        /// </summary>
        protected Vector K(double h, double tn, Vector yn, int i)
        {
            var tNew = tn + _constants.GetAlpha(i).Value * h;
            var yNew = yn;
            for (var j = 1; j <= i - 1; j++)
            {
                yNew += _constants.GetBetta(i, j).Value * K(h, tn, yn, j);
            }

            return h * _container.RightPartsVectorFunction(tNew, yNew);
        }
    }
}
