namespace NumericalData.DifferentialEquations
{
    using System;

    /// <summary>
    /// Sizes of vectors.
    /// </summary>
    public static class Rates
    {
        /// <summary>
        /// Frobenius norm: the square root of the sum of squares of the elements.
        /// </summary>
        public static double FrobeniusRate(Vector vector)
        {
            var sum = 0.0;
            for (var i = 0; i < vector.Length; i++)
                sum += vector[i] * vector[i];

            return Math.Sqrt(sum);
        }
    }
}
