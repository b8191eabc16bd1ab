/*
 * Installs the SDI and MDI C# project wizards into a Visual Studio C# install chosen by the first
 * argument. Main finds the install folder from the registry and copies both wizard folder trees
 * through RecurseCopyFiles. It then copies the .vsz launchers that match the chosen version. Last,
 * it registers both wizards in CSharp.vsdir unless an SDI entry is already there.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace SDIMDIwizardinstaller
{
	class WizardInstaller
	{
		[STAThread]
		static void Main(string[] args)
		{
			// Only "2002" or "2003" as the first argument changes the target; no argument or any
			// other value selects the 8.0 key.
			bool vs2002 = (args.GetLength(0) > 0 && args[0] == "2002");
			bool vs2003 = (args.GetLength(0) > 0 && args[0] == "2003");
			
			RegistryKey regKey;
			if (vs2002)
				regKey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\VisualStudio\\7.0", true);
			else if (vs2003)
				regKey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\VisualStudio\\7.1", true);
			else
				regKey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\VisualStudio\\8.0", true);

			// OpenSubKey returns null when the version's key is absent, so the tool stops before
			// touching any files.
			if (regKey == null)
			{
				Console.WriteLine("Make sure to install VC# first");
				return;
			}

			// The relative part climbs two levels from InstallDir, so an InstallDir of
			// X\Common7\IDE\ resolves to X\VC#\.
			string vsInstallDir = (string) regKey.GetValue("InstallDir") + @"..\..\VC#\";
			if (!Directory.Exists(vsInstallDir))
			{
				Console.WriteLine("Make sure to install VC# first");
				return;
			}

			string  szSrcBaseDir = AppDomain.CurrentDomain.BaseDirectory;
			RecurseCopyFiles(szSrcBaseDir + @"\CSharpSDIWiz", vsInstallDir + @"VC#Wizards\CSharpSDIWiz");
			RecurseCopyFiles(szSrcBaseDir + @"\CSharpMDIWiz", vsInstallDir + @"VC#Wizards\CSharpMDIWiz");

			if (vs2002)
			{
				File.Copy(szSrcBaseDir + @"\CSharpSDI_VS2002.vsz", vsInstallDir + @"CSharpProjects\CSharpSDI.vsz", true);
				File.Copy(szSrcBaseDir + @"\CSharpMDI_VS2002.vsz", vsInstallDir + @"CSharpProjects\CSharpMDI.vsz", true);
			}
			else if (vs2003)
			{
				File.Copy(szSrcBaseDir + @"\CSharpSDI_VS2003.vsz", vsInstallDir + @"CSharpProjects\CSharpSDI.vsz", true);
				File.Copy(szSrcBaseDir + @"\CSharpMDI_VS2003.vsz", vsInstallDir + @"CSharpProjects\CSharpMDI.vsz", true);
			}
			else
			{
				File.Copy(szSrcBaseDir + @"\CSharpSDI_VS2005.vsz", vsInstallDir + @"CSharpProjects\CSharpSDI.vsz", true);
				File.Copy(szSrcBaseDir + @"\CSharpMDI_VS2005.vsz", vsInstallDir + @"CSharpProjects\CSharpMDI.vsz", true);
			}

			bool foundSdi = false, 
				foundFile = false;
			// Scanning first keeps reruns from appending duplicate entries; the scan stops at the
			// first line naming CSharpSDI.vsz.
			if (File.Exists(vsInstallDir + @"CSharpProjects\CSharp.vsdir"))
			{
				foundFile = true;
				StreamReader file = new StreamReader(vsInstallDir + @"CSharpProjects\CSharp.vsdir");
				
				string s;
				while((s = file.ReadLine())!= null)
				{
					if (s.IndexOf("CSharpSDI.vsz") > - 1)
					{
						foundSdi = true;
						break;
					}
				}

				file.Close();
			}

			if (!foundFile || !foundSdi)
			{
				// AppendText creates CSharp.vsdir when it does not exist, which covers the
				// foundFile false case.
				using (StreamWriter sw = File.AppendText(vsInstallDir + @"CSharpProjects\CSharp.vsdir"))
				{
					sw.WriteLine("CSharpSDI.vsz|{FAE04EC1-301F-11d3-BF4B-00C04F79EFBC}|SDI Application|11|Builds a Windows single document interface (SDI) application|{FAE04EC1-301F-11d3-BF4B-00C04F79EFBC}|4554| |SDIApplication");
					sw.WriteLine("CSharpMDI.vsz|{FAE04EC1-301F-11d3-BF4B-00C04F79EFBC}|MDI Application|12|Builds a Windows multiple document interface (MDI) application|{FAE04EC1-301F-11d3-BF4B-00C04F79EFBC}|4554| |MDIApplication");
					sw.Close();						
				}
			}
		}

		/// <summary>
		/// Mirrors szSrcDir into szDestDir depth-first, creating folders as needed and overwriting
		/// existing files.
		/// </summary>
		static private void RecurseCopyFiles(string szSrcDir, string szDestDir)
		{
			if (!Directory.Exists(szDestDir))
			{
				Directory.CreateDirectory(szDestDir);
			}

			string[] szFiles = Directory.GetFiles(szSrcDir);
			foreach (string szFile in szFiles)
			{
				File.Copy(szFile, szDestDir + @"\" + Path.GetFileName(szFile), true);	
			}

			string[] szDirs = Directory.GetDirectories(szSrcDir + @"\");
			foreach (string szDir in szDirs)
			{
				// The substring keeps the leading backslash, so a source of
				// ...\CSharpSDIWiz\Templates maps to szDestDir + "\Templates".
				string szTempDestDir = szDestDir + szDir.Substring(szDir.LastIndexOf('\\'));
				RecurseCopyFiles(szDir, szTempDestDir);
			}
		}
	}
}
