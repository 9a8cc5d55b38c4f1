namespace NumericalData.DifferentialEquations.Methods
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using NumericalData.DifferentialEquations.Data;

    public interface IAdaptiveAsyncSolvable
    {
        double Precision { get; set; }

        /// <summary>
        /// Asynchronously solves differential equations
        /// </summary>
        /// <param name="h">Step</param>
        /// <param name="worker">Base worker class to report progress and handle abort</param>
        /// <param name="epsilon">Rounding-off error</param>
        /// <returns>List of values on each step</returns>
        ODEAnswer AsyncAdaptiveSolve(double h, BackgroundWorker worker, double epsilon);
    }
}
