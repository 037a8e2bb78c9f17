// Part of the System.Management stand-in (see ManagementObjectSearcher.cs): the four WMI classes the program
// asks for, read from what Linux tells of this machine. A property the machine doesn't tell is left out, and a
// class it tells nothing of has no instance.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace System.Management
{
	internal static class Win32Classes
	{
		public static IEnumerable<Dictionary<string, object>> Instances(string zClass)
		{
			switch (zClass.ToLowerInvariant())
			{
				case "win32_processor": return Processors();
				case "win32_physicalmemory": return PhysicalMemory();
				case "win32_operatingsystem": return OperatingSystems();
				case "win32_videocontroller": return VideoControllers();
				default: throw new NotSupportedException("The WMI class " + zClass + " is not answered here.");
			}
		}

		/// <summary>One instance a physical package, from the blocks of /proc/cpuinfo (one a logical processor).
		/// Arm tells no "model name" and no vendor: there the implementer and part codes stand for them.</summary>
		private static IEnumerable<Dictionary<string, object>> Processors()
		{
			List<Dictionary<string, string>> lAll = ReadBlocks("/proc/cpuinfo", ':');
			List<Dictionary<string, string>> lProcessors = lAll.Where(d => d.ContainsKey("processor")).ToList();
			foreach (IGrouping<string, Dictionary<string, string>> gPackage in lProcessors.GroupBy(d => Field(d, "physical id")))
			{
				List<Dictionary<string, string>> lFields = gPackage.Concat(lAll).ToList();
				string zPart = First(lFields, "CPU part");
				string zImplementer = First(lFields, "CPU implementer");
				var dValues = new Dictionary<string, object>();
				Put(dValues, "Name", First(lFields, "model name") ?? First(lFields, "Processor") ?? First(lFields, "cpu model") ?? First(lFields, "uarch")
					?? (zPart != null ? "CPU implementer " + zImplementer + " part " + zPart : null));
				Put(dValues, "Manufacturer", First(lFields, "vendor_id") ?? zImplementer);
				string zMaxKHz = ReadText("/sys/devices/system/cpu/cpu" + Field(gPackage.First(), "processor") + "/cpufreq/cpuinfo_max_freq");
				string zMHz = First(lFields, "cpu MHz");
				if (zMaxKHz != null) dValues["MaxClockSpeed"] = (uint)(ulong.Parse(zMaxKHz.Trim(), CultureInfo.InvariantCulture) / 1000);
				else if (zMHz != null) dValues["MaxClockSpeed"] = (uint)Math.Round(double.Parse(zMHz, CultureInfo.InvariantCulture));
				// Without core ids (Arm) each logical processor is a core of its own.
				dValues["NumberOfCores"] = (uint)gPackage.Select(d => Field(d, "core id") ?? Field(d, "processor")).Distinct().Count();
				dValues["NumberOfLogicalProcessors"] = (uint)gPackage.Count();
				yield return dValues;
			}
		}

		/// <summary>The memory the kernel has, as one module of that capacity in bytes.</summary>
		private static IEnumerable<Dictionary<string, object>> PhysicalMemory()
		{
			string zTotal = ReadBlocks("/proc/meminfo", ':').Select(d => Field(d, "MemTotal")).FirstOrDefault(z => z != null);
			if (zTotal == null) yield break;
			yield return new Dictionary<string, object> { ["Capacity"] = ulong.Parse(zTotal.Split(' ')[0], CultureInfo.InvariantCulture) * 1024 };
		}

		/// <summary>The distribution's name from /etc/os-release, and the kernel release as the build.</summary>
		private static IEnumerable<Dictionary<string, object>> OperatingSystems()
		{
			var dValues = new Dictionary<string, object>();
			Put(dValues, "Caption", ReadBlocks("/etc/os-release", '=').Select(d => Field(d, "PRETTY_NAME")).FirstOrDefault(z => z != null)?.Trim('"'));
			Put(dValues, "BuildNumber", ReadText("/proc/sys/kernel/osrelease")?.Trim());
			yield return dValues;
		}

		/// <summary>One instance a display card the kernel's DRM knows (/sys/class/drm/cardN), named by its driver
		/// and PCI id; none where there is no such card (e.g. under Xvfb alone).</summary>
		private static IEnumerable<Dictionary<string, object>> VideoControllers()
		{
			if (!Directory.Exists("/sys/class/drm")) yield break;
			foreach (string zCard in Directory.GetDirectories("/sys/class/drm", "card*").Where(z => Path.GetFileName(z).Substring(4).All(char.IsDigit)).OrderBy(z => z))
			{
				Dictionary<string, string> dEvent = ReadBlocks(Path.Combine(zCard, "device", "uevent"), '=').FirstOrDefault() ?? new Dictionary<string, string>();
				string zName = Field(dEvent, "DRIVER") + (Field(dEvent, "PCI_ID") != null ? " (" + Field(dEvent, "PCI_ID") + ")" : string.Empty);
				yield return new Dictionary<string, object> { ["Name"] = zName, ["Description"] = zName };
			}
		}

		private static void Put(Dictionary<string, object> dValues, string zName, string zValue)
		{
			if (!string.IsNullOrEmpty(zValue)) dValues[zName] = zValue;
		}

		private static string Field(Dictionary<string, string> dFields, string zKey) => dFields.TryGetValue(zKey, out string zValue) ? zValue : null;

		private static string First(IEnumerable<Dictionary<string, string>> lBlocks, string zKey) => lBlocks.Select(d => Field(d, zKey)).FirstOrDefault(z => !string.IsNullOrEmpty(z));

		private static string ReadText(string zPath) => File.Exists(zPath) ? File.ReadAllText(zPath) : null;

		/// <summary>"key SEP value" lines, in blocks parted by blank lines.</summary>
		private static List<Dictionary<string, string>> ReadBlocks(string zPath, char cSeparator)
		{
			var lBlocks = new List<Dictionary<string, string>>();
			var dBlock = new Dictionary<string, string>();
			foreach (string zLine in (ReadText(zPath) ?? string.Empty).Split('\n').Append(string.Empty))
			{
				int iSeparator = zLine.IndexOf(cSeparator);
				if (iSeparator > 0) dBlock[zLine.Substring(0, iSeparator).Trim()] = zLine.Substring(iSeparator + 1).Trim();
				else if (zLine.Trim().Length == 0 && dBlock.Count > 0) { lBlocks.Add(dBlock); dBlock = new Dictionary<string, string>(); }
			}
			return lBlocks;
		}
	}
}
