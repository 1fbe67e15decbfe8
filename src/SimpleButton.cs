using UnityEngine;

/// <summary>
/// A tap sends functionName to the popup (the root object) the button sits in.
/// </summary>
public class SimpleButton : MonoBehaviour
{
	public string functionName;

	private void OnClick()
	{
		transform.root.gameObject.SendMessage(functionName);
	}
}
