/*
 * Wraps another exception together with a settable integer error code; its own message is always
 * empty.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace AX.Target.Builder.Itf;

[ExcludeFromCodeCoverage]
public class ExpectedException : Exception
{
	public int ErrorCode { get; set; }

	public ExpectedException(Exception innerException, int errorCode)
		: base(string.Empty, innerException)
	{
		ErrorCode = errorCode;
	}
}
