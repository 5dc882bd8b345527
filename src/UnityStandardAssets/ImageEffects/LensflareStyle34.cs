/*
 * Three style choices numbered zero to two: Ghosting, Anamorphic, Combined.
 */
namespace UnityStandardAssets.ImageEffects
{
	public enum LensflareStyle34
	{
		Ghosting = 0,
		Anamorphic = 1,
		Combined = 2
	}
}
