using UnityEngine;

/// <summary>
/// A resource (Sprite, GameObject ...) referred to by its path under Resources, loaded on first use.
/// </summary>
public class LazyLoad<T> where T : Object
{
    public readonly string path;

    private T _value;
    private bool _loaded;

    public LazyLoad(string path)
    {
        this.path = path;
    }

    public T Get()
    {
        if (!_loaded)
        {
            // Set before loading, so a failed load or an empty path is not retried; null then
            // stays cached.
            _loaded = true;
            if (!string.IsNullOrEmpty(path))
                _value = Utility.LoadResource<T>(path);
        }
        return _value;
    }

    public static implicit operator T(LazyLoad<T> l)
    {
        // A null LazyLoad converts to null instead of throwing.
        return l != null ? l.Get() : null;
    }
}
