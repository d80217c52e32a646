using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace VALNEVIK.Huxley.VersionIndependent.Utilities.Logging
{
    /// <summary>
    /// Writes errors of a named source.
    /// </summary>
    public interface ILogger
    {
        void ErrorException(Exception exception);

        void ErrorException(string message, Exception exception);
    }

    /// <summary>
    /// Gives loggers that write through <see cref="Trace.TraceError(string, object[])"/>.
    /// </summary>
    public static class LogManager
    {
        /// <summary>
        /// Returns a logger named after the class that calls this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILogger GetCurrentClassLogger()
        {
            return new TraceLogger(new StackFrame(1, false).GetMethod().DeclaringType.FullName);
        }

        private class TraceLogger : ILogger
        {
            private readonly string _name;

            public TraceLogger(string name)
            {
                _name = name;
            }

            public void ErrorException(Exception exception)
            {
                Trace.TraceError("{0}: {1}", _name, exception);
            }

            public void ErrorException(string message, Exception exception)
            {
                Trace.TraceError("{0}: {1}: {2}", _name, message, exception);
            }
        }
    }
}
