using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EvraDor
{
    /// <summary>
    /// Serializes async work per string key. Each key gets a semaphore with maxAccessCount slots,
    /// created on first use.
    /// </summary>
    public static class AsyncAwaiter
    {
        // To provide mutual exclusion, the initial
        // available count is set to 1. This would
        // allow only one thread to enter the
        // semaphore at a time.
        private static SemaphoreSlim SelfLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Entries are never removed. maxAccessCount only counts on the first call for a key; later
        /// calls reuse the existing semaphore whatever count they pass.
        /// </summary>
        private static ConcurrentDictionary<string, SemaphoreSlim> Semaphores = new ConcurrentDictionary<string, SemaphoreSlim>();
        public static async Task<T> AwaitResultAsync<T>(string key,
            Func<Task<T>> task, int maxAccessCount = 1)
        {
            await SelfLock.WaitAsync();
            try
            {
                if (Semaphores.ContainsKey(key) == false)
                    Semaphores.TryAdd(key, new SemaphoreSlim(maxAccessCount, maxAccessCount));
            }
            finally
            {
                SelfLock.Release();
            }
            var semaphore = Semaphores[key];

            await semaphore.WaitAsync();

            try
            {
                // Released in finally, so an exception from task still frees the slot.
                return await task();
            }
            finally
            {
                semaphore.Release();
            }
        }

       


        /// <summary>
        /// Awaits the result of some synchronized method invokation
        /// </summary>
        /// <param name="key">The key of the synchronized method</param>
        /// <param name="task">A function that invokes the method</param>
        /// <param name="maxAccessCount">The maximum allowed number of conuurent accesses</param>
        /// <returns></returns>
        
        public static async Task AwaitAsync(string key,
            Func<Task> task, int maxAccessCount = 1)
        {
            await SelfLock.WaitAsync();
            try
            {
                if (Semaphores.ContainsKey(key) == false)
                    Semaphores.TryAdd(key, new SemaphoreSlim(maxAccessCount, maxAccessCount));
            }
            finally
            {
                SelfLock.Release();
            }
            var semaphore = Semaphores[key];
            await semaphore.WaitAsync();
            try
            {
                await task();
            }
            catch (Exception)
            {
                // Breaks into an attached debugger, then rethrows the exception unchanged.
                if (System.Diagnostics.Debugger.IsAttached)
                    System.Diagnostics.Debugger.Break();
                throw;
            }
            finally
            {
                semaphore.Release();
            }
        }
    }
}
