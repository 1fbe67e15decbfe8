/// <summary>
/// A base class with no members; SetupSolitaire derives from it.
/// </summary>
public class Setup
{
}
