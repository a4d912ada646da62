/*
 * Redraws a block of text in place at the top of the console instead of scrolling. Construction
 * moves the cursor home, clears the screen and hides the cursor; each WriteLine repaints from the
 * top with every line padded or cropped to the window, so leftovers of the previous frame are
 * overwritten; Dispose shows the cursor again. The size used on the previous WriteLine is kept so
 * that the screen is cleared only when the size changes.
 */
using System;
using System.Linq;


namespace AX.Welrator.Monitor.Output
{
	public class ConsoleOverrideSection : IDisposable
	{
		private readonly IExtendedConsole _console;
		private int _lastWidth;
		private int _lastHeight;

		public ConsoleOverrideSection() : this(new ExtendedConsole())
		{
		}

		public ConsoleOverrideSection(IExtendedConsole console)
		{
			_console = console ?? throw new ArgumentNullException(nameof(console));

			_console.TrySetCursorTop();
			_console.TryClear();
			_console.TrySetCursorVisible(false);
		}

		public void Dispose()
		{
			_console.TrySetCursorVisible(true);
		}

		public void WriteLine(string str)
		{
			if (_console.TrySetCursorTop())
			{
				var lines = str.Split(Environment.NewLine);

				// When the console size is unknown, the text's own size is used: lines of length 5
				// and 9 give width 10 and height 3.
				var width = _console.Width ?? lines.Max(l => l.Length) + 1;
				var height = _console.Height ?? lines.Length + 1;

				ClearIfSizeWasChanged(width, height);

				if (height > 0)
					lines = AdjustHeight(lines, height);
				if (width > 0)
					lines = AdjustWidth(lines, width - 1);   // -1 to avoid vertical lines when reaching edge

				_console.Write(string.Join(Environment.NewLine, lines));
			}
			else
			{
				// Without cursor positioning the text is appended as an ordinary line.
				_console.Write(str + Environment.NewLine);
			}
		}

		private void ClearIfSizeWasChanged(int width, int height)
		{
			if (height != _lastHeight || width != _lastWidth)
			{
				_console.TryClear();
				_console.TrySetCursorVisible(false);

				_lastWidth = width;
				_lastHeight = height;
			}
		}

		private static string[] AdjustHeight(string[] lines, int height)
		{
			if (lines.Length > height) // crop lines
				lines = lines
					.Take(height - 1)
					.Append("...")
					.ToArray();
			else if (lines.Length < height) // add empty lines
				lines = lines
					.Concat(Enumerable.Repeat(string.Empty, height - lines.Length))
					.ToArray();

			return lines;
		}

		private string[] AdjustWidth(string[] lines, int width)
		{
			return lines
				.Select(line => line.Length > width
					? line.Substring(0, width - 3 >= 0 ? width - 3 : 0).PadRight(width, '.') // crop width and indicate
					: line.PadRight(width)) // fill with whitespaces
				.ToArray();
		}
	}
}
