using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace ProductActivationWizard.Diagnostics
{
    /// <summary>
    /// Traces through one TraceSource per assembly, named after it. Without an application configuration
    /// the source has no listeners, so the program adds its own; every level passes its switch.
    /// </summary>
    public class Logger
    {
        private static readonly Dictionary<Assembly, Logger> Loggers = new Dictionary<Assembly, Logger>();

        private Logger(string name)
        {
            Source = new TraceSource(name, SourceLevels.All);
            Source.Listeners.Remove("Default");
        }

        public TraceSource Source { get; private set; }

        public static Logger GetAssemblyLogger<T>()
        {
            Assembly assembly = typeof(T).Assembly;
            lock (Loggers)
            {
                Logger logger;
                if (!Loggers.TryGetValue(assembly, out logger))
                {
                    logger = new Logger(assembly.GetName().Name);
                    Loggers.Add(assembly, logger);
                }
                return logger;
            }
        }

        public void LogInfo(string format, params object[] args)
        {
            Trace(TraceEventType.Information, format, args);
        }

        public void LogWarning(string format, params object[] args)
        {
            Trace(TraceEventType.Warning, format, args);
        }

        public void LogError(string format, params object[] args)
        {
            Trace(TraceEventType.Error, format, args);
        }

        public void LogVerbose(string format, params object[] args)
        {
            Trace(TraceEventType.Verbose, format, args);
        }

        /// <summary>
        /// Callers concatenate exception texts into the message, so it is formatted only when arguments
        /// are given. The flush keeps every line in the log, whose stream is never closed.
        /// </summary>
        private void Trace(TraceEventType type, string format, object[] args)
        {
            if (args.Length > 0)
                Source.TraceEvent(type, 0, format, args);
            else
                Source.TraceEvent(type, 0, format);
            Source.Flush();
        }
    }
}
