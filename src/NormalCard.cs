/// <summary>
/// Board card that can be activated when the base allows it and either card is a joker or the
/// values differ by one.
/// </summary>
public class NormalCard : BoardCard
{
    public override bool CanBeActivated()
    {
        return base.CanBeActivated() && (config.value == ValueKind.Joker || The.gameLogic.top.config.value == ValueKind.Joker || (The.gameLogic.GetValueDiff(config.value, The.gameLogic.top.config.value) == 1));
    }
}
