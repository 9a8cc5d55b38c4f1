namespace NumericalData.DifferentialEquations.Methods
{
    using System;
    using NumericalData.DifferentialEquations.Data;
    using NumericalData.DifferentialEquations.Methods.Felberg.Constants;

    /// <summary>
    /// Runge–Kutta family whose coefficient table is supplied by T; one fresh table instance per
    /// solver.
    /// </summary>
    public abstract class CommomFelbergMethod<T> : SolvationMethod<CauchyProblemContainer>
        where T : FelbergConstants, new()
    {
        public int Order { get; protected set; }
        protected T _constants = new T();

        public CommomFelbergMethod(CauchyProblemContainer container) : base(container)
        {
        }

        /// <summary>
        /// Advances one step from (tn, yn), cut so as not to pass TimeIntervalStop, and moves tn by
        /// the step taken; h becomes getNextH's result, and a negative result requests a retry with
        /// its absolute value as h.
        /// </summary>
        public abstract Vector CalculateNext(ref double tn, Vector yn, ref double h, Func<double, double, Vector, double> getNextH);
    }
}
