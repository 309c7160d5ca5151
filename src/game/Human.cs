/*
 * Stores one person's type, map position and queue place, and writes and reads them as seven ints.
 * Deserialize must read the fields in exactly the order Serialize writes them, so any field added
 * to one needs the same slot in the other, or every later field is read out of place.
 */
using bririlin.unity.io;
using java.io;

namespace game
{
	/// <summary>
	/// A person on the map. The queue fields are -1 while not queued.
	/// </summary>
	public class Human
	{
		public static int TYPE_CUSTOMER = 0;

		public int type_;
		public float x_;
		public float y_;
		public int queueXi_ = -1;
		public int queueYi_ = -1;
		public int queueIndex_ = -1;
		public int queueDirection_ = -1;

		public void Serialize(OutputStream os)
		{
			StreamUtil.WriteInt(os, type_);
			// The float's raw bit pattern is written, so x_ and y_ come back exactly as they were.
			StreamUtil.WriteInt(os, System.BitConverter.SingleToInt32Bits(x_));
			StreamUtil.WriteInt(os, System.BitConverter.SingleToInt32Bits(y_));
			StreamUtil.WriteInt(os, queueXi_);
			StreamUtil.WriteInt(os, queueYi_);
			StreamUtil.WriteInt(os, queueIndex_);
			StreamUtil.WriteInt(os, queueDirection_);
		}

		public void Deserialize(InputStream stream)
		{
			type_ = StreamUtil.ReadInt(stream);
			x_ = System.BitConverter.Int32BitsToSingle(StreamUtil.ReadInt(stream));
			y_ = System.BitConverter.Int32BitsToSingle(StreamUtil.ReadInt(stream));
			queueXi_ = StreamUtil.ReadInt(stream);
			queueYi_ = StreamUtil.ReadInt(stream);
			queueIndex_ = StreamUtil.ReadInt(stream);
			queueDirection_ = StreamUtil.ReadInt(stream);
		}
	}
}
