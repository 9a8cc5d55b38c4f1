/*
 * Base data for an ODE system: the equation count and the time interval, both fixed at
 * construction. No check is made that start lies below stop.
 */
namespace NumericalData.DifferentialEquations.Data
{
    public class ODESystemContainer
    {
        public int Dimensionality { get; private set; }
        public double TimeIntervalStart { get; private set; }
        public double TimeIntervalStop { get; private set; }

        public ODESystemContainer(int dim, double start, double stop)
        {
            Dimensionality = dim;
            TimeIntervalStart = start;
            TimeIntervalStop = stop;
        }
    }
}
