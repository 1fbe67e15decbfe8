using UnityEngine;

/**
	Checks if a particle system has no children, if so it will self-destruct.

	Attachable to any object in Unity, usually attached to a Prefab containing a Particle System with sub particle systems.
*/
public class CFX_AutodestructWhenNoChildren : MonoBehaviour
{
	/// <summary>
	/// Checked every frame; the object is destroyed once all children have removed themselves.
	/// </summary>
	void Update() {
	    if (transform.childCount == 0)
	        Destroy(gameObject);
	}
}
