using System.Collections.Generic;

/// <summary>
/// The values a panel opened by JumpUtil is handed, by key. A key never put reads as the type's
/// default: null, or 0 for an id.
/// </summary>
public class JumpArgs
{
    private Dictionary<string, object> mArgs = new Dictionary<string, object>();

    public JumpArgs Put(string key, object value)
    {
        mArgs[key] = value;
        return this;
    }

    public T Get<T>(string key)
    {
        object value;
        if (mArgs.TryGetValue(key, out value) && value is T)
        {
            return (T)value;
        }
        return default(T);
    }
}
