// Stands in for the Dna framework package (Dna.Framework): construction, service registration and lookup over Microsoft.Extensions.DependencyInjection.
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Dna
{
    /// <summary>
    /// Holds the one service provider the program builds at start-up.
    /// </summary>
    public static class Framework
    {
        private static IServiceProvider provider;

        /// <summary>
        /// Starts a new construction; its services become visible through <see cref="Service{T}"/> once it is built.
        /// </summary>
        public static T Construct<T>() where T : FrameworkConstruction, new()
        {
            return new T();
        }

        /// <summary>
        /// The registered service, or default (null) when it is not registered or nothing has been built yet.
        /// </summary>
        public static T Service<T>()
        {
            IServiceProvider current = provider;
            return current == null ? default : current.GetService<T>();
        }

        internal static void SetProvider(IServiceProvider serviceProvider)
        {
            provider = serviceProvider;
        }
    }

    /// <summary>
    /// Collects service registrations until <see cref="Build"/> turns them into the framework's provider.
    /// </summary>
    public class FrameworkConstruction
    {
        public IServiceCollection Services { get; } = new ServiceCollection();

        public void Build()
        {
            Framework.SetProvider(Services.BuildServiceProvider());
        }
    }

    public class DefaultFrameworkConstruction : FrameworkConstruction
    {
    }

    public static class FileLoggerExtensions
    {
        /// <summary>
        /// Nothing in the program logs through Microsoft.Extensions.Logging, so no logger is registered.
        /// </summary>
        public static FrameworkConstruction AddFileLogger(this FrameworkConstruction construction, string logPath = "log.txt", bool flushAfterEntry = true)
        {
            return construction;
        }
    }
}
