/*
 * Hands every render of this water tile, per camera and also in the editor, to the
 * PlanarReflection and WaterBase found on its parent or on itself.
 */
using UnityEngine;

[ExecuteInEditMode]
public class WaterTile : MonoBehaviour
{
	public PlanarReflection reflection;
	public WaterBase waterBase;

	public void Start ()
	{
		AcquireComponents();
	}

	void AcquireComponents ()
	{
		// Only fields left empty are filled. A parent, whenever one exists, is searched instead of
		// this object.
		if (!reflection) {
			if (transform.parent)
				reflection = transform.parent.GetComponent<PlanarReflection>();
			else
				reflection = transform.GetComponent<PlanarReflection>();
		}

		if (!waterBase) {
			if (transform.parent)
				waterBase = transform.parent.GetComponent<WaterBase>();
			else
				waterBase = transform.GetComponent<WaterBase>();
		}
	}

	public void OnWillRenderObject ()
	{
		if (reflection)
			reflection.WaterTileBeingRendered(transform, Camera.current);
		if (waterBase)
			waterBase.WaterTileBeingRendered(transform, Camera.current);
	}
}
