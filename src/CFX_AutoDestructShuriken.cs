using UnityEngine;
using System.Collections;

/**
	Detect when there are no particles left alive in a shuriken particle system, and then self-destruct. Ushally attached to the main particle system Gameobject.

	Attachable to any object in Unity, must be attached to the gameobject containing a Shuriken Particle System.
*/
[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{
	public bool OnlyDeactivate;

	void OnEnable()
	{
		// Started by name so it restarts each time the object is re-enabled after OnlyDeactivate
		// switched it off.
		StartCoroutine("CheckIfAlive");
	}

	IEnumerator CheckIfAlive ()
	{
		while(true) {
		    // Polls every half second instead of each frame, so removal may lag the last particle
		    // by up to 0.5 s.
		    yield return new WaitForSeconds(0.5f);
			// Passing true includes child particle systems, so sub-emitters still alive keep the
			// object around.
			if(!GetComponent<ParticleSystem>().IsAlive(true))
			{
				// Deactivating keeps the object for reuse; otherwise it is destroyed.
				if(OnlyDeactivate)
				{
			            gameObject.SetActive(false);
				}
				else
					Destroy(gameObject);
				break;
			}
		}
	}
}
