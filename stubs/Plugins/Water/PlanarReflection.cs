// Stand-in for Unity's standard-assets water: only the members the game calls. It records the tile
// and the camera of the last render, which the host's show command prints.
using UnityEngine;

public class PlanarReflection : MonoBehaviour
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
