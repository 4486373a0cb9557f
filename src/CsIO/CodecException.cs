/*
 * Exception type whose three constructors each write to the Unity console as soon as an instance
 * is built, so merely constructing one produces a log entry.
 */
namespace CsIO
{
    public sealed class CodecException : System.Exception
    {
        public CodecException(System.Exception e)
            : base(string.Empty, e)
        {
            UnityEngine.Debug.LogError(e);
        }
        public CodecException(string message)
            : base(message)
        {
            UnityEngine.Debug.LogError(message);
        }
        public CodecException(string message, System.Exception e)
            : base(message, e)
        {
            UnityEngine.Debug.LogError(message);
        }
    }
}
