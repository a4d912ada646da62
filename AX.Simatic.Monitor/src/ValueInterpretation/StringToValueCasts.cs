/*
 * Turns text into a 64-bit raw value for each elementary type. Each Convert method parses the text
 * as the matching .NET type, and BlindCast copies that value's bytes into the low end of a long,
 * leaving the other bytes zero. Parser exceptions such as FormatException or OverflowException are
 * not caught and reach the caller.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace AX.Welrator.Monitor.ValueInterpretation
{
	internal static class StringToValueCasts
	{
		#region Casts

		/// <summary>
		/// true gives 1 and false gives 0, since a bool occupies one byte.
		/// </summary>
		internal static long ConvertBoolString(string valueString)
		{
			return ConvertFromString<bool>(valueString, bool.Parse);
		}

		internal static long ConvertByteString(string valueString)
		{
			return ConvertFromString<byte>(valueString, byte.Parse);
		}

		internal static long ConvertWordString(string valueString)
		{
			return ConvertFromString<ushort>(valueString, ushort.Parse);
		}

		internal static long ConvertDWordString(string valueString)
		{
			return ConvertFromString<uint>(valueString, uint.Parse);
		}

		internal static long ConvertLWordString(string valueString)
		{
			return ConvertFromString<ulong>(valueString, ulong.Parse);
		}

		/// <summary>
		/// No sign extension happens: "-1" parses to sbyte -1, whose byte is 0xFF, so the method
		/// returns 255.
		/// </summary>
		internal static long ConvertSIntString(string valueString)
		{
			return ConvertFromString<sbyte>(valueString, sbyte.Parse);
		}

		internal static long ConvertIntString(string valueString)
		{
			return ConvertFromString<short>(valueString, short.Parse);
		}

		internal static long ConvertDIntString(string valueString)
		{
			return ConvertFromString<int>(valueString, int.Parse);
		}

		internal static long ConvertLIntString(string valueString)
		{
			return ConvertFromString<long>(valueString, long.Parse);
		}

		internal static long ConvertUSIntString(string valueString)
		{
			return ConvertFromString<byte>(valueString, byte.Parse);
		}

		internal static long ConvertUIntString(string valueString)
		{
			return ConvertFromString<ushort>(valueString, ushort.Parse);
		}

		internal static long ConvertUDIntString(string valueString)
		{
			return ConvertFromString<uint>(valueString, uint.Parse);
		}

		internal static long ConvertULIntString(string valueString)
		{
			return ConvertFromString<ulong>(valueString, ulong.Parse);
		}

		/// <summary>
		/// Parses once to reject any non-zero result that is not a normal float, which covers
		/// infinity, NaN and subnormals; zero passes. The raw IEEE bits are returned, so "1" yields
		/// 0x3F800000, which is 1065353216.
		/// </summary>
		internal static long ConvertRealString(string valueString)
		{
			var value = float.Parse(valueString, CultureInfo.InvariantCulture);
			if (value != 0 && !float.IsNormal(value))
			{
				throw new OverflowException("Value was either too large or too small for type float");
			}
			return ConvertFromString<float>(valueString, x => float.Parse(x, CultureInfo.InvariantCulture));
		}

		internal static long ConvertLRealString(string valueString)
		{
			var value = double.Parse(valueString, CultureInfo.InvariantCulture);
			if (value != 0 && !double.IsNormal(value))
			{
				throw new OverflowException("Value was either too large or too small for type float");
			}
			return ConvertFromString<double>(valueString, x => double.Parse(x, CultureInfo.InvariantCulture));
		}

		private static long ConvertFromString<TValueType>(string valueString,
			Func<string, TValueType> stringValueParser) where TValueType : struct
		{
			return BlindCast(stringValueParser(valueString));
		}

		/// <summary>
		/// The result long starts zeroed, so any bytes beyond the size of T stay zero. In both
		/// branches the source bytes land at the low-order end of the long, so a ushort 0xABCD
		/// gives 0xABCD on either byte order.
		/// </summary>
		private static long BlindCast<T>(T input) where T : struct
		{
			var result = new long[1];
			var resultSpan = MemoryMarshal.Cast<long, byte>(result.AsSpan());
			var sourceSpan = MemoryMarshal.Cast<T, byte>(new[] {input}.AsSpan());

			//  3     2      1      0   <-- big endian bit indexes
			// ... | DD | CC | BB | AA
			// Big endian has the "big" end first
			if (BitConverter.IsLittleEndian)
			{
				// 0   1    2    3   <-- little endian bit indexes
				// AA | BB | CC | DD ...
				// Little endian has the "big" end last
				// Copy so the "big end" is at the start of the int64
				sourceSpan.CopyTo(resultSpan);
			}
			else
			{
				// Big endian
				// Need to index at end
				sourceSpan.CopyTo(resultSpan.Slice(resultSpan.Length - sourceSpan.Length));
			}

			// A ulong above long.MaxValue comes back negative; for example, ulong.MaxValue returns
			// -1.
			return result[0];
		}

		#endregion
	}
}
