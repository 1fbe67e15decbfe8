/// <summary>
/// Card type that adds no behaviour to the base card.
/// </summary>
public class DeckCard : CardObject
{
}
