/*
 * Holds a fixed-length array of doubles and supports element-wise addition and scaling by a
 * number. Each operator writes into a new array, so the operands keep their values.
 */
namespace NumericalData.DifferentialEquations
{
    /// <summary>
    /// Immutable vector of doubles, indexed from 0.
    /// </summary>
    public class Vector
    {
        private readonly double[] _values;

        public Vector(double[] values)
        {
            // Keeps the passed array itself rather than a copy.
            _values = values;
        }

        public int Length
        {
            get { return _values.Length; }
        }

        public double this[int index]
        {
            get { return _values[index]; }
        }

        /// <summary>
        /// Element-by-element sum; both vectors have the same length.
        /// </summary>
        public static Vector operator +(Vector left, Vector right)
        {
            // The result length comes from left: a shorter right throws IndexOutOfRangeException,
            // and extra elements of a longer right are ignored.
            var result = new double[left.Length];
            for (var i = 0; i < result.Length; i++)
                result[i] = left[i] + right[i];

            return new Vector(result);
        }

        public static Vector operator *(double factor, Vector vector)
        {
            // Scales each element, e.g. 2 * (1, -3) gives (2, -6).
            var result = new double[vector.Length];
            for (var i = 0; i < result.Length; i++)
                result[i] = factor * vector[i];

            return new Vector(result);
        }
    }
}
