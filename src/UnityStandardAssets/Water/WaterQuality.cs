namespace UnityStandardAssets.Water
{
	public enum WaterQuality
	{
		/// <summary>
		/// Water quality levels. Higher numbers mean higher quality, so comparisons depend on this
		/// ordering.
		/// </summary>
		High = 2,
		Medium = 1,
		Low = 0
	}
}
