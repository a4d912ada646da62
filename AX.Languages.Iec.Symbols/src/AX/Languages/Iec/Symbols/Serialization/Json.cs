/*
 * Reads and writes a SymbolInfo as JSON text over a stream, using Protobuf's default JSON parser
 * and formatter; both methods reject null arguments.
 */
using System;
using System.IO;
using AX.Languages.Iec.Symbols.V1;
using Google.Protobuf;

namespace AX.Languages.Iec.Symbols.Serialization
{
	public static class Json
	{
		public static SymbolInfo Read(Stream input)
		{
			if (input == null) throw new ArgumentNullException(nameof(input));
			var reader = new StreamReader(input);
			return JsonParser.Default.Parse<SymbolInfo>(reader);
		}

		public static void Write(SymbolInfo input, Stream output)
		{
			if (input == null) throw new ArgumentNullException(nameof(input));
			if (output == null) throw new ArgumentNullException(nameof(output));
			var writer = new StreamWriter(output);
			writer.Write(JsonFormatter.Default.Format(input));
			// Flushing pushes the text into output before the method returns, and because the
			// writer is not disposed, output stays open.
			writer.Flush();
		}
	}
}
