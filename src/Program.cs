/*
 * Entry point that writes embedded DLLs beside the executable, then shows the main form unless its
 * constructor has already closed it.
 */
namespace BradeMex
{
	using System;
	using System.Windows;
	using System.Windows.Forms;
	using System.IO;
    internal static class Program
	{
		
        /// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// This must run before MainForm is created, because the form calls into
			// ClientInner.DLL and uses the SHDocVw interop assembly.
			ReleaseDLL("App14");
			ReleaseDLL("app7z");
			ReleaseDLL("AppComp");
			ReleaseDLL("i6SystemEx");
			ReleaseDLL("ClientInner");
			ReleaseDLL("Interop_SHDocVw");

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			MainForm form = new MainForm();
			if (!form.IsDisposed)
			{
				Application.Run(form);
			}
		}

		/// <summary>
		/// 释放指定的DLL至执行目录
		/// </summary>
		/// <param name="name">资源中的名称</param>
		private static void ReleaseDLL(string name)
		{
			object obj = Properties.Resources.ResourceManager.GetObject(name);
			
			// Names missing from the resources are skipped.
			if (obj == null) return;
			// Underscores stand for dots, so "Interop_SHDocVw" is written as Interop.SHDocVw.dll,
			// and FileMode.Create overwrites any existing copy.
			name = name.Replace("_",".");
			byte[] buffer = obj as byte[];
			string path = Application.StartupPath + "\\" + name + ".dll";
			using (FileStream fs = new FileStream(path, FileMode.Create))
			{
				fs.Write(buffer, 0, buffer.Length);
			}
		}
	}
}
