/// <summary>
/// Map dimension choice of 2D or 3D, with 2D as zero.
/// </summary>
public enum MapVolume
{
	_2D,
	_3D,
}
