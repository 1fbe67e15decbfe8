/// <summary>
/// Versus image sizes Small, Big and Max, with Small at zero.
/// </summary>
public enum VersusImageKind
{
	Small,
	Big,
	Max
}
