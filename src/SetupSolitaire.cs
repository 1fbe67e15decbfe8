/// <summary>
/// A Setup subclass that adds no members of its own.
/// </summary>
public class SetupSolitaire : Setup
{
}
