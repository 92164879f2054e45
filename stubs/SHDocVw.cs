// Stand-in for the Windows shell's list of open browser windows (SHDocVw), which can't be had here.
// The open windows are the lines of the text file named by the environment variable SHELL_WINDOWS,
// one window a line: the browser's executable path, a space, its URL. No variable or no file: no windows.
namespace SHDocVw
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Linq;

	public interface InternetExplorer
	{
		string FullName { get; }
		string LocationURL { get; }
		void Quit();
	}

	public interface ShellWindows : IEnumerable
	{
	}

	public class ShellWindowsClass : ShellWindows
	{
		public IEnumerator GetEnumerator()
		{
			string file = Environment.GetEnvironmentVariable("SHELL_WINDOWS");
			string[] lines = File.Exists(file) ? File.ReadAllLines(file) : new string[0];
			return lines.Select(line => new Window(file, line)).ToList().GetEnumerator();
		}

		private class Window : InternetExplorer
		{
			private readonly string file;
			private readonly string line;

			public Window(string file, string line)
			{
				this.file = file;
				this.line = line;
			}

			public string FullName => line.Substring(0, line.LastIndexOf(' '));

			public string LocationURL => line.Substring(line.LastIndexOf(' ') + 1);

			// Closing the window removes its line from the file.
			public void Quit()
			{
				var lines = File.ReadAllLines(file).ToList();
				lines.Remove(line);
				File.WriteAllLines(file, lines);
			}
		}
	}
}
