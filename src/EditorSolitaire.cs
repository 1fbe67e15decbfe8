using UnityEngine;

/// <summary>
/// The level editor: shows The.level's board and deck and changes the card a click selects as the
/// brush names it; edits go straight into The.level.
/// </summary>
public class EditorSolitaire : MonoBehaviour
{
	[SerializeField] internal BrushKind brush;
	public ValueKind createValue;
	/// <summary>
	/// The vine colour the Green and Lians brushes give.
	/// </summary>
	public int liansColor;
	/// <summary>
	/// The colour the Locks and Key brushes give.
	/// </summary>
	public LockColor lockColor = LockColor._1;
	public GameObject board;
	public GameObject deck;

	private Vector3 dragOffset;

	private void Awake()
	{
		The.editor = this;
	}

	private void Start()
	{
		foreach (CardConfig config in The.level.board)
		{
			GamePrefabs.instance.CreateCard<EditorCard>(board).ManualStart(config);
		}
		for (int i = 0; i < The.level.deck.Count; i++)
		{
			CreateDeckCard(The.level.deck[i], i);
		}
	}

	public void CreateDeckCard(ValueKind value, int index)
	{
		GamePrefabs.instance.CreateCard<EditorDeckCard>(deck).ManualStart(value, index);
	}

	/// <summary>
	/// Move keeps the card where it was grabbed; MoveAbsolute centres it on the mouse.
	/// </summary>
	public void OnCardDrag(EditorCard card)
	{
		Vector3 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if (brush == BrushKind.Move)
		{
			mouse = mouse + dragOffset;
		}
		else if (brush != BrushKind.MoveAbsolute)
		{
			return;
		}
		card.config.position = new Vector3(mouse.x, mouse.y, card.config.position.z);
		card.transform.localPosition = card.GetTargetPosition();
	}

	/// <summary>
	/// Flags, locks and keys toggle (a card's parts are made once, so a colour is given on and
	/// taken off whole); Rotate steps 0, +1, -1; Leafs count up to MaxPossibleLeafs and back to 0;
	/// Up and Down move the card one layer.
	/// </summary>
	public void OnCardSelected(EditorCard card)
	{
		CardConfig config = card.config;
		switch (brush)
		{
			case BrushKind.Gold:
				config.gold = !config.gold;
				break;
			case BrushKind.Visible:
				config.visible = !config.visible;
				break;
			case BrushKind.Blue:
				config.blue = !config.blue;
				break;
			case BrushKind.Green:
				config.green = !config.green;
				config.liansColor = liansColor;
				break;
			case BrushKind.Lians:
				config.lians = !config.lians;
				config.liansColor = liansColor;
				break;
			case BrushKind.Rotate:
				config.rotate = config.rotate == 0 ? 1 : config.rotate == 1 ? -1 : 0;
				break;
			case BrushKind.Mummy:
				config.mummy = !config.mummy;
				break;
			case BrushKind.Locks:
				config.locks = config.locks == LockColor.None ? lockColor : LockColor.None;
				break;
			case BrushKind.Key:
				config.key = config.key == LockColor.None ? lockColor : LockColor.None;
				break;
			case BrushKind.Leafs:
				config.leafs = (config.leafs + 1) % (CardObject.MaxPossibleLeafs + 1);
				break;
			case BrushKind.Delete:
				The.level.board.Remove(config);
				Destroy(card.gameObject);
				return;
			case BrushKind.Move:
				dragOffset = config.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
				break;
			case BrushKind.Create:
				config.value = createValue;
				break;
			case BrushKind.Up:
				config.position.z++;
				break;
			case BrushKind.Down:
				config.position.z--;
				break;
		}
		card.Repaint();
	}
}
