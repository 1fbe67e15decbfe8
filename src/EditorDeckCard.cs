using UnityEngine;

/// <summary>
/// Editor slot for one deck entry. Clicking it with the Create brush writes the chosen value into
/// the level's deck and swaps in a new card for that slot.
/// </summary>
public class EditorDeckCard : CardObject
{
    private int index;

    public void ManualStart(ValueKind value, int index)
    {
        this.index = index;
        // Cards are spread along a row centered on the deck: with 4 cards, index 1 sits at x 0.5
        // and z 3.
        ManualStart(
            new CardConfig
                {
                    value = value,
                    position = new Vector3((The.level.deck.Count*0.5f - index)*0.5f, -4.1f, The.level.deck.Count - index),
                    visible = true
                });
    }

    protected override void MouseDown()
    {
        switch (The.editor.brush)
        {
            case BrushKind.Create:
                SetValue(The.editor.createValue);
                break;
        }
    }

    private void SetValue(ValueKind value)
    {
        // Replaces this object with a freshly built card instead of repainting it.
        The.level.deck[index] = value;
        The.editor.CreateDeckCard(value, index);
        Destroy(gameObject);
    }
}
