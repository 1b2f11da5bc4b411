using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace PelleRix
{
    /// <summary>
    /// A dictionary that tells bindings when a value changes, so "{Binding Order[customername]}"
    /// follows the record it shows.
    /// </summary>
    public class ObservableDictionary<TKey, TValue> : IDictionary<TKey, TValue>, INotifyPropertyChanged
    {
        private readonly Dictionary<TKey, TValue> dictionary;

        public ObservableDictionary()
        {
            dictionary = new Dictionary<TKey, TValue>();
        }

        public ObservableDictionary(IEqualityComparer<TKey> comparer)
        {
            dictionary = new Dictionary<TKey, TValue>(comparer);
        }

        /// <summary>
        /// Copies into a dictionary with the default comparer, whatever comparer the source uses,
        /// and raises no events while filling.
        /// </summary>
        public ObservableDictionary(IDictionary<TKey, TValue> values) : this()
        {
            foreach (var kvp in values)
                dictionary[kvp.Key] = kvp.Value;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnChanged(TKey key)
        {
            // The name "Item[key]" lets a binding on that one key refresh; Count is raised even
            // when a value is only replaced.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs($"Item[{key}]"));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
        }

        public TValue this[TKey key]
        {
            // A missing key throws KeyNotFoundException; TryGetValue is the read that does not
            // throw.
            get => dictionary[key];
            set
            {
                dictionary[key] = value;
                OnChanged(key);
            }
        }

        public ICollection<TKey> Keys => dictionary.Keys;
        public ICollection<TValue> Values => dictionary.Values;
        public int Count => dictionary.Count;
        public bool IsReadOnly => false;

        public void Add(TKey key, TValue value)
        {
            // A duplicate key throws here, before any event is raised.
            dictionary.Add(key, value);
            OnChanged(key);
        }

        public void Add(KeyValuePair<TKey, TValue> item) => Add(item.Key, item.Value);

        public bool Remove(TKey key)
        {
            var removed = dictionary.Remove(key);
            // Nothing is raised when the key was absent.
            if (removed) OnChanged(key);
            return removed;
        }

        /// <summary>
        /// Removes only when both the key and its value match.
        /// </summary>
        public bool Remove(KeyValuePair<TKey, TValue> item) => ((ICollection<KeyValuePair<TKey, TValue>>)dictionary).Contains(item) && Remove(item.Key);

        public void Clear()
        {
            dictionary.Clear();
            // No single key names this change, so the plain indexer name is raised.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item"));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
        }

        public bool ContainsKey(TKey key) => dictionary.ContainsKey(key);
        public bool Contains(KeyValuePair<TKey, TValue> item) => ((ICollection<KeyValuePair<TKey, TValue>>)dictionary).Contains(item);
        public bool TryGetValue(TKey key, out TValue value) => dictionary.TryGetValue(key, out value);
        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) => ((ICollection<KeyValuePair<TKey, TValue>>)dictionary).CopyTo(array, arrayIndex);
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => dictionary.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => dictionary.GetEnumerator();
    }
}
