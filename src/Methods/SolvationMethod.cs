namespace NumericalData.DifferentialEquations.Methods
{
    using System.Collections.Generic;
    using NumericalData.DifferentialEquations.Data;

    /// <summary>
    /// Base for a solver tied to one container, which holds the system and the time interval.
    /// </summary>
    public abstract class SolvationMethod<T> where T : ODESystemContainer
    {
        protected T _container;

        public SolvationMethod(T container)
        {
            _container = container;
        }

        /// <summary>
        /// Solves differential equations
        /// </summary>
        /// <param name="h">Step</param>
        /// <returns>List of values on each step</returns>
        public abstract ODEAnswer Solve(double h);
    }
}
