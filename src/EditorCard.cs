/*
 * Editor card that passes clicks and drags to the editor and, before the base repaint, adds
 * editor-only gold and blue markers.
 */
using UnityEngine;

public class EditorCard : CardObject
{
    protected override void MouseDown()
    {
        The.editor.OnCardSelected(this);
    }

    private void OnMouseDrag()
    {
        The.editor.OnCardDrag(this);
    }

    public override void Repaint()
    {
        CheckPart(config.gold, ref goldObject, GamePrefabs.instance.goldEditor);
        CheckPart(config.blue, ref blueObject, GamePrefabs.instance.blueEditor);
        base.Repaint();
    }
}
