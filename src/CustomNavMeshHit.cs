/// <summary>
/// A plain class with no members, built from Lua through CustomNavMeshHitWrap.New.
/// </summary>
public class CustomNavMeshHit
{
}
