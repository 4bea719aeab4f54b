namespace xsens{
	/// <summary>
	/// Pose of an MVN body.
	/// </summary>
	class XsMvnPose{
		/// <summary>
		/// The segments of an MVN body.
		/// </summary>
		public const int MvnSegmentCount = 23;
	}
}
