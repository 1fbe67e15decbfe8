using UnityEngine;

public class SimpleButton : MonoBehaviour
{
}
