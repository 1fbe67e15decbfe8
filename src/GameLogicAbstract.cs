using UnityEngine;

public class GameLogicAbstract : MonoBehaviour
{
}
