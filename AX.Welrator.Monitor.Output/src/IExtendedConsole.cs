using System;

namespace AX.Welrator.Monitor.Output
{
	/// <summary>
	/// Provides access to some member of <see cref="System.Console"/> and handles exceptions by returning null.
	/// </summary>
	/// <remarks>
	/// The approach to return null for error avoids try-catch inflation and also clarifies that the value is not blindly trustworthy.
	/// </remarks>
	public interface IExtendedConsole
	{
		/// <summary>
		/// Null when the size cannot be read, for example without an attached console.
		/// </summary>
		int? Width { get; }
		int? Height { get; }
		bool TrySetCursorVisible(bool visible);
		bool TrySetCursorTop();
		bool TryClear();
		void Write(string line);
	}
}
