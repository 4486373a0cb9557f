/*
 * Sealed exception type with only a parameterless constructor, so it carries no message.
 */
namespace CsIO
{
    public sealed class MarshalException : System.Exception
    {
        public MarshalException()
        { }
    }
}
