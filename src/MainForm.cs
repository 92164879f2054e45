/*
 * Installer helper that takes a product server address, either read from an open browser window on
 * the login page or typed by the user. From that address it derives a product id and a name-server
 * URL, passes both to ClientInner.DLL to start the client download, and then closes. The
 * constructor tries the browser route first and downloads at once if it finds an address;
 * otherwise the button runs the same steps on the typed text.
 */
namespace BradeMex
{
	using System.IO;
	using System.Windows;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using SHDocVw;
	using System;

	public partial class MainForm : Form
	{
		/// <summary>
		/// Both native calls take ANSI strings; Program writes ClientInner.DLL next to the
		/// executable before this form is created.
		/// </summary>
		[DllImport("ClientInner.DLL", EntryPoint="SetNSServerURL", CharSet=CharSet.Ansi)]
		private static extern bool SetNSServerURL(string URL,string URI, string MainProductID);

		[DllImport("ClientInner.DLL", EntryPoint="AutoRun", CharSet=CharSet.Ansi)]
		private static extern IntPtr AutoRun(IntPtr hwnd, string MainProductID, string ProductID, int NExe, string Para);
		

	    public MainForm()
		{
	        //
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// The browser lookup goes through COM, so any failure falls back to an empty address
			// and manual entry.
			try
			{
				this.tbServerAddress.Text = GetUrl();
			}
			catch (Exception)
			{
				this.tbServerAddress.Text = "";
			}
			
			if (this.tbServerAddress.Text != "" || this.tbServerAddress.Text != string.Empty)
			{
				string address = this.tbServerAddress.Text;
				address = address.Substring(0, address.IndexOf("/PCS/i6.Presentation.MainFrame/login.aspx"));
				this.tbServerAddress.Text = address;
				this.tbServerAddress.Enabled = false;
				
				// DownLoadClient closes the form, and Program checks IsDisposed before running it.
				this.DownLoadClient();
				this.button1.Enabled = false;
			}
			this.tbServerAddress.Text = "http://";
	    }

		private void DownLoadClient()
		{
			string autoUrl;
			autoUrl = this.tbServerAddress.Text;
			// The trailing slash is dropped so the product id has no empty tail segment.
			if(autoUrl.EndsWith("/"))
			{
				autoUrl = autoUrl.Substring(0,autoUrl.Length - 1);
			}
			
			try
			{
				new Uri(autoUrl);
			}
			catch
			{
				MessageBox.Show("请输入正确的示例产品服务器地址","错误");
				return;
			}

			Uri autoUri = new Uri(autoUrl);
			string productId = autoUri.AbsolutePath.Replace("/","");
			string nsServerUrl = string.Empty;
			if(autoUri.Port == 80)
			{
				nsServerUrl = autoUri.Scheme + "://" + autoUri.Host + "/NSServer/default.aspx";
			}
			else
			{
				nsServerUrl = autoUri.Scheme + "://" + autoUri.Host + ":" + autoUri.Port +"/NSServer/default.aspx";
			}
			// The server URL is registered first so that AutoRun can start the download for that
			// product.
			SetNSServerURL(nsServerUrl, "", productId);
			AutoRun(IntPtr.Zero, productId, "I6DMC", 1, "");
			this.Close();
		}
		/// <summary>
		/// Runs the same steps as DownLoadClient on the address the user typed.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			string autoUrl;
			autoUrl = this.tbServerAddress.Text;
			if(autoUrl.EndsWith("/"))
			{
				autoUrl = autoUrl.Substring(0,autoUrl.Length - 1);
			}
			
			try
			{
				new Uri(autoUrl);
			}
			catch
			{
				MessageBox.Show("请输入正确的示例产品服务器地址","错误");
				return;
			}

			Uri autoUri = new Uri(autoUrl);
			string productId = autoUri.AbsolutePath.Replace("/","");
			string nsServerUrl = string.Empty;
			if(autoUri.Port == 80)
			{
				nsServerUrl = autoUri.Scheme + "://" + autoUri.Host + "/NSServer/default.aspx";
			}
			else
			{
				nsServerUrl = autoUri.Scheme + "://" + autoUri.Host + ":" + autoUri.Port +"/NSServer/default.aspx";
			}
			SetNSServerURL(nsServerUrl, "", productId);
			AutoRun(IntPtr.Zero, productId, "I6DMC", 1, "");
			this.Close();
		}

		/// <summary>
		/// Walks all shell windows and reads the page URL of the two matched browser executables.
		/// If any match is not on the login page, it shows an error and returns empty at once.
		/// Matches that are on the login page are quit, and the last one's URL is returned; with no
		/// match the result is empty.
		/// </summary>
		public static string GetUrl()
		{
			string url = string.Empty;
			ShellWindows allBrowsers = new ShellWindowsClass();
			foreach (InternetExplorer browser in allBrowsers)
			{
				string fn = Path.GetFileNameWithoutExtension(browser.FullName).ToLower();
				if (fn.Equals("iexplore") || fn.Equals("qqbrowser"))
					{
						url = browser.LocationURL;
						if (url.IndexOf("/PCS/i6.Presentation.MainFrame/login.aspx") == -1)
						{
							MessageBox.Show("获取的Url不是正确的示例产品服务器地址，请手动输入", "错误");
							return "";
						}
						else
						{
							try
							{
								browser.Quit();
							}
							catch (Exception)
							{
							}
						}
					}
			}
			return url;
		}
		
	}
}
