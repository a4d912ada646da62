/*
 * Wraps System.Console window size, cursor and clear operations so that platform and I/O failures
 * come back as null or false instead of exceptions. Callers such as ConsoleOverrideSection branch
 * on these results, for example when output is redirected or the platform lacks the operation.
 */
using System;
using System.IO;

namespace AX.Welrator.Monitor.Output
{
	internal class ExtendedConsole : IExtendedConsole
	{
		public int? Width
		{
			get
			{
				try
				{
					return Console.WindowWidth;
				}
				catch (PlatformNotSupportedException)
				{
					return null;
				}
				catch (IOException)
				{
					return null;
				}
			}
		}

		public int? Height
		{
			get
			{
				try
				{
					return Console.WindowHeight;
				}
				catch (PlatformNotSupportedException)
				{
					return null;
				}
				catch (IOException)
				{
					return null;
				}
			}
		}

		public bool TrySetCursorVisible(bool visible)
		{
			try
			{
				Console.CursorVisible = visible;
				return true;
			}
			catch (PlatformNotSupportedException)
			{
				return false;
			}
			catch (IOException)
			{
				return false;
			}
		}

		public bool TrySetCursorTop()
		{
			try
			{
				// The extra ArgumentOutOfRangeException catch turns a rejected cursor position
				// into false as well.
				Console.SetCursorPosition(0, 0);
				return true;
			}
			catch (PlatformNotSupportedException)
			{
				return false;
			}
			catch (IOException)
			{
				return false;
			}
			catch (ArgumentOutOfRangeException)
			{
				return false;
			}
		}

		public bool TryClear()
		{
			try
			{
				Console.Clear();
				return true;
			}
			catch (PlatformNotSupportedException)
			{
				return false;
			}
			catch (IOException)
			{
				return false;
			}
		}

		public void Write(string line)
		{
			Console.Write(line);
		}
	}
}
