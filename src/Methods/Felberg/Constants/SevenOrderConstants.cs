/*
 * Supplies the 13-stage table for the seventh-order step: stage time offsets (alphas), stage
 * coupling (bettas) and output weights (parameters). SimpleFelbergMethod reads them through the
 * 1-based getters.
 */
namespace NumericalData.DifferentialEquations.Methods.Felberg.Constants
{
    public class SevenOrderConstants : FelbergConstants
    {
        public SevenOrderConstants()
        {
            // Stage i is evaluated at tn + alpha_i·h. For example, stage 2 is at tn + 2h/27, and
            // stages 12 and 13 sit at tn and tn + h.
            _alphas = new[]
                {
                    0,
                    (double) 2/27,
                    (double) 1/9,
                    (double) 1/6,
                    (double) 5/12,
                    (double) 1/2,
                    (double) 5/6,
                    (double) 1/6,
                    (double) 2/3,
                    (double) 1/3,
                    1,
                    0,
                    1
                };

            // Row i weights the earlier stages when forming stage i's y. Row 1 is never read
            // because K's inner loop is empty for i = 1. A row's entries add up to its alpha; for
            // example, row 3 gives 1/36 + 1/12 = 1/9.
            _bettas = new[]
                {
                    new[] { 0.0 },
                    new[] { (double) 2/27 },
                    new[] { (double) 1/36, (double) 1/12 },
                    new[] { (double) 1/24, 0, (double) 1/8 },
                    new[] { (double) 5/12, 0.0, (double) -25/16, (double) 25/16 },
                    new[] { (double) 1/20, 0.0, 0.0, (double) 1/4, (double) 1/5 },
                    new[] { (double) -25/108, 0.0, 0.0, (double) 125/108, (double) -65/27, (double) 125/54 },
                    new[] { (double) 31/300, 0.0, 0.0, 0.0, (double) 61/225, (double) -2/9, (double) 13/900 },
                    new[] { 2, 0.0, 0.0, (double) -53/6, (double) 704/45, (double) -107/9, (double) 67/90, 3 },
                    new[] { (double) -91/108, 0.0, 0.0, (double) 23/108, (double) -976/135, (double) 311/54, (double) -19/60, (double) 17/6, (double) -1/12 },
                    new[] { (double) 2383/4100, 0.0, 0.0, (double) -341/164, (double) 4496/1025, (double) -301/82, (double) 2133/4100, (double) 45/82, (double) 45/164, (double) 18/41 },
                    new[] { (double) 3/205, 0.0, 0.0, 0.0, 0.0, (double) -6/41, (double) -3/205, (double) -3/41, (double) 3/41, (double) 6/41, 0.0 },
                    new[] { (double) -1777/4100, 0.0, 0.0, (double) -341/164, (double) 4496/1025, (double) -289/82, (double) 2193/4100, (double) 51/82, (double) 33/164, (double) 12/41, 0.0, 1 }
                };

            // These weights combine the 13 stages into the step result. They sum to 1: (41 + 272 +
            // 216 + 216 + 27 + 27 + 41) / 840.
            _parameters = new[] { (double)41 / 840, 0, 0, 0, 0, (double)34 / 105, (double)9 / 35, (double)9 / 35, (double)9/280, (double)9/280, (double)41/840, 0, 0};
        }
    }
}
