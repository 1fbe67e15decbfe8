using UnityEngine;

public class LoaderLogic : MonoBehaviour
{
}
