/*
 * Supplies the eighth-order weights for the embedded pair. It keeps the inherited seventh-order
 * alphas and bettas and replaces only the thirteen weights.
 */
namespace NumericalData.DifferentialEquations.Methods.Felberg.Constants
{
    public class EightOrderConstants : SevenOrderConstants
    {
        public EightOrderConstants()
        {
            // Differs from the seventh-order weights only at positions 1, 11, 12 and 13. These
            // weights also sum to 1: (272 + 432 + 54 + 82) / 840.
            _parameters = new[]
                {
                    0,
                    0,
                    0,
                    0,
                    0,
                    (double) 34/105, 
                    (double) 9/35, 
                    (double) 9/35, 
                    (double)9/280, 
                    (double)9/280, 
                    0,
                    (double)41/840, 
                    (double)41/840
                };
        }
    }
}
