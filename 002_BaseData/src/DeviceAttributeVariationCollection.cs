/*
 * Converts between the collection and a ByteVector laid out as two bytes per entry, the variation
 * number followed by 1 or 0 for writable, in both directions.
 */
using System;

namespace BaseData
{
	/// <summary>
	/// List of all the device attribute variation numbers supported by the outstation at a specified index.
	/// </summary>
	[System.ComponentModel.Description("List of all the device attribute variation numbers supported by the outstation at a specified index.")]
	public class DeviceAttributeVariationCollection : ListCollection<DeviceAttributeVariation>
	{
		public DeviceAttributeVariationCollection()
			: base(new System.Collections.Generic.List<DeviceAttributeVariation>())
		{
		}
		
		public DeviceAttributeVariationCollection(ByteVector vector)
			: this()
		{
			if (vector == null)
			{
				throw new ArgumentNullException("vector");
			}
			// An odd count would leave a variation without its writable byte. Example: bytes 5, 1,
			// 7, 0 give variation 5 writable and variation 7 not writable; any nonzero second byte
			// reads as writable.
			if (vector.Items.Count % 2 != 0)
			{
				throw new ArgumentOutOfRangeException("vector", "Argument must be even");
			}
			for (int index = 0; index < vector.Items.Count; index += 2)
			{
				Add(new DeviceAttributeVariation(
					(BaseData.Dnp.APObj0Var)(int) vector.Items[index], 
					vector.Items[index + 1] != 0));
			}
		}
		
		public static implicit operator ByteVector(DeviceAttributeVariationCollection value)
		{
			// An empty collection yields an empty vector.
			ByteVector targetVector = new ByteVector();
			foreach (DeviceAttributeVariation var in value)
			{
				targetVector.Items.Add((byte) (int) var.Variation);
				targetVector.Items.Add((byte) (var.Writable ? 0x01 : 0x00));
			}
			return targetVector;
		}

		public static ByteVector ToByteVector(DeviceAttributeVariationCollection value)
		{
			return (ByteVector) value;
		}
	}
}
