namespace BradeMex.Tests
{
	using System;
	using System.Windows.Forms;
	using Xunit;

	public class MainFormTests
	{
		// Runs the action and closes the message box that it opens; returns that box's title.
		private static string CloseMessage(Action action)
		{
			string title = null;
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
	}
}
