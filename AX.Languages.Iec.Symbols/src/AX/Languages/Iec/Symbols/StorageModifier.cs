/*
 * Four distinct values from 0 to 3, declared without the Flags attribute.
 */
namespace AX.Languages.Iec.Symbols
{
	public enum StorageModifier
	{
		None = 0,
		Constant = 1,
		Retain = 2,
		NonRetain = 3
	}
}
