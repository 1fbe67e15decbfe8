// Stand-in for Unity's standard-assets water: what PlanarReflection and WaterBase share here. Each
// records the tile and the camera of the last render, which the host's show command prints.
using UnityEngine;

public abstract class WaterTileListener : MonoBehaviour
{
	private Transform tile;
	private Camera currentCamera;

	public void WaterTileBeingRendered(Transform tr, Camera currentCam)
	{
		tile = tr;
		currentCamera = currentCam;
	}

	internal override string Describe()
	{
		return tile == null ? null : "tile=" + tile.name + " camera=" + (currentCamera != null ? currentCamera.name : "none");
	}
}
