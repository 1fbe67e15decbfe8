/*
 * Holds one spacing value for tasks, 60 by default.
 */
using UnityEngine;

public class TasksHolderSettings : MonoBehaviour 
{	
	public float taskPadding = 60f;
}
