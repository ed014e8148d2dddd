using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace BaseData.WinApi
{
	/// <summary>
	/// Summary description for FolderBrowser.
	/// </summary>
	public class SHFolderBrowser : Component
	{
		string	m_strDirectoryPath;
		string	m_strTitle;
		string	m_strDisplayName;
		BrowseFlag	m_Flags;
		FolderId	m_startLocation;

		public SHFolderBrowser()
		{
			m_Flags			= BrowseFlag.None;
			m_strTitle		= "";
			m_startLocation	= FolderId.Desktop;
		}

		public	string DirectoryPath
		{
		get
		{
			return	m_strDirectoryPath;
		}
		}
		public	string DisplayName
		{
		get
		{
			return m_strDisplayName;
		}
		}
		public	string Title
		{
		get
		{
			return	m_strTitle;
		}
		set
		{
			m_strTitle = value;
		}
		}

		public	BrowseFlag	Flags
		{
			get
			{
				return m_Flags;
			}
			set
			{
				m_Flags = value;
			}
		}

		/// <summary>
		/// Start location of the browse dialog.
        /// see FolderId
		/// </summary>
		public	FolderId StartLocation
		{
			get
			{
				return m_startLocation;
			}
			set
			{
				m_startLocation = value;
			}
		}

		public	System.Windows.Forms.DialogResult ShowDialog()
		{
			BrowseInfo	objBrowseInfo = new BrowseInfo();
			objBrowseInfo.PszDisplayName = IntPtr.Zero;
			objBrowseInfo.Lpfn = IntPtr.Zero;
			objBrowseInfo.LParam = IntPtr.Zero;
			objBrowseInfo.LpszTitle = "Select Folder";

			IntPtr	pidlPtr = IntPtr.Zero;
			IntPtr	pszPath = IntPtr.Zero;

			if (m_strTitle.Length != 0)
			{
				objBrowseInfo.LpszTitle = m_strTitle;
			}
			
			objBrowseInfo.ULFlags = (int) m_Flags;

			objBrowseInfo.PszDisplayName = Marshal.AllocHGlobal( 260 * Marshal.SystemDefaultCharSize );

			IntPtr	ptrRootFolder = IntPtr.Zero;
			// Get pointer to IDL for root folder specified
			
			IntPtr	hWnd = NativeMethods.GetActiveWindow();

			NativeMethods.SHGetSpecialFolderLocation(
				hWnd,
				(int) StartLocation,
				out ptrRootFolder
				);

			//root folder of the browse dialog
			objBrowseInfo.PidlRoot = ptrRootFolder;

			//unmanaged interop call
			//address of BROWSEINFO structure is pushed into SHBROWSEFORFOLDER
			pidlPtr = NativeMethods.SHBrowseForFolder( objBrowseInfo );
			Marshal.FreeCoTaskMem( ptrRootFolder );
			if (pidlPtr == IntPtr.Zero)
			{
				//no folder is selected when user clicks cancel button
				Marshal.FreeHGlobal( objBrowseInfo.PszDisplayName );
				return	System.Windows.Forms.DialogResult.Cancel;
			}
			
			//allocate a null terminated buffer 
			pszPath = Marshal.AllocHGlobal( 260 * Marshal.SystemDefaultCharSize );
			//unmanaged call using pointer to IDL of the selected folder and pointer to allocated buffer

			bool	pathFound = NativeMethods.SHGetPathFromIDList(
				pidlPtr,
				pszPath
				);

			//marshal from unmanaged pointers to .NET string; a computer or virtual folder has no path
			m_strDirectoryPath = pathFound ? Marshal.PtrToStringAuto( pszPath ) : "";

			//marshal from unmanaged pointer to .NET string
			m_strDisplayName = Marshal.PtrToStringAuto( objBrowseInfo.PszDisplayName );

			if (pidlPtr != IntPtr.Zero)
			{
				Marshal.FreeCoTaskMem( pidlPtr );
			}
			
			if (pszPath != IntPtr.Zero)
			{
				Marshal.FreeHGlobal( pszPath );
			}
			
			if (objBrowseInfo != null)
			{
				// Free the memory we allocated
				Marshal.FreeHGlobal( objBrowseInfo.PszDisplayName );
			}

			return	System.Windows.Forms.DialogResult.OK;
		}
	}
}
