/*
 * Parses one record per segment into eight doubles each: an integer field, three floats divided by
 * 100, and a quaternion built from three Euler angles with the second and third negated, stored as
 * w, x, y, z.
 */
using UnityEngine;
using System.IO;

namespace xsens{
	/// <summary>
	/// Euler packet from Xsens Network link
	/// </summary>
	class XsEulerPacket: XsDataPacket{
		public XsEulerPacket(byte[] readData) : base(readData){

		}
		protected override double[] parsePayload(BinaryReader br){
			// Each record reads seven 4-byte values, 28 bytes, and the stream must hold
			// MvnSegmentCount of them.
			var data = new double[XsMvnPose.MvnSegmentCount * 8];
			int offset = 0;
			int segmentCount = 0;
			while (segmentCount != XsMvnPose.MvnSegmentCount) {
				data[offset] = convert32BitInt (br.ReadBytes (4));
				data[offset + 1] = convert32BitFloat (br.ReadBytes (4)) / 100;
				data[offset + 2] = convert32BitFloat (br.ReadBytes (4)) / 100;
				data[offset + 3] = convert32BitFloat (br.ReadBytes (4)) / 100;

				var first = convert32BitFloat (br.ReadBytes (4));
				var second = convert32BitFloat (br.ReadBytes (4));
				var third = convert32BitFloat (br.ReadBytes (4));

				Quaternion quat = Quaternion.Euler (new Vector3 (first, -second, -third));

				data[offset + 4] = quat.w;
				data[offset + 5] = quat.x;
				data[offset + 6] = quat.y;
				data[offset + 7] = quat.z;
					
				segmentCount++;
				offset += 8;
			}
			return data;
		}
	}
}
