/*
 * Two tweak levels for selection: Basic is zero, Complex is one.
 */
namespace UnityStandardAssets.ImageEffects
{
	public enum TweakMode34
	{
		Basic = 0,
		Complex = 1
	}
}
