/// <summary>
/// Path contract with one rebuild method that takes a full-rebuild flag.
/// </summary>
public interface Ferr2D_IPath
{
	void RecreatePath(bool aFullRebuild);
}
