/*
 * Managed counterpart of the Win32 BROWSEINFO structure that SHFolderBrowser passes to
 * SHBrowseForFolder. Sequential layout keeps the private fields in the native member order, and
 * CharSet.Auto marshals the title string in the platform's default character width. Each field is
 * exposed as a read-write property. The empty constructor leaves every pointer zero, the title
 * null and the flags zero.
 */
using System;
using System.Runtime.InteropServices;

namespace BaseData.WinApi
{
	/// <summary>
	/// Summary description for BrowseInfo.
	/// </summary>
	[	StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto ),
		ComVisible(true)]
	public class BrowseInfo
	{
		//hwnd
		IntPtr	hwndOwner;  //The owner window, normally this.Handle
		//pidlroot
		IntPtr	pidlRoot;
		//displayname
		IntPtr	pszDisplayName;
		//Title
		string	  lpszTitle;
		//Flags
		int		ulFlags;
		//Filter
		IntPtr	lpfn;
		//param
		IntPtr	lParam;
		//image
		int		iImage;

		public IntPtr HwndOwner
		{
			get
			{
				return hwndOwner;
			}
			set
			{
				hwndOwner = value;
			}
		}

		public IntPtr PidlRoot
		{
			get
			{
				return pidlRoot;
			}
			set
			{
				pidlRoot = value;
			}
		}

		public IntPtr PszDisplayName
		{
			get
			{
				return pszDisplayName;
			}
			set
			{
				pszDisplayName = value;
			}
		}

		public string LpszTitle
		{
			get
			{
				return lpszTitle;
			}
			set
			{
				lpszTitle = value;
			}
		}
	
		public int ULFlags
		{
			get
			{
				return ulFlags;
			}
			set
			{
				ulFlags = value;
			}
		}
	
		public IntPtr Lpfn
		{
			get
			{
				return lpfn;
			}
			set
			{
				lpfn = value;
			}
		}
	
		public IntPtr LParam
		{
			get
			{
				return lParam;
			}
			set
			{
				lParam = value;
			}
		}
	
		public int IImage
		{
			get
			{
				return iImage;
			}
			set
			{
				iImage = value;
			}
		}
	
		public BrowseInfo()
		{
		}

	}
}
