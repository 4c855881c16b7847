using UnityEngine;

/// <summary>
/// The downloaded expansion file (OBB); null when the build has none.
/// </summary>
public class DownloadObb {
	public static AssetBundle ab;
}
