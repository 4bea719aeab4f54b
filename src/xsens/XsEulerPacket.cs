using UnityEngine;
using System.IO;

namespace xsens{
	/// <summary>
	/// Euler packet from Xsens Network link
	/// </summary>
	class XsEulerPacket: XsDataPacket{
		public XsEulerPacket(byte[] readData) : base(readData){

		}
		/// <summary>
		/// Reads MvnSegmentCount records of seven 4-byte values. It returns 8 doubles per segment:
		/// id, three values divided by 100, then w, x, y and z.
		/// </summary>
		protected override double[] parsePayload(BinaryReader br){
			var data = new double[XsMvnPose.MvnSegmentCount * 8];
			int segmentId = 0;
			int segmentCount = 0;
			while (segmentCount != XsMvnPose.MvnSegmentCount) {
				data[segmentId] = convert32BitInt (br.ReadBytes (4));
				data[segmentId + 1] = convert32BitFloat (br.ReadBytes (4)) / 100;
				data[segmentId + 2] = convert32BitFloat (br.ReadBytes (4)) / 100;
				data[segmentId + 3] = convert32BitFloat (br.ReadBytes (4)) / 100;

				var first = convert32BitFloat (br.ReadBytes (4));
				var second = convert32BitFloat (br.ReadBytes (4));
				var third = convert32BitFloat (br.ReadBytes (4));

				// Angles are in degrees. The second and third are negated before building the
				// rotation.
				Quaternion quat = Quaternion.Euler (new Vector3 (first, -second, -third));

				// Stored with w first, unlike Unity's x, y, z, w order.
				data[segmentId + 4] = quat.w;
				data[segmentId + 5] = quat.x;
				data[segmentId + 6] = quat.y;
				data[segmentId + 7] = quat.z;
					
				segmentCount++;
				segmentId += 8;
			}
			return data;
		}
	}
}
