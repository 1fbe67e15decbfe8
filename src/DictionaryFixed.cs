/*
 * A plain Dictionary subclass that adds no members of its own.
 */
using System.Collections.Generic;

public class DictionaryFixed<TKey, TValue> : Dictionary<TKey, TValue>
{
}
