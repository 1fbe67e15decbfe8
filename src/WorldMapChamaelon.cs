/*
 * Eases the iris rotation each frame toward a random look direction that changes every three to
 * six seconds.
 */
using UnityEngine;


public class WorldMapChamaelon : MonoBehaviour {
	public Transform eyeIris;
	public SpriteRenderer eyeLid;
	public Vector2 irisLookRange=new Vector2(30f,30f);

	private Vector2 irisDirection;
	private Quaternion irisRotation;

	// Use this for initialization
	void Start () 
	{
		EyeLookChange();
	}
	
	// Update is called once per frame
	void Update () 
	{
		irisRotation=Quaternion.Lerp(irisRotation, Quaternion.Euler(irisDirection.x,irisDirection.y,-180f), 15f*Time.deltaTime);
	}

	void LateUpdate()
	{
		if(eyeIris != null) eyeIris.rotation=irisRotation;
	}

	void EyeLookChange()
	{
		// Each axis is uniform from minus range to plus range, so a range of 30 gives -30 to 30
		// degrees.
		irisDirection=new Vector2(-irisLookRange.x+ Random.value*irisLookRange.x*2f,-irisLookRange.y+Random.value*irisLookRange.y*2f);
		// Rescheduling itself keeps the loop going after the single call from Start.
		Invoke("EyeLookChange", 3f+Random.value*3f);
	}
}
