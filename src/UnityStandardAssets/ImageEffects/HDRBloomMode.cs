/*
 * Three-way setting where Auto is zero, On one, Off two.
 */
namespace UnityStandardAssets.ImageEffects
{
	public enum HDRBloomMode
	{
		Auto = 0,
		On = 1,
		Off = 2
	}
}
