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
        /// Advances one step from yn; it may rewrite h through getNextH, and a negative result from
        /// getNextH requests a retry.
        /// </summary>
        public abstract Vector CalculateNext(double tn, Vector yn, ref double h, Func<double, double, Vector, double> getNextH);
    }
}
