/*
 * Lets a property grid edit a file path through a modal open or save dialog, configured by
 * attributes placed on the edited property. SaveFileAttribute chooses the save dialog and
 * FileDialogFilterAttribute supplies the filter. GetEditStyle offers the dialog only when an
 * instance is being edited; EditValue reads the attributes, shows the dialog and returns either
 * the chosen file name or the unchanged value.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace BaseData.UITypeEditors
{
  /// <summary>
  /// Specifies the save file dialog box
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class SaveFileAttribute : Attribute
  {
    private bool saveFile;

    public SaveFileAttribute(bool saveFile)
    {
      this.saveFile = saveFile;
    }

    public bool SaveFile
    {
      get
      {
        return this.saveFile;
      }
    }
  }
  /// <summary>
  /// Specifies the filter to use in the open file dialog box
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class FileDialogFilterAttribute : Attribute
  {
    private string filter;

    public FileDialogFilterAttribute(string filter)
    {
      this.filter = filter;
    }

    public string Filter
    {
      get
      {
        return this.filter;
      }
    }
  }
  /// <summary>
  /// File name editor for use with the smart property grid
  /// </summary>
  public class FileNameEditor : UITypeEditor
  {
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      // Without a context or an instance the grid shows no dialog button.
      if (context != null && context.Instance != null)
      {
        return UITypeEditorEditStyle.Modal;
      }
      return UITypeEditorEditStyle.None;
    }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      // A null context throws; a missing provider or instance falls back to the base editor, which
      // leaves the value unchanged.
      if (context == null)
      {
        throw new ArgumentNullException("context");
      }

      if (context == null || provider == null || context.Instance == null)
      {
        return base.EditValue(provider, value);
      }

      // present the file dialog
      FileDialog fileDialog;
      // Only the attribute's presence matters, so even [SaveFile(false)] opens a save dialog.
      if (context.PropertyDescriptor.Attributes[typeof(SaveFileAttribute)] == null)
      {
        // open
        fileDialog = new OpenFileDialog();
      }
      else
      {
        // save
        fileDialog = new SaveFileDialog();
      }

      // The title prefers the property's Description and falls back to its display name.
      DescriptionAttribute descAttr = (DescriptionAttribute)context.PropertyDescriptor.Attributes[typeof(DescriptionAttribute)];
      if (descAttr != null)
      {
        fileDialog.Title = descAttr.Description;
      }
      else
      {
        fileDialog.Title = context.PropertyDescriptor.DisplayName;
      }

      // Preselects the current value; a null value becomes an empty string.
      fileDialog.FileName = Convert.ToString(value);

      FileDialogFilterAttribute filterAttr = (FileDialogFilterAttribute)context.PropertyDescriptor.Attributes[typeof(FileDialogFilterAttribute)];
      if (filterAttr != null)
      {
        fileDialog.Filter = filterAttr.Filter;
      }

      // On cancel, the original value is returned unchanged.
      if (fileDialog.ShowDialog() == DialogResult.OK)
      {
        value = fileDialog.FileName;
      }

      fileDialog.Dispose();
      return value;
    }
  }
}
