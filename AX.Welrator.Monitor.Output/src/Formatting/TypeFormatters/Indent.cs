/*
 * Returns three spaces per level, so level 2 gives six; zero or less gives empty.
 */
namespace AX.Welrator.Monitor.Output.Formatting.TypeFormatters
{
	internal static class Indent
	{
		internal static string GetIndent(int indentLevel)
		{
			string returnIndent = string.Empty;
			for (int i = 0; i < indentLevel; i++)
			{
				returnIndent += "   ";
			}

			return returnIndent;
		}
	}
}
