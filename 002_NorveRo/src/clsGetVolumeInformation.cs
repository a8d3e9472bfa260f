/*
 * Reads a drive's volume serial number through the Windows GetVolumeInformation call and raises a
 * Win32Exception carrying the last error when the call fails.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace NorveRo
{
	/// <summary>
	/// Seriennummer eines Laufwerks über kernel32 GetVolumeInformation (nur Windows; sonst Ausnahme).
	/// </summary>
	class clsGetVolumeInformation
	{
		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		static extern bool GetVolumeInformation(string lpRootPathName, System.Text.StringBuilder lpVolumeNameBuffer, int nVolumeNameSize, out int lpVolumeSerialNumber, out int lpMaximumComponentLength, out int lpFileSystemFlags, System.Text.StringBuilder lpFileSystemNameBuffer, int nFileSystemNameSize);

		public int VolumeSerial;

		public void GetInformations(string strRootPath)
		{
			// Null buffers of size 0 skip the volume and file-system names; only the serial is
			// kept, and a serial with its high bit set reads as negative in the int.
			if (!GetVolumeInformation(strRootPath, null, 0, out VolumeSerial, out _, out _, null, 0))
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
		}
	}
}
