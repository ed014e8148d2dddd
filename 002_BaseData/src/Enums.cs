/*
 * Turns enum types into display lists and back by reflection over their public fields, preferring
 * each field's description text from Attributes over its name. Listing methods walk every field,
 * skip the special field, and usually filter by browsability or by balanced, unbalanced, protocol
 * or DisplayedAs attributes. The value-list forms write "value: text" entries that EnumValueValue
 * parses back, which is how EnumDescriptionList pairs each entry with its value. Flag-style
 * overloads treat an int as a bit set: they collect fields whose bits overlap it, or OR matched
 * fields together. Most conversions unbox field values as int, so the enums need an int underlying
 * type.
 */
using System;
using System.Reflection;

namespace BaseData
{

	/// <summary>
	/// Sealed, with only a private constructor, so no instance can be created outside the class;
	/// every member is static.
	/// </summary>
	public sealed class	Enums
	{
		private Enums()
		{
		}

		/// <summary>
		/// Lists the display text of each browsable field in GetFields order, using the description
		/// when one exists and the field name otherwise; an enum with no browsable fields gives an
		/// empty list.
		/// </summary>
		public static ListCollection<string> EnumList( Type type )
		{
			if (type == null)
			{
				throw new ArgumentNullException( "type" );
			}

			ListCollection<string>	list = new ListCollection<string>();

			FieldInfo	[]fieldInfo = type.GetFields();

			foreach (FieldInfo	field in fieldInfo)
			{
				// IsSpecialName drops the enum's hidden instance field that holds the underlying
				// value, leaving only the named constants.
				if (	(field.IsSpecialName == false)
					&&	Attributes.FieldBrowsable( type, field.Name ) )
				{
					string	description = Attributes.FieldDescription( type, field.Name );

					if (description != null)
					{
						list.Add( description );
					}
					else
					{
						list.Add( field.Name );
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Flag variant that keeps only browsable fields whose bits overlap value: with fields A=1,
		/// B=2, C=4 and value 5 the list holds A and C, a field equal to zero never appears, and
		/// value 0 yields an empty list.
		/// </summary>
		public static ListCollection<string> EnumList( Type type, int	value )
		{
			if (type == null)
			{
				throw new ArgumentNullException( "type" );
			}

			ListCollection<string>	list = new ListCollection<string>();

			FieldInfo	[]fieldInfo = type.GetFields();

			foreach (FieldInfo	field in fieldInfo)
			{
				if (	(field.IsSpecialName == false)
					&&	Attributes.FieldBrowsable( type, field.Name ) )
				{
					// The unboxing cast requires the enum's underlying type to be int; any other
					// underlying type throws InvalidCastException.
					int	val = (int)field.GetValue( null );

					// Any shared bit counts, so a combined field such as AB=3 also matches value
					// 1.
					if ((val & value) != 0)
					{
						string	description = Attributes.FieldDescription( type, field.Name );

						if (description != null)
						{
							list.Add( description );
						}
						else
						{
							list.Add( field.Name );
						}
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Returns the name of the first field returned by GetFields, browsable or not, whose value
		/// equals value exactly, or null when none does; when several names share a value, that
		/// order decides which one is returned.
		/// </summary>
		public static string EnumName( Type type, int	value )
		{
			if (type == null)
			{
				throw new ArgumentNullException( "type" );
			}

			FieldInfo	[]fieldInfo = type.GetFields();

			foreach (FieldInfo	field in fieldInfo)
			{
				if (field.IsSpecialName == false)
				{
					int	val = (int)field.GetValue( null );

					if (val == value)
					{
						return field.Name;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Like EnumName but prefers the description, and instead of null falls back to the value
		/// in decimal, so an undefined 7 becomes "7".
		/// </summary>
		public static string EnumDescription( Type type, int	value )
		{
			FieldInfo	[]fieldInfo = type.GetFields();

			foreach (FieldInfo	field in fieldInfo)
			{
				if (field.IsSpecialName == false)
				{
					if ((int)field.GetValue( null ) == value)
					{
						string	description = Attributes.FieldDescription( type, field.Name );

						if (description != null)
						{
							return description;
						}
						else
						{
							return field.Name;
						}
					}
				}
			}

			return String.Format( "{0}", value );
		}

		/// <summary>
		/// Looks the field up by the value's ToString text, which is the member name for a defined
		/// single value; for an undefined or combined flag value no field has that text, so the
		/// ToString text itself is returned.
		/// </summary>
		public static string EnumDescription <T>(T value)
		{
			Type	type = typeof(T);
			FieldInfo	field = type.GetField( value.ToString() );

            if ((field != null) && (field.IsSpecialName == false))
            {
                string description = Attributes.FieldDescription( type, field.Name );

                if (description != null)
                {
                    return description;
                }
                else
                {
                    return field.Name;
                }
            }

			return String.Format( "{0}", value );
		}

		/// <summary>
		/// Maps display text back to a value by checking each field's description and then its
		/// name; the first field matching either one wins, comparison is case-sensitive, and
		/// ArgumentException naming the type is thrown when nothing matches.
		/// </summary>
		public static T EnumValue<T>(string name)
		{
			Type	type = typeof(T);

			foreach( FieldInfo field in type.GetFields() )
			{
                if (field.IsSpecialName == false)
                {
                    string description = Attributes.FieldDescription( type, field.Name );

                    if ((description != null) && (description == name))
                    {
                        return (T)field.GetValue( null );
                    }
                    else if (field.Name == name)
                    {
                        return (T)field.GetValue( null );
                    }
                }
            }

			throw new ArgumentException( String.Format( "Parameter Name ({0}) is not defined in {1}.", name, type.Name) );
		}

		/// <summary>
		/// Builds a flag value by OR-ing every field, browsable or not, whose description or name
		/// appears in names; unknown entries are ignored and an empty list gives 0 converted to T.
		/// With A=1, C=4 and names {"A","C"} the result is 5.
		/// </summary>
		public static T EnumValue<T>(ListCollection<string> names)
		{
            Type type = typeof(T);
            int val = 0;

            foreach( FieldInfo field in type.GetFields() )
			{
                if (field.IsSpecialName == false)
                {
                    string description = Attributes.FieldDescription( type, field.Name );

                    if ((description != null) && names.Contains( description ))
                    {
                        val |= (int)field.GetValue( null );
                    }
                    // Checked separately from the description so a field listed by either text is
                    // included; OR-ing the same bits twice changes nothing.
                    if (names.Contains( field.Name ))
                    {
                        val |= (int)field.GetValue( null );
                    }
                }
            }

            return EnumConvert <T>(val);
		}

		/// <summary>
		/// Gives one entry per browsable field that has a DisplayedAs list, using its first text
		/// when the field's bits overlap value and its second otherwise, so such fields are listed
		/// either way; other fields appear only when set, as description or name.
		/// </summary>
		public static ListCollection<string> EnumValueList(Type type, int value)
		{
			if (type == null)
			{
				throw new ArgumentNullException( "type" );
			}

			ListCollection<string>	list = new ListCollection<string>();

			FieldInfo	[]fieldInfo = type.GetFields();

			foreach (FieldInfo	field in fieldInfo)
			{
				if (	(field.IsSpecialName == false)
					&&	Attributes.FieldBrowsable( type, field.Name ) )
				{
					int	val = (int)field.GetValue( null );
                    ListCollection<string> ValueAs = Attributes.FieldDisplayedAsAttribute(type, field.Name);

                    if (ValueAs != null)
                    {
                        // Index 0 stands for set and 1 for clear, so the DisplayedAs list needs at
                        // least two entries whenever the bit can be clear. For example, a field 2
                        // shown as {"On","Off"} with value 1 adds "Off".
                        int index = ((val & value) != 0) ? 0 : 1;
                        list.Add(ValueAs[index]);

                    }else if ((val & value) != 0)
                    {
                        string	description = Attributes.FieldDescription( type, field.Name );

                        if (description != null)
                        {
                            list.Add( description );
                        }
                        else
                        {
                            list.Add( field.Name );
                        }
                    }
				}
			}

			return list;
		}


		/// <summary>
		/// Int form of EnumValue&lt;T&gt;(string), using the same description-then-name matching
		/// per field and throwing ArgumentException when nothing matches.
		/// </summary>
		public static int EnumValue(Type type, string name)
		{
			if (type == null)
			{
				throw new ArgumentNullException( "type" );
			}

			FieldInfo	[]fieldInfo = type.GetFields();

			foreach (FieldInfo	field in fieldInfo)
			{
				if (field.IsSpecialName == false)
				{
					string	description = Attributes.FieldDescription( type, field.Name );

					if ((description != null) && (description == name))
					{
						return (int)field.GetValue( null );
					}
					else if (field.Name == name)
					{
						return (int)field.GetValue( null );
					}
				}
			}

			throw new ArgumentException( String.Format( "Parameter Name ({0}) is not defined in {1}.", name, type.Name) );
		}

		/// <summary>
		/// Int form of the flag lookup that ORs each field whose description or name is in names,
		/// so {"A","C"} with A=1, C=4 gives 5; unmatched names are ignored.
		/// </summary>
		public static int EnumValue( Type type, ListCollection<string> names )
		{
			if (type == null)
			{
				throw new ArgumentNullException( "type" );
			}

			int	value = 0;
			FieldInfo	[]fieldInfo = type.GetFields();

			foreach (FieldInfo	field in fieldInfo)
			{
				if (field.IsSpecialName == false)
				{
					string	description = Attributes.FieldDescription( type, field.Name );

					if ((description != null) && names.Contains( description ))
					{
						value |= (int)field.GetValue( null );
					}
					if (names.Contains( field.Name ))
					{
						value |= (int)field.GetValue( null );
					}
				}
			}

			return value;
		}

        /// <summary>
        /// Reverse of EnumValueList(Type, int): a field with a DisplayedAs list is set only when
        /// some name equals its first text, and other fields are matched by description or name.
        /// Browsability is not checked here.
        /// </summary>
        public static int EnumValueValue(Type type, ListCollection<string> names)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            int value = 0;
            FieldInfo[] fieldInfo = type.GetFields();

            foreach (FieldInfo field in fieldInfo)
            {
                if (field.IsSpecialName == false)
                {
                    ListCollection<string> ValueAs = Attributes.FieldDisplayedAsAttribute(type, field.Name);

                    if (ValueAs != null)
                    {
                        // ValueAs contains the displayed texts (first one for a set flag);
                        // names are the texts we are looking for.
                        // If one of them matches the first text, the flag is set.
                        foreach (string name in names)
                        {
                            // A match on the second text (index 1), or no match at all, leaves the
                            // bit clear; break stops after the first hit.
                            if (ValueAs.IndexOf(name) == 0)
                            {
                                value |= (int)field.GetValue(null);
                                break;
                            }
                        }
                    }
                    //nonspecial fieldtypes only support name and description
                    else    
                    {
                        string description = Attributes.FieldDescription(type, field.Name);

                        if ((description != null) && names.Contains(description))
                        {
                            value |= (int)field.GetValue(null);
                        }
                        if (names.Contains(field.Name))
                        {
                            value |= (int)field.GetValue(null);
                        }

                    }
                }
            }

            return value;
        }

		/// <summary>
		/// Enum.ToObject builds a T from the integer without checking that it names a member, so 5
		/// can become a combination value; it throws ArgumentException when T is not an enum.
		/// </summary>
		public static T EnumConvert<T>(int value)
		{
			return (T)Enum.ToObject( typeof(T), value );
		}

		/// <summary>
		/// Same conversion but from a ulong, so values above the int range reach enums with wider
		/// underlying types.
		/// </summary>
		public static T EnumConvert<T>(ulong value)
		{
			return (T)Enum.ToObject( typeof(T), value );
		}

		/// <summary>
		/// Returns T's numeric value as int, which later methods use to compare enum values of an
		/// unconstrained T; the cast needs an int underlying type.
		/// </summary>
		public static int EnumConvert<T>(T value)
		{
			return (int)Enum.ToObject( typeof(T), value );
		}

    	/// <summary>
    	/// Lists each browsable field as "value: text" with the value in decimal, for example "4:
    	/// Red"; EnumValueValue and EnumDescriptionList parse these entries back.
    	/// </summary>
    	public static ListCollection<string> EnumValueList( Type type )
		{
			if (type == null)
			{
				throw new ArgumentNullException( "type" );
			}

			ListCollection<string>	list = new ListCollection<string>();
			FieldInfo	[]fieldInfo = type.GetFields();

			foreach (FieldInfo	field in fieldInfo)
			{
				if (	(field.IsSpecialName == false)
					&&	Attributes.FieldBrowsable( type, field.Name ) )
				{
					int	value = (int)field.GetValue( null );
					string	description = Attributes.FieldDescription( type, field.Name );

					if (description != null)
					{
						list.Add( String.Format( "{0}: {1}", value, description ) );
					}
					else
					{
						list.Add( String.Format( "{0}: {1}", value, field.Name ) );
					}
				}
			}

			return list;
		}


		/// <summary>
		/// Formats the given values in list order as "value: text", skipping any value whose
		/// ToString text names no field (undefined or combined values) and any non-browsable field;
		/// a value that appears twice in values is listed twice.
		/// </summary>
		public static ListCollection<string> EnumValueList <T>(ListCollection<T> values)
		{
			ListCollection<string>	list = new ListCollection<string>();
			Type	type = typeof(T);

			foreach (T value in values)
			{
				FieldInfo	field = type.GetField( value.ToString() );

				if (	(field != null)
					&&	(field.IsSpecialName == false)
					&&	Attributes.FieldBrowsable( type, field.Name ) )
				{
					int	val = (int)field.GetValue( null );
					string	description = Attributes.FieldDescription( type, field.Name );

					if (description != null)
					{
						list.Add( String.Format( "{0}: {1}", val, description ) );
					}
					else
					{
						list.Add( String.Format( "{0}: {1}", val, field.Name ) );
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Single-value "value: text" form; unlike the list version it ignores browsability and
		/// falls back to the plain ToString text.
		/// </summary>
		public static string EnumValueDescription <T>(T value)
		{
			Type	type = typeof(T);
			FieldInfo	field = type.GetField( value.ToString() );

            if ((field != null) && (field.IsSpecialName == false))
            {
                int num = (int)field.GetValue(null);
                string descriptor = Attributes.FieldDescription(type, field.Name);

                if (descriptor != null)
                {
                    return String.Format("{0}: {1}", num, descriptor);
                }
                else
                {
                    return String.Format("{0}: {1}", num, field.Name);
                }
            }


            return String.Format("{0}", value);
		}

		/// <summary>
		/// Like EnumValueDescription&lt;T&gt; but always uses the field name, giving "4: Red"
		/// rather than the description.
		/// </summary>
		public static string EnumValueName <T>(T value)
		{
			Type	type = typeof(T);
			FieldInfo	field = type.GetField( value.ToString() );

            if ((field != null) && (field.IsSpecialName == false))
            {
                int num = (int)field.GetValue(null);
                return String.Format("{0}: {1}", num,field.Name);
            }

            return String.Format("{0}", value);
		}
        
		/// <summary>
		/// Accepts either a "value: text" entry or plain text. Everything from the first colon on
		/// is cut, so "4: Red" becomes "4"; if converting that throws FormatException, the
		/// remaining text is looked up as a description or name.
		/// </summary>
		public static T EnumValueValue <T>(string name)
		{
            int index = name.IndexOf(':');

            if (index >= 0)
            {
                name = name.Substring( 0, index );
            }

            try
            {
				// Only FormatException leads to the name lookup; any other exception from the
				// conversion or the long unboxing propagates to the caller.
				return EnumConvert <T>((int)(long)(TSDisplayString.ConvertString(name)));
            }
            catch (FormatException)
            {
                return EnumValue <T>(name);
            }
		}

		/// <summary>
		/// Int form of EnumValueDescription: the first field with exactly this value gives "value:
		/// text", and otherwise the plain number is returned, so 9 gives "9".
		/// </summary>
		public static string EnumValueDescription( Type type, int value )
		{
			if (type == null)
			{
				throw new ArgumentNullException( "type" );
			}

			FieldInfo	[]fieldInfo = type.GetFields();

			foreach (FieldInfo	field in fieldInfo)
			{
				if (field.IsSpecialName == false)
				{
					int	val = (int)field.GetValue( null );

					if (val == value)
					{
						string	description = Attributes.FieldDescription( type, field.Name );

						if (description != null)
						{
							return String.Format( "{0}: {1}", val, description );
						}
						else
						{
							return String.Format( "{0}: {1}", val, field.Name );
						}
					}
				}
			}

			return String.Format( "{0}", value );
		}

		/// <summary>
		/// Int form of EnumValueValue&lt;T&gt;(string), with the same colon cut and
		/// numeric-then-name fallback, plus null checks on both arguments.
		/// </summary>
		public static int EnumValueValue( Type type, string name )
		{
			if (type == null)
			{
				throw new ArgumentNullException( "type" );
			}

			if (name == null)
			{
				throw new ArgumentNullException( "name" );
			}

            int index = name.IndexOf(':');

            if (index >= 0)
            {
                name = name.Substring(0, index);
            }

			try
			{
				return (int)(long)(TSDisplayString.ConvertString( name ));
			}
			catch (FormatException)
			{
				return EnumValue( type, name );
			}
		}

		/// <summary>
		/// Pairs each browsable field's "value: text" entry with its value by parsing the entry
		/// back, so "4: Red" becomes value 4 with description "4: Red"; only the part before the
		/// first colon is parsed, so colons inside the text do not matter.
		/// </summary>
		public	static	ListCollection<EnumDescription <T>>EnumDescriptionList <T>()
		{
			ListCollection<EnumDescription <T>>	ret = new ListCollection<EnumDescription <T>>();
			Type	type = typeof(T);
			ListCollection<string>	descList = EnumValueList( type );

			foreach (string desc in descList)
			{
				ret.Add( new EnumDescription <T>( EnumValueValue <T>( desc ), desc ) );
			}

			return ret;
		}

		/// <summary>
		/// Int counterpart of EnumDescriptionList&lt;T&gt;, building EnumDescription objects that
		/// hold the parsed int and the full entry text.
		/// </summary>
		public	static	ListCollection<EnumDescription>EnumDescriptionList( Type type )
		{
			ListCollection<EnumDescription>	ret = new ListCollection<EnumDescription>();
			ListCollection<string>	descList = EnumValueList( type );

			foreach (string desc in descList)
			{
				ret.Add( new EnumDescription( EnumValueValue( type, desc ), desc ) );
			}

			return ret;
		}

		/// <summary>
		/// Lists browsable fields that carry the balanced attribute and whose Prm attribute equals
		/// prm, each shown by its description or name.
		/// </summary>
		public static ListCollection<string> EnumBalancedPrmList( Type type, bool prm )
		{
			if (type == null)
			{
				throw new ArgumentNullException( "type" );
			}

			ListCollection<string>	list = new ListCollection<string>();

			FieldInfo	[]fieldInfo = type.GetFields();

			foreach (FieldInfo	field in fieldInfo)
			{
				if (	(field.IsSpecialName == false)
					&&	Attributes.FieldBrowsable( type, field.Name )
					&&	Attributes.BalancedAttribute( type, field.Name )
					&&	(Attributes.PrmAttribute( type, field.Name ) == prm) )
				{
					string	description = Attributes.FieldDescription( type, field.Name );

					if (description != null)
					{
						list.Add( description );
					}
					else
					{
						list.Add( field.Name );
					}
				}
			}

			return list;
		}



		/// <summary>
		/// Returns the description or name of the first field that has the same numeric value, is
		/// balanced and has a matching Prm attribute. Values are compared as ints through
		/// EnumConvert, since T has no equality constraint. Returns null when there is no such
		/// field, and does not check browsability.
		/// </summary>
		public static string EnumBalancedPrmDescription <T>( bool prm, T value )
		{
			Type	type = typeof(T);

			foreach (FieldInfo	field in type.GetFields())
			{
				if ( field.IsSpecialName == false)
				{
					T	itemValue = (T) field.GetValue( null );

					if (	(EnumConvert <T>(itemValue) == EnumConvert <T>(value))
						&&	Attributes.BalancedAttribute( type, field.Name )
						&&	(Attributes.PrmAttribute( type, field.Name ) == prm) )
					{
						string	description = Attributes.FieldDescription( type, field.Name );

						if ( description != null)
						{
							return description;
						}
						else
						{
							return field.Name;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Same search as EnumBalancedPrmDescription, but returns the field name.
		/// </summary>
		public static string EnumBalancedPrmName <T>( bool prm, T value )
		{
			Type	type = typeof(T);

			foreach (FieldInfo	field in type.GetFields())
			{
				if ( field.IsSpecialName == false)
				{
					T	itemValue = (T) field.GetValue( null );

					if (	(EnumConvert <T>(itemValue) == EnumConvert <T>(value))
						&&	Attributes.BalancedAttribute( type, field.Name )
						&&	(Attributes.PrmAttribute( type, field.Name ) == prm) )
					{
						return field.Name;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Unbalanced counterpart of EnumBalancedPrmList, selecting fields that carry the
		/// unbalanced attribute.
		/// </summary>
		public static ListCollection<string> EnumUnbalancedPrmList( Type type, bool prm )
		{
			if (type == null)
			{
				throw new ArgumentNullException( "type" );
			}

			ListCollection<string>	list = new ListCollection<string>();

			FieldInfo	[]fieldInfo = type.GetFields();

			foreach (FieldInfo	field in fieldInfo)
			{
				if (	(field.IsSpecialName == false)
					&&	Attributes.FieldBrowsable( type, field.Name )
					&&	Attributes.UnbalancedAttribute( type, field.Name )
					&&	(Attributes.PrmAttribute( type, field.Name ) == prm ))
				{
					string	description = Attributes.FieldDescription( type, field.Name );

					if (description != null)
					{
						list.Add( description );
					}
					else
					{
						list.Add( field.Name );
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Unbalanced counterpart of EnumBalancedPrmDescription; returns null when no unbalanced
		/// field has this value and Prm setting.
		/// </summary>
		public static string EnumUnbalancedPrmDescription <T>(  bool prm, T value )
		{
			Type	type = typeof(T);

			foreach (FieldInfo	field in type.GetFields())
			{
				if ( field.IsSpecialName == false)
				{
					T	itemValue = (T) field.GetValue( null );

					if (	(EnumConvert <T>(itemValue) == EnumConvert <T>(value))
						&&	Attributes.UnbalancedAttribute( type, field.Name )
						&&	(Attributes.PrmAttribute( type, field.Name ) == prm) )
					{
						string	description = Attributes.FieldDescription( type, field.Name );

						if ( description != null)
						{
							return description;
						}
						else
						{
							return field.Name;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Unbalanced counterpart of EnumBalancedPrmName, returning the field name or null.
		/// </summary>
		public static string EnumUnbalancedPrmName <T>(  bool prm, T value )
		{
			Type	type = typeof(T);

			foreach (FieldInfo	field in type.GetFields())
			{
				if ( field.IsSpecialName == false)
				{
					T	itemValue = (T) field.GetValue( null );

					if (	(EnumConvert <T>(itemValue) == EnumConvert <T>(value))
						&&	Attributes.UnbalancedAttribute( type, field.Name )
						&&	(Attributes.PrmAttribute( type, field.Name ) == prm) )
					{
						return field.Name;
					}
				}
			}

			return null;
		}

		/// <summary>
		///  Create a list of protocol fields to display.
		/// </summary>
		public static ListCollection<string> ProtocolList( Type type, string name )
		{
			ListCollection<string>	list = new ListCollection<string>();

			FieldInfo	[]fieldInfo = type.GetFields();

			foreach (FieldInfo	field in fieldInfo)
			{
				if (	(field.IsSpecialName == false)
					&&	Attributes.FieldBrowsable( type, field.Name ) )
				{
					ListCollection<string> protocols = Attributes.ProtocolAttribute( type, field.Name );

					// A field with no protocol attribute is shown for every protocol name; a field
					// with a list is shown only when name appears in that list.
					if (	(protocols == null)
						||	protocols.Contains( name ) )
					{
						string	description = Attributes.FieldDescription( type, field.Name );

						if (description != null)
						{
							list.Add( description );
						}
						else
						{
							list.Add( field.Name );
						}
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Same protocol filter as ProtocolList, but each entry is "value: text", for example "4:
		/// Red".
		/// </summary>
		public static ListCollection<string> ProtocolValueList( Type type, string name )
		{
			ListCollection<string>	list = new ListCollection<string>();

			FieldInfo	[]fieldInfo = type.GetFields();

			foreach (FieldInfo	field in fieldInfo)
			{
				if (	(field.IsSpecialName == false)
					&&	Attributes.FieldBrowsable( type, field.Name ) )
				{
					ListCollection<string> protocols = Attributes.ProtocolAttribute( type, field.Name );

					if (	(protocols == null)
						||	protocols.Contains( name ) )
					{
						int	value = (int)field.GetValue( null );
						string	description = Attributes.FieldDescription( type, field.Name );

						if (description != null)
						{
							list.Add( String.Format( "{0}: {1}", value, description ) );
						}
						else
						{
							list.	Add( String.Format( "{0}: {1}", value, field.Name ) );
						}

					}
				}
			}

			return list;
		}

		/// <summary>
		/// Returns null both when the value has no named field and when the field's protocol list
		/// excludes name; otherwise returns the field's description or name.
		/// </summary>
		public static string ProtocolDescription <T>( T value, string name  )
		{
			Type	type = typeof(T);
			FieldInfo	field = type.GetField( value.ToString() );

            if ((field != null) && (field.IsSpecialName == false))
            {
                ListCollection<string> protocols = Attributes.ProtocolAttribute(type, field.Name);

                if ((protocols != null) && (protocols.Contains(name) == false))
                {
                    return null;
                }

                string description = Attributes.FieldDescription(type, field.Name);

                if (description != null)
                {
                    return description;
                }
                else
                {
                    return field.Name;
                }
            }

            return null;
        }

        /// <summary>
        /// Name-only form of ProtocolDescription, with the same null cases.
        /// </summary>
        public static string ProtocolName<T>(T value, string name)
        {
            Type type = typeof(T);
            FieldInfo field = type.GetField(value.ToString());

            if ((field != null) && (field.IsSpecialName == false))
            {
                ListCollection<string> protocols = Attributes.ProtocolAttribute(type, field.Name);

                if ((protocols != null) && (protocols.Contains(name) == false))
                {
                    return null;
                }

                return field.Name;
            }

            return null;
        }

    }

	/// <summary>
	/// Pairs a typed enum value with its display text; EnumDescriptionList&lt;T&gt; fills it with
	/// entries such as "4: Red".
	/// </summary>
	public class	EnumDescription <T>
	{
		private	T	enumValue;
		private	string	description;

		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		public T EnumValue
		{
			get
			{
				return enumValue;
			}
			set
			{
				enumValue = value;
			}
		}

		public EnumDescription( T enumValue, string description )
		{
			Description = description;
			EnumValue = enumValue;
		}
	}

	/// <summary>
	/// Int-valued counterpart of EnumDescription&lt;T&gt;, filled by EnumDescriptionList(Type).
	/// </summary>
	public class	EnumDescription
	{
		private	int	enumValue;
		private	string	description;

		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		public int EnumValue
		{
			get
			{
				return enumValue;
			}
			set
			{
				enumValue = value;
			}
		}

		public EnumDescription( int enumValue, string description )
		{
			Description = description;
			EnumValue = enumValue;
		}
	}
}
