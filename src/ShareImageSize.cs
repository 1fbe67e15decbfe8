/// <summary>
/// Share image sizes, with Standart at zero, then Small.
/// </summary>
public enum ShareImageSize
{
	Standart, Small
}
