// Stand-in for NGUI's widgets, panels, layouts and input components. Nothing is drawn: each keeps
// what it would show (text, sprite name, colour, alpha), which the host's show command prints.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	[SerializeField] private Color mColor = Color.white;

	public Color color
	{
		get { return mColor; }
		set { mColor = value; }
	}

	internal float alpha
	{
		get { return mColor.a; }
		set { mColor.a = value; }
	}

	internal string DescribeColor()
	{
		return mColor.r == 1f && mColor.g == 1f && mColor.b == 1f && mColor.a == 1f ? string.Empty : " color=" + mColor;
	}
}

public class UILabel : UIWidget
{
	[SerializeField] private string mText = string.Empty;

	public string text
	{
		get { return mText; }
		set { mText = value; }
	}

	internal override string Describe()
	{
		return "\"" + mText + "\"" + DescribeColor();
	}
}

public class UISprite : UIWidget
{
	[SerializeField] private string mSpriteName;

	public string spriteName
	{
		get { return mSpriteName; }
		set { mSpriteName = value; }
	}

	/// <summary>
	/// Does nothing in this stub, unlike NGUI, where it resizes the sprite to the pixel size of its
	/// sprite.
	/// </summary>
	public void MakePixelPerfect()
	{
	}

	internal override string Describe()
	{
		return "sprite=" + mSpriteName + DescribeColor();
	}
}

public class UITexture : UIWidget
{
	public Texture mainTexture { get; set; }

	/// <summary>
	/// Does nothing in this stub, unlike NGUI, where it resizes the widget to the pixel size of its
	/// texture.
	/// </summary>
	public void MakePixelPerfect()
	{
	}

	internal override string Describe()
	{
		return "texture=" + (mainTexture != null ? mainTexture.name : "none") + " color=" + color;
	}
}

public class UI2DSprite : UIWidget
{
	public Sprite sprite2D;

	internal override string Describe()
	{
		return "sprite=" + (sprite2D != null ? sprite2D.name : "none") + DescribeColor();
	}
}

public class UIPanel : MonoBehaviour
{
	[SerializeField] private float mAlpha = 1f;

	public float alpha
	{
		get { return mAlpha; }
		set { mAlpha = value; }
	}

	internal override string Describe()
	{
		return mAlpha == 1f ? null : "alpha=" + mAlpha.ToString("0.00");
	}
}

/// <summary>Children are not laid out in this stand-in; Reposition has nothing to move.</summary>
public class UIGrid : MonoBehaviour
{
	public void Reposition()
	{
	}
}

public class UITable : MonoBehaviour
{
	public void Reposition()
	{
	}
}

public class UIInput : MonoBehaviour
{
	public string value { get; set; }

	internal override string Describe()
	{
		return "value=\"" + value + "\"";
	}
}

/// <summary>A click runs the onClick callbacks while the button is enabled.</summary>
public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	private void OnClick()
	{
		if (enabled)
			EventDelegate.Execute(onClick);
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	public static UIEventListener Get(GameObject go)
	{
		return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
	}

	private void OnClick()
	{
		if (onClick != null)
			onClick(gameObject);
	}
}
