using System.Buffers.Binary;
using System.IO;

namespace xsens{
	/// <summary>
	/// Base of the packets of the Xsens MVN real-time network stream: the datagram starts with a
	/// 24-byte header, and the payload after it is read by the packet type.
	/// </summary>
	abstract class XsDataPacket{
		/// <summary>
		/// The values that parsePayload read from the payload.
		/// </summary>
		public double[] payloadData;

		public XsDataPacket(byte[] readData){
			BinaryReader br = new BinaryReader(new MemoryStream(readData));
			br.ReadBytes(24);
			payloadData = parsePayload(br);
		}

		protected abstract double[] parsePayload(BinaryReader br);

		/// <summary>
		/// Four big-endian (network order) bytes as an int.
		/// </summary>
		protected int convert32BitInt(byte[] bytes){
			return BinaryPrimitives.ReadInt32BigEndian(bytes);
		}

		/// <summary>
		/// Four big-endian (network order) bytes as a float.
		/// </summary>
		protected float convert32BitFloat(byte[] bytes){
			return BinaryPrimitives.ReadSingleBigEndian(bytes);
		}
	}
}
