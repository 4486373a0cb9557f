/// <summary>
/// An enum without members, passed to Lua through UIScrollEventTypeWrap.
/// </summary>
public enum UIScrollEventType
{
}
