/*
 * One solution point: time T and state vector Y. Item(i) reads Y's element at index i.
 */
namespace NumericalData.DifferentialEquations.Data
{
    public class ODEValue
    {
        public double T { get; private set; }
        public Vector Y { get; private set; }

        public ODEValue(double t, Vector y)
        {
            T = t;
            Y = y;
        }

        public double Item(int i)
        {
            return Y[i];
        }
    }
}
