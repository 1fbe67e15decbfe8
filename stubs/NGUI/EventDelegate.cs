// Stand-in for NGUI's EventDelegate: the callback lists of buttons and tweens.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	private readonly Callback callback;
	private bool oneShot;

	private EventDelegate(Callback callback, bool oneShot)
	{
		this.callback = callback;
		this.oneShot = oneShot;
	}

	/// <summary>Replaces every callback in the list with this one.</summary>
	public static void Set(List<EventDelegate> list, Callback callback)
	{
		Set(list, callback, false);
	}

	/// <summary>Replaces every callback in the list; a one-shot callback is removed when it runs.</summary>
	public static void Set(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		list.Clear();
		list.Add(new EventDelegate(callback, oneShot));
	}

	internal static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray())
		{
			if (d.oneShot)
				list.Remove(d);
			d.callback();
		}
	}
}
