/// <summary>
/// Lazily created singleton whose two boolean switches default to true and live in static fields,
/// so their values are shared whatever instance is used.
/// </summary>
public class GameMainKey
{
    private static GameMainKey instance;
    private GameMainKey() { }

    public static GameMainKey Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameMainKey();
            }
            return instance;
        }
    }
	
	private static bool m_monoKey = true;
    public bool MonoKey
    {
        get { return GameMainKey.m_monoKey; }
		set { GameMainKey.m_monoKey=value; }
    }

	private static bool m_netKey = true;
    public bool NetKey
    {
        get { return GameMainKey.m_netKey; }
		set { GameMainKey.m_netKey=value; }
    }
}
