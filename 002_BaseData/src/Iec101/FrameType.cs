/*
 * Frame marker bytes; VariableStart and VariableStop both equal 0x68, so a 0x68 byte matches
 * either name.
 */
namespace BaseData.Iec101
{
	public enum FrameType : int
	{
		// Frame
		None 				= 0x00,
		FixedStart      	= 0x10,
		VariableStop		= 0x68,
		VariableStart		= 0x68,
		Stop				= 0x16,

		// BA (1)
		Ack					= 0xE5,
		Nack			    = 0xA2,
	}
}
