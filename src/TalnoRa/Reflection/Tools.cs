/*
 * Reads and writes the editor's Tools.current through reflection. The type and the PropertyInfo
 * are resolved on first access and cached statically, and the getter and setter share the cached
 * PropertyInfo.
 */
using System;
using System.Reflection;

namespace TalnoRa.Reflection
{
    public static class Tools
    {
        #region Properties

        private static PropertyInfo _current;
        public static Tool current
        {
            get
            {
                if (_current == null)
                {
                    _current = MyType.GetProperty("current");
                }
                // The boxed value is cast to Tool, so Tool must be the type the reflected property
                // actually returns, or this cast throws.
                return (Tool)_current.GetValue(null, null);
            }
            set
            {
                if (_current == null)
                {
                    _current = MyType.GetProperty("current");
                }
                // SetValue requires the boxed Tool value to be assignable to the reflected
                // property's type.
                _current.SetValue(null, value, null);
            }
        }
        #endregion
        #region Types

        private static Type _myType;
        ///<summary>UnityEditor.Tools</summary>
        public static Type MyType
        {
            get
            {
                if (_myType == null)
                {
                    _myType = Type.GetType("UnityEditor.Tools,UnityEditor");
                }
                return _myType;
            }
        }
        #endregion
    }
}
