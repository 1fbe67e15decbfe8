/// <summary>
/// An empty class with no members at all.
/// </summary>
public class FriendScores
{
}
