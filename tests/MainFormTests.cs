/*
 * Drives MainForm in-process by filling the address box and clicking button1, and also as a
 * separate mono run of the built BradeMex.exe. Open browser windows come from the text file named
 * by SHELL_WINDOWS. CloseMessage dismisses any message box a step raises and returns its title.
 */
namespace BradeMex.Tests
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Windows.Forms;
	using Xunit;

	public class MainFormTests
	{
		// Runs the action and closes the message box that it opens; returns that box's title.
		private static string CloseMessage(Action action)
		{
			// Stays null when no form other than MainForm appears before the action returns.
			string title = null;
			// A Windows Forms timer ticks on the UI thread, so it fires while the message box's
			// modal loop pumps messages inside action.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
				{
					if (!(f is MainForm))
					{
						title = f.Text;
						f.Close();
						timer.Stop();
						break;
					}
				}
			};
			timer.Start();
			action();
			timer.Stop();
			return title;
		}

		[Fact]
		public void BadAddressGivesErrorAndKeepsWindow()
		{
			MainForm form = new MainForm();
			form.Show();
			Assert.Equal("http://", form.Controls["tbServerAddress"].Text);
			form.Controls["tbServerAddress"].Text = "not a url";
			Assert.Equal("错误", CloseMessage(((Button)form.Controls["button1"]).PerformClick));
			Assert.False(form.IsDisposed);
			form.Dispose();
		}

		[Fact]
		public void GoodAddressStartsClientAndCloses()
		{
			MainForm form = new MainForm();
			form.Show();
			form.Controls["tbServerAddress"].Text = "http://127.0.0.1:8080/Product/";
			((Button)form.Controls["button1"]).PerformClick();
			Assert.True(form.IsDisposed);
		}

		[Theory]
		[InlineData("")]
		[InlineData("?lang=zh")]
		public void BrowserOnLoginPageStartsClientWithoutWindow(string query)
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			// Copying the build into a fresh folder keeps the files the program writes, which are
			// checked below, apart from other runs.
			string built = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
			foreach (string pattern in new[] { "BradeMex.exe*", "System.*.dll" })
			{
				foreach (string f in Directory.GetFiles(built, pattern))
				{
					File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
				}
			}
			string windows = Path.Combine(dir, "windows.txt");
			// Only the second line points at the login page, so the first line must survive the
			// run.
			File.WriteAllLines(windows, new[] { "/usr/bin/explorer.exe file:///tmp", "/opt/qqbrowser.exe http://127.0.0.1:8080/Product/PCS/i6.Presentation.MainFrame/login.aspx" + query });
			ProcessStartInfo start = new ProcessStartInfo("mono", "BradeMex.exe") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			start.EnvironmentVariables["SHELL_WINDOWS"] = windows;
			using (Process run = Process.Start(start))
			{
				// Reading the output before WaitForExit stops a full pipe from blocking the child
				// process.
				string output = run.StandardOutput.ReadToEnd();
				run.WaitForExit();
				Assert.Equal(0, run.ExitCode);
				Assert.Contains("http://127.0.0.1:8080/NSServer/default.aspx", output);
				Assert.Contains("AutoRun(\"Product\"", output);
			}
			Assert.True(File.Exists(Path.Combine(dir, "ClientInner.dll")));
			Assert.True(File.Exists(Path.Combine(dir, "Interop.SHDocVw.dll")));
			Assert.Equal(new[] { "/usr/bin/explorer.exe file:///tmp" }, File.ReadAllLines(windows));
			Directory.Delete(dir, true);
		}

		[Fact]
		public void BrowserOnOtherPageAsksForAddress()
		{
			string windows = Path.GetTempFileName();
			File.WriteAllText(windows, "/opt/qqbrowser.exe http://127.0.0.1:8080/Product/other.aspx");
			// The variable is set in this process because the constructor reads the windows, and
			// it is cleared afterwards so later tests see none.
			Environment.SetEnvironmentVariable("SHELL_WINDOWS", windows);
			MainForm form = null;
			string title = CloseMessage(() => form = new MainForm());
			Environment.SetEnvironmentVariable("SHELL_WINDOWS", null);
			Assert.Equal("错误", title);
			Assert.Equal("http://", form.Controls["tbServerAddress"].Text);
			Assert.True(form.Controls["tbServerAddress"].Enabled);
			Assert.Contains("qqbrowser", File.ReadAllText(windows));
			form.Dispose();
		}
	}
}
