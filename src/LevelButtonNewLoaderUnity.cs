using UnityEngine;

public class LevelButtonNewLoaderUnity : MonoBehaviour
{
	public int levelIndex;
}
