/*
 * Converts an asset reference's id to a handle: numeric ids parse directly, GUID ids are resolved,
 * and anything else yields 0.
 */
namespace Velletor.EngineScripting
{
	internal static class AssetHandles
	{
		public static ulong ToHandle<TAsset>(AssetRef<TAsset> asset) where TAsset : Asset =>
			ulong.TryParse(asset.AssetId, out var handle)
				? handle
				: AssetGuid.TryParse(asset.AssetId, out var guid)
					? guid.Resolve()
					: 0UL;
	}
}
