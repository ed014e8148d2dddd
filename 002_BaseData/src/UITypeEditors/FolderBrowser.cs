using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using BaseData.WinApi;

namespace BaseData.UITypeEditors
{
	/// <summary>
	/// Modal editor that picks a folder, or a computer when the property carries
	/// <see cref="BrowseComputersAttribute"/>, with the shell's folder browser (Windows only).
	/// Cancel keeps the old value.
	/// </summary>
	public class FolderBrowser : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			BrowseComputersAttribute computers = context == null || context.PropertyDescriptor == null ? null :
				(BrowseComputersAttribute)context.PropertyDescriptor.Attributes[typeof(BrowseComputersAttribute)];
			bool browseComputers = computers != null && computers.BrowseComputers;

			using (SHFolderBrowser browser = new SHFolderBrowser())
			{
				if (browseComputers)
				{
					browser.Flags = BrowseFlag.BrowseForComputer;
					browser.StartLocation = FolderId.NetworkNeighborhood;
				}
				else
				{
					browser.Flags = BrowseFlag.ReturnOnlyFSDirs | BrowseFlag.NewDialogStyle;
				}
				if (context != null && context.PropertyDescriptor != null)
				{
					browser.Title = context.PropertyDescriptor.Description;
				}

				if (browser.ShowDialog() != DialogResult.OK)
				{
					return value;
				}
				// A computer has no file system path; the browser gives its name as display name.
				return browseComputers ? browser.DisplayName : browser.DirectoryPath;
			}
		}
	}
}
