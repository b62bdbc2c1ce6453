/*
 * Declares calls into Windows setupapi.dll and kernel32.dll, used to copy an OEM driver INF file
 * into the system INF store and to read the last Win32 error code.
 */
using System.Runtime.InteropServices;
using System;
using System.Text;
namespace Renrorio
{
	internal class SetupAPI
	{
		public enum OEMSourceMediaTypes : int { SPOST_NONE = 0, SPOST_PATH = 1, SPOST_URL = 2 }
		
		/// <summary>
		/// SetLastError = true makes the runtime keep the error code, which
		/// Marshal.GetLastWin32Error can read after a false return.
		/// </summary>
		[DllImport("setupapi.dll", EntryPoint = "SetupCopyOEMInfW", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool SetupCopyOEMInf(
			[In] string SourceInfFileName,
			[In] IntPtr OEMSourceMediaLocation,
			[In] OEMSourceMediaTypes OEMSourceMediaType,
			[In] UInt32 CopyStyle,
			[In,Out] StringBuilder DestinationInfFileName,
			[In] UInt32 DestinationInfFileNameSize,
			[Out] IntPtr RequiredSize,
			[Out] IntPtr DestinationInfFileNameComponent);
		
		[DllImport("kernel32.dll")]
		public static extern UInt32 GetLastError();
	}
}
