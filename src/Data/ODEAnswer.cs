/*
 * Collects the solver's (t, y) points in order and lets callers enumerate them. Both enumerators
 * walk the same list.
 */
namespace NumericalData.DifferentialEquations.Data
{
    using System.Collections;
    using System.Collections.Generic;

    public class ODEAnswer : IEnumerable<ODEValue>
    {
        public List<ODEValue> OdeValues { get; private set; }

        public ODEAnswer()
        {
            OdeValues = new List<ODEValue>();
        }

        public ODEAnswer(List<ODEValue> values)
        {
            // The caller's list is kept by reference, so later changes to it show through here.
            OdeValues = values;
        }

        public IEnumerator<ODEValue> GetEnumerator()
        {
            return OdeValues.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return OdeValues.GetEnumerator();
        }
    }
}
