namespace NumericalData.DifferentialEquations.Methods
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using NumericalData.DifferentialEquations.Data;

    public interface IAsyncSolvable
    {
        /// <summary>
        /// Asynchronously solves differential equations
        /// </summary>
        /// <param name="h">Step</param>
        /// <param name="worker">Base worker class to report progress and handle abort</param>
        /// <returns>List of values on each step</returns>
        ODEAnswer AsyncSolve(double h, BackgroundWorker worker);
    }
}
