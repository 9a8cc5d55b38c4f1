/*
 * Delegate for a scalar right-hand side that takes time and a state array.
 */
namespace NumericalData.DifferentialEquations
{
    public delegate double Function(double t, double[] yDoubles);
}
