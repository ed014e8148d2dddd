/*
 * Reads attribute metadata from named fields and properties of a type so a property grid can
 * decide which members to show, how to label them and which protocol or mode they belong to. Every
 * lookup follows one path: resolve the public member by name with GetField or GetProperty, fetch
 * attributes of one type, read only the first, and fall back to a fixed default when the member or
 * the attribute is absent. The defaults carry meaning: browsable falls back to true, advanced,
 * Fcv, Prm and protocol membership to false, and text lookups to null or String.Empty depending on
 * the method. All members are static and keep no state, so calls may come in any order.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Reflection;

using BaseData.Iec101;
using BaseData.Dnp;
using VisualHint.SmartPropertyGrid;

namespace BaseData
{
	/// <summary>
	/// Class used to extract custom attributes from types, fields and 
	/// properties, used when populating <see cref="System.Windows.Forms.PropertyGrid"/> control.
	/// </summary>
	[XmlType(TypeName = "Attrib")]
	public sealed class Attributes
	{
		/// <summary>
		/// Private so that no instance can be created; every member is static.
		/// </summary>
		private Attributes()
		{
		}

		/// <summary>
		/// Retrieves <see cref="DescriptionAttribute"/>'s decription 
		/// </summary>
		/// <param name="type">type to examine.</param>
		/// <returns></returns>
		public static string TypeDescription(MemberInfo type)
		{
			// Takes a MemberInfo rather than a Type plus a name, so it serves a Type, field,
			// property or method alike.
			if (type == null)
				throw new ArgumentNullException("type");

			// Returns null rather than an empty string when there is no description, unlike
			// PropertyDescription, so callers must test for null.
			object[] attribs = type.GetCustomAttributes(
				typeof(DescriptionAttribute), true);
			if (attribs != null
				&& attribs.Length != 0)
			{
				DescriptionAttribute attrib = (DescriptionAttribute)attribs[0];
				return attrib.Description;
			}
			return null;
		}

		/// <summary>
		/// Retrieves <see cref="DescriptionAttribute"/>'s decription for field
		/// </summary>
		/// <param name="type">type to examine.</param>
		/// <param name="name">name of the field.</param>
		/// <returns></returns>
		public static string FieldDescription(Type type, string name)
		{
			// Only type is checked here; a null name is rejected by GetField itself with
			// ArgumentNullException.
			if (type == null)
				throw new ArgumentNullException("type");

			// GetField with a plain name finds only public fields, instance or static. A private
			// field or a misspelled name gives null, and the method then returns null.
			FieldInfo field = type.GetField(name);
			if (field != null)
			{
				object[] attribs = field.GetCustomAttributes(
					typeof(DescriptionAttribute), true);
				if (attribs != null
					&& attribs.Length != 0)
				{
					DescriptionAttribute attrib = (DescriptionAttribute)attribs[0];
					return attrib.Description;
				}
			}
			return null;
		}

		/// <summary>
		/// Retrieves <see cref="BrowsableAttribute"/>'s boolean property for field.
		/// </summary>
		/// <param name="type">Type to examine.</param>
		/// <param name="name">Name of the field.</param>
		/// <returns></returns>
		public static bool FieldBrowsable(Type type, string name)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			FieldInfo field = type.GetField(name);
			if (field != null)
			{
				object[] attribs = field.GetCustomAttributes(
					typeof(BrowsableAttribute), true);
				if (attribs != null
					&& attribs.Length != 0)
				{
					BrowsableAttribute attrib = (BrowsableAttribute)attribs[0];
					return attrib.Browsable;
				}
			}
			// A missing field and an unmarked field both count as browsable, so only an explicit
			// Browsable(false) hides a field, and a misspelled name cannot be told apart from a
			// visible field.
			return true;
		}

		/// <summary>
		/// Extracts names of the enumerated values in <see cref="T:PropertyValueDisplayedAsAttribute"/> 
		/// attribute from the field.
		/// </summary>
		/// <param name="type">Type of an object containing field.</param>
		/// <param name="name">Name of the field.</param>
		/// <returns>List or string or null in case of error.</returns>
		public static ListCollection<string> FieldDisplayedAsAttribute(Type type, string name)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			FieldInfo field = type.GetField(name);
			if (field != null)
			{
				object[] attribs = field.GetCustomAttributes(
					typeof(PropertyValueDisplayedAsAttribute), true);
				if (attribs != null
					&& attribs.Length != 0)
				{
					ListCollection<string> list = new ListCollection<string>();
					PropertyValueDisplayedAsAttribute attrib = (PropertyValueDisplayedAsAttribute)attribs[0];

					// Cycle through each array member and take its string form.
					foreach (object item in (object[])attrib.DisplayedValues)
					{
						// Each displayed value becomes one entry, in the attribute's order,
						// through its ToString text. A null entry would throw
						// NullReferenceException.
						list.Add(item.ToString());
					}

					// A new list is built on each call, and only when the attribute exists, so an
					// unmarked field gives null rather than an empty list.
					return list;
				}
			}
			return null;
		}

		/// <summary>
		/// Retrieves <see cref="BrowsableAttribute"/>'s boolean property for property.
		/// </summary>
		/// <param name="type">Type to examine.</param>
		/// <param name="property">Name of the property.</param>
		public static bool PropertyBrowsable(Type type, string property)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			// GetProperty by name finds only public properties and throws AmbiguousMatchException
			// when several public properties share the name.
			PropertyInfo prop = type.GetProperty(property);
			if (prop != null)
			{
				object[] attribs = prop.GetCustomAttributes(
					typeof(BrowsableAttribute), true);
				if (attribs != null && attribs.Length != 0)
				{
					BrowsableAttribute attrib = (BrowsableAttribute)attribs[0];
					return attrib.Browsable;
				}
			}
			// Same rule as FieldBrowsable: absent property or attribute means visible.
			return true;
		}

		/// <summary>
		/// Retrieves <see cref="DisplayNameAttribute"/>'s string property for property.
		/// </summary>
		/// <param name="type">Type to examine.</param>
		/// <param name="property">Name of the property.</param>
		public static string PropertyDisplayName(Type type, string property)
		{
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}

			// Starts empty, so a missing property or one without DisplayNameAttribute yields
			// String.Empty rather than the property name.
			string result = String.Empty;

			PropertyInfo info = type.GetProperty(property);
			if (info != null)
			{
				object[] attribs = info.GetCustomAttributes(typeof(DisplayNameAttribute), false);
				if (attribs != null && attribs.Length > 0)
				{
					DisplayNameAttribute displayName = (DisplayNameAttribute)attribs[0];
					if (displayName != null)
					{
						result = displayName.DisplayName;
					}
					else
					{
						result = info.Name;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Retrieves <see cref="DescriptionAttribute"/>'s string property for property.
		/// </summary>
		/// <param name="type">Type to examine.</param>
		/// <param name="property">Name of the property.</param>
		public static string PropertyDescription(Type type, string property)
		{
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}

			// Empty rather than null when absent, so the result can be assigned to display text
			// directly. PropertyCategory follows the same rule.
			string result = String.Empty;

			PropertyInfo info = type.GetProperty(property);
			if (info != null)
			{
				object[] attribs = info.GetCustomAttributes(typeof(DescriptionAttribute), false);
				if (attribs != null && attribs.Length > 0)
				{
					DescriptionAttribute description = (DescriptionAttribute)attribs[0];
					if (description != null)
					{
						result = description.Description;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Retrieves <see cref="CategoryAttribute"/>'s string property for property.
		/// </summary>
		/// <param name="type">Type to examine.</param>
		/// <param name="property">Name of the property.</param>
		public static string PropertyCategory(Type type, string property)
		{
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}

			string result = String.Empty;

			PropertyInfo info = type.GetProperty(property);
			if (info != null)
			{
				object[] attribs = info.GetCustomAttributes(typeof(CategoryAttribute), false);
				if (attribs != null && attribs.Length > 0)
				{
					CategoryAttribute category = (CategoryAttribute)attribs[0];
					if (category != null)
					{
						result = category.Category;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Extracts names of the enumerated values in <see cref="PropertyValueDisplayedAsAttribute"/> 
		/// attribute from the property.
		/// </summary>
		/// <param name="type">Type of an object containing field.</param>
		/// <param name="property">Name of the property.</param>
		/// <returns>List or string or null in case of error.</returns>
		public static ListCollection<string> PropertyDisplayedAsAttribute(Type type, string property)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			PropertyInfo prop = type.GetProperty(property);
			if (prop != null)
			{
				// Same conversion as FieldDisplayedAsAttribute, applied to a public property
				// instead of a field.
				object[] attribs = prop.GetCustomAttributes(
					typeof(PropertyValueDisplayedAsAttribute), true);
				if (attribs != null
					&& attribs.Length != 0)
				{
					ListCollection<string> list = new ListCollection<string>();
					PropertyValueDisplayedAsAttribute attrib = (PropertyValueDisplayedAsAttribute)attribs[0];

					// Cycle through each array member and take its string form.
					foreach (object item in (object[])attrib.DisplayedValues)
					{
						list.Add(item.ToString());
					}

					return list;
				}
			}
			return null;
		}

		/// <summary>
		/// Determines if <see cref="BaseData.ProtocolSpecificAttribute"/>'s protocols 
		/// contain the given protocol description.
		/// </summary>
		/// <param name="type">Type to examine.</param>
		/// <param name="property">Property name.</param>
		/// <param name="protocolDescription">Protocol to check for.</param>
		/// <returns></returns>
		public static bool PropertyProtocol(Type type, string property, string protocolDescription)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			PropertyInfo prop = type.GetProperty(property);
			if (prop != null)
			{
				object[] attribs = prop.GetCustomAttributes(
					typeof(ProtocolSpecificAttribute), true);
				if (attribs != null
					&& attribs.Length != 0)
				{
					ProtocolSpecificAttribute attrib = (ProtocolSpecificAttribute)attribs[0];
					// The protocol names are copied into a List only to use Contains. That
					// compares with ordinal, case-sensitive string equality, so "abc" does not
					// match "ABC".
					System.Collections.Generic.List<string> protocols = 
						new System.Collections.Generic.List<string>(attrib.Protocols);

					return protocols.Contains(protocolDescription);
				}
			}
			// An unmarked or missing property belongs to no protocol, so it is reported as false
			// for every protocol description.
			return false;
		}

		/// <summary>
		/// Determines if <see cref="BaseData.AdvancedAttribute"/> boolean property is 
		/// set.
		/// </summary>
		/// <param name="type">Type to examine.</param>
		/// <param name="property">Property name.</param>
		public static bool PropertyAdvanced(Type type, string property)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			PropertyInfo prop = type.GetProperty(property);
			if (prop != null)
			{
				object[] attribs = prop.GetCustomAttributes(
					typeof(AdvancedAttribute), true);
				if (attribs != null
					&& attribs.Length != 0)
				{
					AdvancedAttribute attrib = (AdvancedAttribute)attribs[0];
					// Reads the attribute's Advanced flag, so a property marked with Advanced set
					// to false behaves like an unmarked one.
					return attrib.Advanced;
				}
			}
			return false;
		}


		/// <summary>
		/// Determines if <see cref="ModeAttribute"/> has to be included in the UI.
		/// </summary>
		/// <param name="type">Type to examine.</param>
		/// <param name="name">Field name.</param>
		public static bool BalancedAttribute(Type type, string name)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			// There are three outcomes. No such field gives false, and a field without
			// ModeAttribute gives true. A marked field gives true only for Balanced or Both, so a
			// field marked Unbalanced yields false.
			FieldInfo field = type.GetField(name);
			if (field != null)
			{
				object[] attribs = field.GetCustomAttributes(
					typeof(BaseData.Iec101.ModeAttribute), true);
				if (attribs != null && attribs.Length != 0)
				{
					BaseData.Iec101.ModeAttribute attrib = (BaseData.Iec101.ModeAttribute)attribs[0];
					return attrib.Mode == BaseData.Iec101.ModeType.Balanced ||
						attrib.Mode == BaseData.Iec101.ModeType.Both;

				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Determines if <see cref="ModeAttribute"/> has to be included in the UI.
		/// </summary>
		/// <param name="type">Type to examine.</param>
		/// <param name="name">Field name.</param>
		public static bool UnbalancedAttribute(Type type, string name)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			// Mirrors BalancedAttribute with Unbalanced in place of Balanced. A field marked Both
			// passes both checks, and so does an unmarked field, while a missing field fails both.
			FieldInfo field = type.GetField(name);
			if (field != null)
			{
				object[] attribs = field.GetCustomAttributes(
					typeof(BaseData.Iec101.ModeAttribute), true);
				if (attribs != null && attribs.Length != 0)
				{
					BaseData.Iec101.ModeAttribute attrib = (BaseData.Iec101.ModeAttribute)attribs[0];
					return attrib.Mode == BaseData.Iec101.ModeType.Unbalanced ||
						attrib.Mode == BaseData.Iec101.ModeType.Both;

				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Determines if <see cref="FcvAttribute"/>'s boolean is set.
		/// </summary>
		/// <param name="type">Type to examine.</param>
		/// <param name="name">Field name.</param>
		public static bool FcvAttribute(Type type, string name)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			FieldInfo field = type.GetField(name);
			if (field != null)
			{
				object[] attribs = field.GetCustomAttributes(
					typeof(BaseData.Iec101.FcvAttribute), true);
				if (attribs != null
					&& attribs.Length != 0)
				{
					BaseData.Iec101.FcvAttribute attrib = (BaseData.Iec101.FcvAttribute)attribs[0];
					return attrib.Fcv;
				}
			}
			// False when the field is missing or unmarked, so only an attribute whose Fcv flag is
			// true counts.
			return false;
		}

		/// <summary>
		/// Determines if <see cref="PrmAttribute"/>'s boolean is set.
		/// </summary>
		/// <param name="type">Type to examine.</param>
		/// <param name="name">Field name.</param>
		public static bool PrmAttribute(Type type, string name)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			FieldInfo field = type.GetField(name);
			if (field != null)
			{
				object[] attribs = field.GetCustomAttributes(
					typeof(BaseData.Iec101.PrmAttribute), true);
				if (attribs != null
					&& attribs.Length != 0)
				{
					BaseData.Iec101.PrmAttribute attrib = (BaseData.Iec101.PrmAttribute)attribs[0];
					// Same pattern as FcvAttribute: the first PrmAttribute's flag, otherwise
					// false.
					return attrib.Prm;
				}
			}
			return false;
		}

		/// <summary>
		/// Retrieves the protocols listed in the field's <see cref="ProtocolSpecificAttribute"/>.
		/// </summary>
		/// <param name="type">Type to examine.</param>
		/// <param name="name">Field name.</param>
		/// <returns>List of protocols or null if the attribute is not set.</returns>
		public static ListCollection<string> ProtocolAttribute(Type type, string name)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			FieldInfo field = type.GetField(name);
			if (field != null)
			{
				object[] attribs = field.GetCustomAttributes(
					typeof(ProtocolSpecificAttribute), true);
				if (attribs != null
					&& attribs.Length != 0)
				{
					ProtocolSpecificAttribute attrib = (ProtocolSpecificAttribute)attribs[0];
					return new ListCollection<string>(attrib.Protocols);
				}
			}
			// Null when the field is missing or unmarked, whereas PropertyProtocol answers with a
			// plain false for the same situation.
			return null;
		}

		/// <summary>
		/// Retrieves the type named in the field's <see cref="VariationAttribute"/>.
		/// </summary>
		/// <param name="type">Type to examine.</param>
		/// <param name="name">Name of the field.</param>
		public static Type VariationAttribute(Type type, string name)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			FieldInfo field = type.GetField(name);
			if (field != null)
			{
				object[] attribs = field.GetCustomAttributes(
					typeof(BaseData.Dnp.VariationAttribute), true);
				if (attribs != null
					&& attribs.Length != 0)
				{
					BaseData.Dnp.VariationAttribute attrib = (BaseData.Dnp.VariationAttribute)attribs[0];
					string variation = attrib.Variation;

					// A null Variation skips the type lookup and returns null, the same as a
					// missing attribute.
					if (variation != null)
					{
						// The attribute holds a bare type name. It is prefixed with BaseData.Dnp.
						// and looked up in the assembly that defines DnpAPObject, so a value X
						// resolves to BaseData.Dnp.X there. Assembly.GetType returns null rather
						// than throwing when no such type exists, so a wrong name also gives null.
						Assembly assem = Assembly.GetAssembly(typeof(DnpAPObject));
						return assem.GetType(String.Format("BaseData.Dnp.{0}", variation));
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Retrieves the type named in the field's <see cref="QualityAttribute"/>.
		/// </summary>
		/// <param name="type">Type to examine.</param>
		/// <param name="name">Name of the field.</param>
		public static Type QualityAttribute(Type type, string name)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			FieldInfo field = type.GetField(name);
			if (field != null)
			{
				object[] attribs = field.GetCustomAttributes(
					typeof(BaseData.Dnp.QualityAttribute), true);
				if (attribs != null
					&& attribs.Length != 0)
				{
					BaseData.Dnp.QualityAttribute attrib = (BaseData.Dnp.QualityAttribute)attribs[0];
					string quality = attrib.Quality;

					if (quality != null)
					{
						// Same prefixing and assembly lookup as VariationAttribute, keyed on the
						// Quality string instead.
						Assembly assem = Assembly.GetAssembly(typeof(DnpAPObject));
						return assem.GetType(String.Format("BaseData.Dnp.{0}", quality));
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Retrieves the value of the field's <see cref="GroupClassAttribute"/>.
		/// </summary>
		/// <param name="type">Type to examine.</param>
		/// <param name="name">Name of the field.</param>
		public static GroupClass GroupClassAttribute(Type type, string name)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			FieldInfo field = type.GetField(name);
			if (field != null)
			{
				object[] attribs = field.GetCustomAttributes(
					typeof(BaseData.Dnp.GroupClassAttribute), true);
				if (attribs != null
					&& attribs.Length != 0)
				{
					BaseData.Dnp.GroupClassAttribute attrib = (BaseData.Dnp.GroupClassAttribute)attribs[0];
					return attrib.GroupClass;
				}
			}
			// A missing or unmarked field counts as GroupClass.Static rather than as having no
			// class.
			return GroupClass.Static;
		}

		/// <summary>
		/// Reads the Iec101 ClassAttribute value of a public field by name, returning
		/// ClassType.None when the field or the attribute is missing.
		/// </summary>
		public static ClassType ClassAttribute(Type type, string name)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			FieldInfo field = type.GetField(name);
			if (field != null)
			{
				object[] attribs = field.GetCustomAttributes(
					typeof(BaseData.Iec101.ClassAttribute), true);
				if (attribs != null
					&& attribs.Length != 0)
				{
					BaseData.Iec101.ClassAttribute attrib = 
						(BaseData.Iec101.ClassAttribute)attribs[0];
					return attrib.ClassValue;
				}
			}
			return ClassType.None;
		}
	}
}
