/*
 * Holds one display line as a left label and right-hand text, and ToString joins them with one
 * space.
 */
namespace NumericalData.DifferentialEquations.Data
{
    public class EquationPresenter
    {
        public string LeftPart { get; set; }
        public string RightPart { get; set; }

        public EquationPresenter(string leftPart, string rightPart)
        {
            LeftPart = leftPart;
            RightPart = rightPart;
        }

        public override string ToString()
        {
            return LeftPart + " " + RightPart;
        }
    }
}
