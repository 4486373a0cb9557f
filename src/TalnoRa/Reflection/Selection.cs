/*
 * Reads and writes the editor's Selection.activeGameObject through reflection. Both the Selection
 * type and its PropertyInfo are looked up lazily on first access and cached in static fields, and
 * the getter and setter share that cache.
 */
using System;
using System.Reflection;

namespace TalnoRa.Reflection
{
	/// <summary>Editor选择系统。UnityEditor.Selection 的反射实现。</summary>
	public static class Selection
	{

		#region Properties

		private static PropertyInfo _activeGameObject;
		/// <summary>Selection.activeGameObject</summary>
		public static UnityEngine.GameObject activeGameObject
		{
			get
			{
				if (_activeGameObject == null)
				{
					_activeGameObject = MyType.GetProperty("activeGameObject");
				}
				// A direct cast is used, so a null selection stays null, while a value of any
				// other type would throw InvalidCastException.
				return (UnityEngine.GameObject)_activeGameObject.GetValue(null, null);
			}
			set
			{
				if (_activeGameObject == null)
				{
					_activeGameObject = MyType.GetProperty("activeGameObject");
				}
				_activeGameObject.SetValue(null, value, null);
			}
		}
		#endregion
		#region Types

		private static Type _myType;
		/// <summary>UnityEditor.Selection type</summary>        
		public static Type MyType
		{
			get
			{
				if (_myType == null)
				{
					_myType = Type.GetType("UnityEditor.Selection,UnityEditor");
				}
				return _myType;
			}
		}
		#endregion
	}
}
