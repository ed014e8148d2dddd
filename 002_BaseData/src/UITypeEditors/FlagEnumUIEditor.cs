/*
 * Opens a check-box list under a property grid cell for a flags enum value and, once the list
 * closes, turns the checked items back into a value of that enum type.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace BaseData.UITypeEditors
{
	/// <summary>
	/// Drop-down editor for a flags enumeration: one check box per browsable non-zero value,
	/// captioned by its description; the result is the checked values combined.
	/// </summary>
	public class FlagEnumUIEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService service = provider == null ? null :
				(IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			// Without the editor service or a value there is nothing to drop down, so the value
			// comes back unchanged.
			if (service == null || value == null)
			{
				return value;
			}

			Type type = value.GetType();
			int flags = Convert.ToInt32(value);
			CheckedListBox listBox = new CheckedListBox();
			listBox.CheckOnClick = true;
			listBox.BorderStyle = BorderStyle.None;

			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				int flag = Convert.ToInt32(field.GetValue(null));
				if (flag != 0 && Attributes.FieldBrowsable(type, field.Name))
				{
					string caption = Attributes.FieldDescription(type, field.Name) ?? field.Name;
					// An item starts checked only when all of its bits are set: for value 5, flag
					// 4 gives 5 & 4 = 4 and is checked, while flag 6 gives 4 and is not.
					listBox.Items.Add(new FlagCheckedListBoxItem(flag, caption), (flags & flag) == flag);
				}
			}

			// Blocks until the drop-down closes.
			service.DropDownControl(listBox);

			int result = 0;
			foreach (FlagCheckedListBoxItem item in listBox.CheckedItems)
			{
				result |= item.FlagValue;
			}
			listBox.Dispose();
			return Enum.ToObject(type, result);
		}
	}
}
