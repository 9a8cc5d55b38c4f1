/*
 * Turns a container into display rows: one derivative row per expression, then one initial-value
 * row per start value. For example, two equations give "y1' = ", "y2' = ", "y1(t0) = ", "y2(t0) =
 * ".
 */
namespace NumericalData.DifferentialEquations.Data
{
    using System.Collections.Generic;

    public class SystemPresenter
    {
        public List<EquationPresenter> Equations { get; set; }

        public SystemPresenter(CauchyProblemContainer container)
        {
            Equations = new List<EquationPresenter>();

            // Labels are 1-based while list indices are 0-based, hence the i - 1.
            for (int i = 1; i <= container.Expressions.Count; i++)
            {
                var equation = new EquationPresenter("y" + i + "' = ", container.Expressions[i - 1]);
                Equations.Add(equation);
            }

            for (int i = 1; i <= container.StartValues.Length; i++)
            {
                var equation = new EquationPresenter("y" + i + "(t0) = ", container.StartValues[i - 1].ToString());
                Equations.Add(equation);
            }
        }
    }
}
