/*
 * Error reporting contract taking a string or object name, an exception and optional key-value
 * data.
 */
using System;
using System.Collections.Generic;

namespace GarvaVia
{
	public interface IErrorHandler
	{
		void Report(string name, Exception exception, Dictionary<string, string> data = null);
		void Report(object name, Exception exception, Dictionary<string, string> data = null);
	}
}
