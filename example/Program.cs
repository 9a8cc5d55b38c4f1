/*
 * Builds a problem container from right-part strings and start values on [0, 1], prints its state
 * and equations, and solves it twice with the same method object. The first run is a synchronous
 * fixed-step Solve. The second run is an adaptive solve on a BackgroundWorker that prints each
 * progress report. Main blocks until the completion handler prints the result and signals. The
 * exact solution is y1 = sin t, y2 = cos t, so both printouts can be checked by eye.
 */
namespace NumericalData.DifferentialEquations.Example
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading;
    using NumericalData.DifferentialEquations.Data;
    using NumericalData.DifferentialEquations.Methods;

    /// <summary>
    /// Solves y1' = y2, y2' = -y1, y(0) = (0, 1) on [0, 1]: with a fixed step, then with an
    /// adaptive one in a BackgroundWorker.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var container = new CauchyProblemContainer(new List<string> { "y2", "-y1" }, new List<double> { 0, 1 }, 0, 1);
            Console.WriteLine(container.StateMessage);
            foreach (var equation in new SystemPresenter(container).Equations)
                Console.WriteLine(equation);

            var method = new SevenOrderFelbergMethod(container);
            Console.WriteLine("Solve(0.1):");
            Print(method.Solve(0.1));

            // Without this wait Main would return, and the process would end before the worker
            // finishes; with no synchronization context the completion handler runs on a pool
            // thread.
            var done = new ManualResetEvent(false);
            var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            // Assigning e.Result is how the answer reaches RunWorkerCompleted;
            // WorkerReportsProgress must be true because the method reports through this worker.
            worker.DoWork += (sender, e) => e.Result = method.AsyncAdaptiveSolve(0.1, worker, 1e-10);
            // UserState carries the step size the method reports with each percentage.
            worker.ProgressChanged += (sender, e) => Console.WriteLine("progress {0}%, h = {1}", e.ProgressPercentage, e.UserState);
            worker.RunWorkerCompleted += (sender, e) =>
            {
                Console.WriteLine("AsyncAdaptiveSolve(0.1, worker, 1e-10):");
                Print((ODEAnswer)e.Result);
                done.Set();
            };
            worker.RunWorkerAsync();
            done.WaitOne();
        }

        private static void Print(ODEAnswer answer)
        {
            // Prints only Y[0] and Y[1], so this suits two-equation systems only.
            foreach (var value in answer)
                Console.WriteLine("T = {0:F6}  Y = ({1:F9}, {2:F9})", value.T, value.Y[0], value.Y[1]);
        }
    }
}
