/// <summary>
/// Bit operations for Lua, whose numbers have no bit operators of their own.
/// </summary>
public class BitOperator
{
    public static long And(long a, long b)
    {
        return a & b;
    }

    public static int And(int a, int b)
    {
        return a & b;
    }

    public static long Or(long a, long b)
    {
        return a | b;
    }

    public static int Or(int a, int b)
    {
        return a | b;
    }

    public static long Not(long a)
    {
        return ~a;
    }

    public static long lMove(long a, int bits)
    {
        return a << bits;
    }

    public static long rMove(long a, int bits)
    {
        return a >> bits;
    }
}
