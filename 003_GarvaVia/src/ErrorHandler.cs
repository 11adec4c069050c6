/*
 * Shared error reporter that sends an exception's type name, message and stack trace, plus
 * optional extra data, to the Keen analytics client under a report name.
 */
using System;
using System.Collections.Generic;

namespace GarvaVia
{
    public class ErrorHandler : IErrorHandler
    {
        public static ErrorHandler Instance
        {
            get { return lazy.Value; }
        }

        private ErrorHandler()
        {
        }

        /// <summary>
        /// Lazy builds the single instance on the first read of Instance.
        /// </summary>
        private static readonly Lazy<ErrorHandler> lazy =
        new Lazy<ErrorHandler>(() => new ErrorHandler());

        public void Report(string name, Exception ex, Dictionary<string, string> data = null)
        {
            this.Log(name, ex.GetType().Name, ex.Message, ex.StackTrace, data);
        }

        /// <summary>
        /// Reports under the runtime type name of the given object instead of a string.
        /// </summary>
        public void Report(object name, Exception ex, Dictionary<string, string> data = null)
        {
            this.Log(name.GetType().Name, ex.GetType().Name, ex.Message, ex.StackTrace, data);
        }

        private void Log(String name, String type, String message, String stacktrace, Dictionary<string, string> data)
        {
            KeenManager.Keen.SendReport(name, type, message, stacktrace, data);
        }
    }
}
