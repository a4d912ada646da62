/*
 * Maps an OutputFormats value to a new formatter instance on each call; any value other than Json
 * or HumanReadable throws NotImplementedException.
 */
using System;

using AX.Welrator.Monitor.Output.Formatting;

namespace AX.Welrator.Monitor.Output.Formatting
{
	public static class OutputFormatterFactory
	{
		public static IOutputFormatter GetFormatter(OutputFormats format)
		{
			switch (format)
			{
				case OutputFormats.Json:
					return new JsonFormatter();
				case OutputFormats.HumanReadable:
					return new HumanReadableFormatter();
				default:
					throw new NotImplementedException($"Not supported format: \"{format}\"");
			}
		}
	}
}
