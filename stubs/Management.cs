// Stand-in for WMI (System.Management), which Mono does not implement: only what system.cs calls.
// Win32_OperatingSystem has one instance whose "Caption" is this machine's system name, read from
// PRETTY_NAME in /etc/os-release; any other class has no instances.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
	public class ManagementClass : IDisposable
	{
		private string path;

		public ManagementClass(string path)
		{
			this.path = path;
		}

		public ManagementObjectCollection GetInstances()
		{
			ManagementObjectCollection moc = new ManagementObjectCollection();
			if (path == "Win32_OperatingSystem")
			{
				ManagementObject m = new ManagementObject();
				foreach (string line in File.ReadAllLines("/etc/os-release"))
				{
					if (line.StartsWith("PRETTY_NAME=")) m["Caption"] = line.Substring(12).Trim('"');
				}
				moc.Add(m);
			}
			return moc;
		}

		public void Dispose()
		{
		}
	}

	public class ManagementObjectCollection : List<ManagementObject>, IDisposable
	{
		public void Dispose()
		{
		}
	}

	public class ManagementObject : Dictionary<string, object>
	{
	}
}
