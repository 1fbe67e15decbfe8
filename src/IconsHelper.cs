/// <summary>
/// Sprite names of the icons: the icon's name, followed by the size unless it is Normal.
/// </summary>
public static class IconsHelper
{
	public static string Get(Icons icon, IconSize size)
	{
		return size == IconSize.Normal ? icon.ToString() : icon.ToString() + size;
	}
}
