/// <summary>
/// A ResourceSprite referred to by its path under Resources, loaded on first use.
/// </summary>
public class LazyResourceSprite
{
    public readonly string path;

    private ResourceSprite _value;
    private bool _loaded;

    public LazyResourceSprite(string path)
    {
        this.path = path;
    }

    public ResourceSprite Get()
    {
        if (!_loaded)
        {
            _loaded = true;
            if (!string.IsNullOrEmpty(path))
                _value = ResourceSprite.Load(path);
        }
        return _value;
    }

    public static implicit operator ResourceSprite(LazyResourceSprite l)
    {
        return l != null ? l.Get() : null;
    }

    public static implicit operator bool(LazyResourceSprite l)
    {
        // Tests by loading, so the first truth check also triggers the load.
        return l != null && l.Get() != null;
    }
}
