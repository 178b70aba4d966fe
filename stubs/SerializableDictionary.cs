// Stand-in for the third-party serializable dictionary: a plain Dictionary, as nothing here serializes it.
using System.Collections.Generic;

public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
{
}
