/*
 * Base for coefficient tables read with 1-based indices. Each getter returns null instead of
 * throwing when an index is out of range or the array was never set.
 */
namespace NumericalData.DifferentialEquations.Methods.Felberg.Constants
{
    public abstract class FelbergConstants
    {
        protected double[] _alphas;
        protected double[][] _bettas;
        protected double[] _parameters;

        public double? GetAlpha(int index)
        {
            try
            {
                // Index 1 maps to element 0. Callers use .Value, so a null here fails at the
                // caller.
                return _alphas[index - 1];
            }
            catch
            {
                return null;
            }
        }

        public double? GetBetta(int firstIndex, int secondIndex)
        {
            try
            {
                // Rows are ragged: row i holds entries for stages 1 to i−1, so GetBetta(3, 2)
                // reads 1/12, while GetBetta(3, 3) is out of range and returns null.
                return _bettas[firstIndex - 1][secondIndex - 1];
            }
            catch
            {
                return null;
            }
        }

        public double? GetParameter(int index)
        {
            try
            {
                return _parameters[index - 1];
            }
            catch
            {
                return null;
            }
        }
    }
}
