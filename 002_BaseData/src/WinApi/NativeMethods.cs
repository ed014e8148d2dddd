/*
 * Declares Win32 entry points in user32 and shell32 that return the active window, resolve a
 * special folder to an item ID list, show the folder browser dialog and convert an ID list into a
 * path.
 */
using System;
using System.Runtime.InteropServices;

namespace BaseData.WinApi
{
	/// <summary>
	/// Win32 functions of the shell folder browser (Windows only).
	/// </summary>
	internal static class NativeMethods
	{
		[DllImport("user32.dll")]
		internal static extern IntPtr GetActiveWindow();

		[DllImport("shell32.dll")]
		internal static extern int SHGetSpecialFolderLocation(IntPtr hwndOwner, int nFolder, out IntPtr ppidl);

		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr SHBrowseForFolder([In, Out] BrowseInfo lpbi);

		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool SHGetPathFromIDList(IntPtr pidl, IntPtr pszPath);
	}
}
