/*
 * Bitwise section values: InOut is Input | Output (3), and Global is 7.
 */
namespace AX.Languages.Iec.Symbols
{
	public enum Section
	{
		Undefined = 0,
		Input = 1 << 0,
		Output = 1 << 1,
		InOut = Input | Output,
		Global = 1 << 2 | Input | Output | InOut
	}
}
