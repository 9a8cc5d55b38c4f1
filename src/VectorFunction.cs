/*
 * Delegate for a vector right-hand side that maps time and state to the derivative vector.
 * CauchyProblemContainer supplies one through its Evaluator.
 */
namespace NumericalData.DifferentialEquations
{
    public delegate Vector VectorFunction(double t, Vector yVector);
}
