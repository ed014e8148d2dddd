/*
 * Pairs one APObj0Var variation with a writable flag, shown in the grid through ClassTypeConverter
 * and copied through the protected copy constructor that Clone calls. A new instance starts as
 * APObj0Var.Any and not writable until a constructor or setter changes it.
 */
using System;
using System.ComponentModel;
using BaseData;
using BaseData.Dnp;

namespace BaseData
{
	/// <summary>
	/// Attribute variation numbers supported by the outstation.
	/// </summary>
	[Description("Attribute variation numbers supported by the outstation.")]
	[TypeConverter(typeof (ClassTypeConverter<DeviceAttributeVariation>))]
	public class DeviceAttributeVariation : ICloneable
	{
		private APObj0Var variation;
		private bool writable;
		
		/// <summary>
		/// device attribute variation number supported.
		/// </summary>
		[Description("Enter device attribute variation supported.")]
		[DisplayName("Variation")]
		public APObj0Var Variation
		{
			get
			{
				return this.variation;
			}
			set
			{
				this.variation = value;
			}
		}
		
		/// <summary>
		/// device attribute variation writable property.
		/// </summary>
		[Description("Enter device attribute variation writable property.")]
		[DisplayName("Writable")]
		public bool Writable
		{
			get
			{
				return this.writable;
			}
			set
			{
				this.writable = value;
			}
		}
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public DeviceAttributeVariation()
		{
			this.Variation = APObj0Var.Any;
			this.Writable = false;
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public DeviceAttributeVariation(APObj0Var var, bool writable)
			: this()
		{
			// this() runs first, so the defaults are set and then replaced by the arguments.
			this.Variation = var;
			this.Writable = writable;
		}
		
		/// <summary>
		/// Constructs a new DeviceAttributeVariation from obj.
		/// </summary>
		/// <param name="obj">Object to be copied.</param>
		protected DeviceAttributeVariation(DeviceAttributeVariation obj)
			: this()
		{
			// Rejects a null source before anything is copied; both fields are value types, so
			// the clone shares no state with its source.
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}
			this.Variation = obj.Variation;
			this.Writable = obj.Writable;
		}
		
		#region ICloneable Members
		
		/// <summary>
		/// Creates a new instance of DeviceAttributeVariation with a copy of this instance.
		/// </summary>
		public object Clone()
		{
			return new DeviceAttributeVariation(this);
		}

		#endregion
	}
}
