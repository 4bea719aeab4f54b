/*
 * Builds an Euler pose packet by hand in big-endian order and checks how XsEulerPacket turns it
 * into eight doubles per segment: the id, three position values divided by 100 (150 becomes 1.5),
 * and a four-part rotation.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using Xunit;
using xsens;

public class XsensTests
{
    /// <summary>
    /// Writes the float as four big-endian bytes, matching the id fields.
    /// </summary>
    static void Put(BinaryWriter w, float value)
    {
        var b = new byte[4];
        BinaryPrimitives.WriteSingleBigEndian(b, value);
        w.Write(b);
    }

    [Fact]
    public void EulerPacketGivesIdMetresAndRotationForEachSegment()
    {
        var ms = new MemoryStream();
        var w = new BinaryWriter(ms);
        // 24 zero bytes come before the segment records. Each record is a 4-byte id and six
        // floats: three positions, then three angles in degrees.
        w.Write(new byte[24]);
        for (int s = 0; s < XsMvnPose.MvnSegmentCount; s++)
        {
            var id = new byte[4];
            BinaryPrimitives.WriteInt32BigEndian(id, s + 1);
            w.Write(id);
            Put(w, 150f + s);
            Put(w, -20f);
            Put(w, 5f);
            Put(w, s == 1 ? 90f : 0f);
            Put(w, s == 2 ? 90f : 0f);
            Put(w, 0f);
        }

        double[] d = new XsEulerPacket(ms.ToArray()).payloadData;

        // Zero angles give the rotation 1, 0, 0, 0.
        Assert.Equal(23 * 8, d.Length);
        Assert.Equal(new[] { 1, 1.5, -0.2, 0.05, 1, 0, 0, 0 }, d[..8], new Near());
        // 90 degrees about x; then -90 about y, since the second angle is negated.
        double h = Math.Sqrt(0.5);
        Assert.Equal(new[] { 2, 1.51, -0.2, 0.05, h, h, 0, 0 }, d[8..16], new Near());
        Assert.Equal(new[] { 3, 1.52, -0.2, 0.05, h, 0, -h, 0 }, d[16..24], new Near());
        // The last of the 23 segments keeps id 23.
        Assert.Equal(23, d[22 * 8]);
    }

    /// <summary>
    /// Treats doubles within 1e-5 as equal, which absorbs float rounding such as 151f divided by
    /// 100 giving 1.51.
    /// </summary>
    class Near : System.Collections.Generic.IEqualityComparer<double>
    {
        public bool Equals(double a, double b) => Math.Abs(a - b) < 1e-5;
        public int GetHashCode(double v) => 0;
    }
}
