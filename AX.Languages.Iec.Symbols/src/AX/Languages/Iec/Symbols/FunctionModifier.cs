/*
 * Flag values that combine bitwise; for example, Final | Override is 3.
 */
using System;

namespace AX.Languages.Iec.Symbols
{
	[Flags]
	public enum FunctionModifier
	{
		None = 0,
		Final = 1,
		Override = 2,
		Abstract = 4,
	}
}
