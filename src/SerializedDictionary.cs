using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A Dictionary the Inspector can edit: it is stored as two parallel lists of keys and values.
/// </summary>
[Serializable]
public class SerializedDictionary<TKey, TValue> : Dictionary<TKey, TValue>, ISerializationCallbackReceiver
{
    [SerializeField] private List<TKey> keys = new List<TKey>();
    [SerializeField] private List<TValue> values = new List<TValue>();

    /// <summary>
    /// Copies the entries into the two lists.
    /// </summary>
    public void OnBeforeSerialize()
    {
        keys.Clear();
        values.Clear();
        foreach (KeyValuePair<TKey, TValue> pair in this)
        {
            keys.Add(pair.Key);
            values.Add(pair.Value);
        }
    }

    /// <summary>
    /// Rebuilds the entries from the two lists; a later duplicate key replaces the earlier one.
    /// Empty lists leave the entries as they are.
    /// </summary>
    public void OnAfterDeserialize()
    {
        if (keys.Count == 0 && values.Count == 0)
        {
            return;
        }

        Clear();
        int count = Math.Min(keys.Count, values.Count);
        for (int i = 0; i < count; i++)
        {
            if (keys[i] != null)
            {
                this[keys[i]] = values[i];
            }
        }
    }
}
