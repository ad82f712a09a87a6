using System;
using System.Threading.Tasks;

namespace EvraDor.DI
{
    /// <summary>
    /// Runs work on background threads.
    /// </summary>
    public interface ITaskManager
    {
        Task Run(Action action);
        void RunAndForget(Func<Task> function);
    }

    public class TaskManager : ITaskManager
    {
        public Task Run(Action action) => Task.Run(action);

        /// <summary>
        /// Starts the function and does not wait for it; a failure is written to the debug output.
        /// </summary>
        public void RunAndForget(Func<Task> function)
        {
            Task.Run(function).ContinueWith(t => System.Diagnostics.Debug.WriteLine(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
