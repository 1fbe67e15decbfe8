using UnityEngine;

/// <summary>
/// A number shown by the label on the same object.
/// </summary>
public class TextLabel : MonoBehaviour
{
	public void SetText(int value)
	{
		GetComponent<UILabel>().text = value.ToString();
	}
}
