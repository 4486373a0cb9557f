/// <summary>
/// A pooled entry that knows whether it is still in use, and frees itself when the pool drops it.
/// </summary>
public interface ICheckDisposable
{
    bool IsDisposable();

    void Dispose();
}
