using System.Collections;
using System.Reflection;
using System.Text;

namespace PelleNix.Core.Interfaces;

/// <summary>
/// An ordered key/value list that keeps at most one entry per key, because Add replaces any
/// existing entry.
/// </summary>
public class NavigationParameters : IEnumerable<KeyValuePair<string, object>>
{
    private readonly List<KeyValuePair<string, object>> _entries = new();

    /// <summary>
    /// Adds a KeyValuePair to the Dictionary
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public void Add(string key, object value)
    {
        // Removing first keeps keys unique. The new entry goes last, so re-adding an existing key
        // moves it to the end.
        Remove(key);
        _entries.Add(new KeyValuePair<string, object>(key, value));
    }

    /// <summary>
    /// Removes a KeyValuePair from the Dictionary
    /// </summary>
    /// <param name="key">Key to be removed</param>
    public void Remove(string key)
    {
        // For a missing key, Find returns a default pair. Remove then matches only an entry whose
        // key and value are both null.
        _entries.Remove(_entries.Find(x => x.Key == key));
    }

    /// <summary>
    /// Gets the number of key/value pairs contained in the <see cref="NavigationParameters"/>
    /// </summary>
    /// <value>The count.</value>
    public int Count => _entries.Count;

    /// <summary>
    /// Gets a <see cref="object"/> with the specified key.
    /// </summary>
    /// <value>The <see cref="object"/>.</value>
    /// <param name="key">Key.</param>
    public object this[string key]
    {
        // A missing key and a stored null both give null. Use ContainsKey to tell them apart.
        get
        {
            foreach (var entry in _entries)
            {
                if (string.Compare(entry.Key, key, StringComparison.Ordinal) != 0)
                {
                    continue;
                }

                return entry.Value;
            }

            return null;
        }
    }

    /// <summary>
    /// Gets the keys.
    /// </summary>
    /// <value>The keys.</value>
    public IEnumerable<string> Keys => _entries.Select(x => x.Key);

    /// <summary>
    /// Returns the value associated with the specified key
    /// </summary>
    /// <returns>The value.</returns>
    /// <param name="key">Key.</param>
    /// <typeparam name="T">Type of object being returned.</typeparam>
    public T GetValue<T>(string key)
    {
        // Order of checks: null gives default, and an exact or assignable type is cast. Anything
        // else goes through Convert.ChangeType, which throws when no conversion exists. For
        // example, a stored "5" read as int gives 5, and a stored null read as int gives 0.
        foreach (var entry in _entries)
        {
            if (string.Compare(entry.Key, key, StringComparison.Ordinal) != 0)
            {
                continue;
            }

            if (entry.Value is null)
            {
                // Reference Type or a Nullable Value Type
                return default;
            }

            if (entry.Value.GetType() == typeof(T))
            {
                // Exact Type Match (Most Common Scenario)
                return (T)entry.Value;
            }

            if (typeof(T).GetTypeInfo().IsAssignableFrom(entry.Value.GetType().GetTypeInfo()))
            {
                // Value's Type is derived from target type
                return (T)entry.Value;
            }

            // Returns Type Coerced to T
            return (T)Convert.ChangeType(entry.Value, typeof(T));

        }

        // NOTE: NULL is okay, because that can happen when Key Doesn't Exist
        return default;
    }

    /// <summary>
    /// Determines whether there is a param exist
    /// </summary>
    /// <returns><c>true</c> if this instance contains key the specified key; otherwise, <c>false</c>.</returns>
    /// <param name="key">Key.</param>
    public bool ContainsKey(string key)
    {
        foreach (var entry in _entries)
        {
            if (string.Compare(entry.Key, key, StringComparison.Ordinal) != 0)
            {
                continue;
            }
            return true;
        }
        return false;
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    /// <summary>
    /// Gets all values for the specified key
    /// </summary>
    /// <returns>The values.</returns>
    /// <param name="key">Key.</param>
    /// <typeparam name="T">Type of Object to be returned</typeparam>
    public IEnumerable<T> GetValues<T>(string key)
    {
        // Add keeps keys unique, so this list holds at most one item. The conversion rules match
        // GetValue, and a failed conversion throws.
        var list = new List<T>();

        foreach (var entry in _entries)
        {
            if (string.Compare(entry.Key, key, StringComparison.Ordinal) != 0)
            {
                continue;
            }

            var value = entry.Value;

            if (value is null)
            {
                // Reference Type or a Nullable Value Type
                list.Add(default);
            }
            else if (value.GetType() == typeof(T))
            {
                // Exact Type Match (Most Common Scenario)
                list.Add((T)value);
            }
            else if (typeof(T).GetTypeInfo().IsAssignableFrom(value.GetType().GetTypeInfo()))
            {
                // Value's Type is derived from target type
                list.Add((T)value);
            }
            else
            {
                // Returns Type Coerced to T
                list.Add((T)Convert.ChangeType(value, typeof(T)));
            }
        }

        return list.AsEnumerable();
    }

    /// <summary>
    /// Gets the value for the specified key and tries to cast it to type T
    /// </summary>
    /// <returns>true if the value exists and the cast is possible, otherwise false</returns>
    /// <param name="key">Key to search the value for.</param>
    /// <param name="value">Value to get.</param>
    /// <typeparam name="T"></typeparam>
    public bool TryGetValue<T>(string key, out T value)
    {
        foreach (var entry in _entries)
        {
            if (string.Compare(entry.Key, key, StringComparison.Ordinal) != 0)
            {
                continue;
            }

            // A stored null still counts as found: it returns true with the default value.
            if (entry.Value is null)
            {
                // Reference Type or a Nullable Value Type
                value = default;
            }
            else if (entry.Value.GetType() == typeof(T))
            {
                // Exact Type Match (Most Common Scenario)
                value = (T)entry.Value;
            }
            else if (typeof(T).GetTypeInfo().IsAssignableFrom(entry.Value.GetType().GetTypeInfo()))
            {
                // Value's Type is derived from target type
                value = (T)entry.Value;
            }
            else
            {
                // Only the ChangeType branch can fail. Any conversion exception becomes false with
                // the default value.
                try
                {
                    value = (T)Convert.ChangeType(entry.Value, typeof(T));
                }
                catch (Exception)
                {
                    value = default;
                    return false;
                }
            }

            return true;
        }

        value = default;
        return false;
    }

    ///<inheritdoc cref="Object.ToString"/>
    public override string ToString()
    {
        // Builds a query string. For example, a=1 and b="x y" give "?a=1&b=x%20y". No entries give
        // an empty string, and a null value leaves nothing after '='.
        var stringBuilder = new StringBuilder();

        if (_entries.Count > 0)
        {
            stringBuilder.Append('?');
            var firstItem = true;
            foreach (var entry in _entries)
            {
                if (!firstItem)
                {
                    stringBuilder.Append('&');
                }
                else
                {
                    firstItem = false;
                }

                stringBuilder.Append(Uri.EscapeDataString(entry.Key));
                stringBuilder.Append('=');
                stringBuilder.Append(Uri.EscapeDataString(entry.Value?.ToString() ?? string.Empty));
            }
        }

        return stringBuilder.ToString();
    }

    public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
    {
        return _entries.GetEnumerator();
    }
}
