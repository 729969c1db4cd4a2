/*
 * Provides a small logging stack for Microsoft.Extensions.Logging. The factory keeps a list of
 * providers and, for each category, builds a composite logger that forwards every entry to one
 * logger per provider. The console provider's loggers drop entries below Information and write the
 * rest as one line. Providers must be added before CreateLogger is called, because each composite
 * captures only the providers present at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace ServiceApp.Core.Helper
{
    /// <summary>
    /// Writes log entries of level Information and above to the console.
    /// </summary>
    public sealed class ConsoleLoggerProvider : ILoggerProvider
    {
        public ILogger CreateLogger(string categoryName)
        {
            return new ConsoleLogger(categoryName);
        }

        public void Dispose()
        {
        }

        private sealed class ConsoleLogger : ILogger
        {
            private readonly string categoryName;

            public ConsoleLogger(string categoryName)
            {
                this.categoryName = categoryName;
            }

            /// <summary>
            /// Returns null because scopes are not kept; a using statement over null disposes
            /// nothing.
            /// </summary>
            public IDisposable BeginScope<TState>(TState state) => null;

            public bool IsEnabled(LogLevel logLevel) => logLevel >= LogLevel.Information;

            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
            {
                if (IsEnabled(logLevel))
                {
                    // Example: a Warning in category Sync with message "retry" and an exception
                    // whose message is "timeout" prints "Warning: Sync: retry timeout". With no
                    // exception, nothing follows the message.
                    Console.WriteLine($"{logLevel}: {categoryName}: {formatter(state, exception)}{(exception == null ? "" : " " + exception.Message)}");
                }
            }
        }
    }

    /// <summary>
    /// Hands each entry to the loggers of all the providers added.
    /// </summary>
    public sealed class ConsoleLoggerFactory : ILoggerFactory
    {
        private readonly List<ILoggerProvider> providers = new List<ILoggerProvider>();

        public void AddProvider(ILoggerProvider provider)
        {
            providers.Add(provider);
        }

        public ILogger CreateLogger(string categoryName)
        {
            return new CompositeLogger(providers.Select(provider => provider.CreateLogger(categoryName)).ToList());
        }

        public void Dispose()
        {
            providers.ForEach(provider => provider.Dispose());
        }

        private sealed class CompositeLogger : ILogger
        {
            private readonly List<ILogger> loggers;

            public CompositeLogger(List<ILogger> loggers)
            {
                this.loggers = loggers;
            }

            public IDisposable BeginScope<TState>(TState state) => null;

            /// <summary>
            /// True when at least one inner logger is enabled; with no providers added, this is
            /// false.
            /// </summary>
            public bool IsEnabled(LogLevel logLevel) => loggers.Any(logger => logger.IsEnabled(logLevel));

            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
            {
                // Forwards without checking IsEnabled; each inner logger applies its own level
                // filter, as ConsoleLogger does.
                loggers.ForEach(logger => logger.Log(logLevel, eventId, state, exception, formatter));
            }
        }
    }
}
