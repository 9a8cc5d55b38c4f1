/*
 * Represents an ODE system whose right-hand sides are parser expressions in t, y1…yn, together
 * with start values and the time interval. Construction checks the counts match, then
 * InitializeComponent wires Evaluator in as RightPartsVectorFunction and validates the system with
 * one trial call at the start point. Evaluator writes t and the y values into the shared _values
 * table, then GetAnswerVector parses every expression against it. The two must run in that order.
 * Any failure is recorded in SystemIsValid and StateMessage instead of being thrown from the
 * constructor.
 */
namespace NumericalData.DifferentialEquations.Data
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using info.lundin.math;
    using NumericalData.DifferentialEquations;

    public class CauchyProblemContainer : ODESystemContainer
    {
        private ExpressionParser _parser;
        private Hashtable _values;
        private DateTime _hashTime;
        public VectorFunction RightPartsVectorFunction { get; private set; }
        public Vector StartValues { get; private set; }
        public List<string> Expressions { get; private set; }
        public bool SystemIsValid { get; private set; }
        public bool IsAdaptive { get; set; }
        public string StateMessage { get; private set; }

        public CauchyProblemContainer(List<string> systemRightParts, List<double> startValues, double timeStart, double timeStop)
            : base(systemRightParts.Count, timeStart, timeStop)
        {
            // On a count mismatch, Expressions, StartValues and RightPartsVectorFunction stay
            // null, and only the state flags are set.
            if(systemRightParts.Count != startValues.Count)
            {
                SystemIsValid = false;
                StateMessage = "Number of equations do not stack with number of start values";
            }
            else
            {
                Expressions = systemRightParts;
                StartValues = new Vector(startValues.ToArray());
                InitializeComponent();
            }
        }

        /// <summary>
        /// The trial call evaluates every expression at (TimeIntervalStart, StartValues), so a
        /// parse error or unknown variable shows up here. Later evaluations throw instead.
        /// </summary>
        private void InitializeComponent()
        {
            _hashTime = DateTime.Now;
            _parser = new ExpressionParser();
            RightPartsVectorFunction = Evaluator;
            try
            {
                SystemIsValid = true;
                StateMessage = "valid";
                // Выполняем проверку системы на валидность на заданном старте
                // В случае ошибки в системе ловим исключение и фиксируем сообщение
                RightPartsVectorFunction(TimeIntervalStart, StartValues);
            }
            catch(Exception e)
            {
                SystemIsValid = false;
                StateMessage = e.Message;
            }
        }

        /// <summary>
        /// Guard checks run before any parsing. Each failure throws a plain Exception whose message
        /// names the cause.
        /// </summary>
        private Vector Evaluator(double t, Vector yValues)
        {
            if (!SystemIsValid)
                throw new Exception("Function executed from invalid container");

            if (yValues.Length != Dimensionality)
                throw new Exception("Values vector has wrong length");

            // Allows a 0.2 margin past the stop; the solvers' steps end at the stop.
            if (t < TimeIntervalStart || t > TimeIntervalStop + 0.2)
                throw new Exception("t parameter is out of initial range");

            SetVariablesValues(t, yValues);
            return GetAnswerVector();
        }

        private void SetVariablesValues(double t, Vector yValues)
        {
            // A fresh table is built on each call, so no value leaks between calls. Numbers are
            // passed as strings through ToString, keyed "t", "y1", "y2" and so on; for example,
            // yValues (3, 4) gives y1 = "3" and y2 = "4".
            _values = new Hashtable { { "t", t.ToString() } };
            for (var i = 0; i < yValues.Length; i++)
                _values.Add("y" + (i + 1), yValues[i].ToString());
        }

        private Vector GetAnswerVector()
        {
            // Expressions[i] is the right-hand side of y(i+1)'. Each one is parsed against the
            // _values set just before.
            var result = new double[Dimensionality];
            for (var i = 0; i < Dimensionality; i++)
                result[i] = _parser.Parse(Expressions[i], _values);

            return new Vector(result);
        }

        public override int GetHashCode()
        {
            // The hash is only the millisecond part of the construction time, from 0 to 999. Two
            // containers built in the same millisecond share a hash.
            return _hashTime.Millisecond;
        }
    }
}
