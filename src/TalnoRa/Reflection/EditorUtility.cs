/*
 * Calls static methods of the editor's UnityEditor.EditorUtility class through reflection,
 * resolving that type by assembly-qualified name in MyType on first use. Every wrapper follows one
 * pattern. On its first call it looks up its MethodInfo on MyType by name (public static only) and
 * allocates an argument array sized to the parameter count. On each call it writes the arguments
 * into that array and invokes the method with a null target. Both caches are static and last for
 * the app domain's lifetime, and each argument array is reused rather than reallocated between
 * calls.
 */
using System;
using System.Reflection;
using Object = UnityEngine.Object;

namespace TalnoRa.Reflection
{
	/// <summary>Editor基础设施。UnityEditor.EditorUtility 的反射实现。</summary>
	public static class EditorUtility
	{
		/// <summary>
		/// Cached editor type; null until MyType is first read, and if the lookup fails it stays
		/// null, so every later read repeats the lookup.
		/// </summary>
		private static Type _myType;

		#region Functions
		/// <summary>
		/// Each MethodInfo field also marks its wrapper as initialised: the argument array beside
		/// it is created in the same branch, so a non-null MethodInfo means its array exists.
		/// </summary>
		private static MethodInfo _ClearProgressBar;
		private static object[] _ClearProgressBarParameters;
		public static void ClearProgressBar()
		{
			if (_ClearProgressBar == null)
			{
				// GetMethod matches by name alone, so it throws AmbiguousMatchException if more
				// than one public static method has this name. If none has it, GetMethod returns
				// null and the Invoke below throws NullReferenceException.
				_ClearProgressBar = MyType.GetMethod("ClearProgressBar", BindingFlags.Public | BindingFlags.Static);
				// No parameters, so one empty array is cached and passed on every call.
				_ClearProgressBarParameters = new object[0];
			}
			_ClearProgressBar.Invoke(null, _ClearProgressBarParameters);
		}

		private static MethodInfo _CollectDeepHierarchy;
		private static object[] _CollectDeepHierarchyParameters;
		public static Object[] CollectDeepHierarchy(Object[] roots)
		{
			if (_CollectDeepHierarchy == null)
			{
				_CollectDeepHierarchy = MyType.GetMethod("CollectDeepHierarchy", BindingFlags.Public | BindingFlags.Static);
				_CollectDeepHierarchyParameters = new object[1];
			}
			// The slot keeps this argument after the call returns, until the next call overwrites
			// it.
			_CollectDeepHierarchyParameters[0] = roots;
			// Invoke returns object; the as-cast yields null instead of throwing when the result
			// is not an Object[].
			Object[] result = _CollectDeepHierarchy.Invoke(null, _CollectDeepHierarchyParameters) as Object[];
			return result;
		}

		private static MethodInfo _CollectDependencies;
		private static object[] _CollectDependenciesParameters;
		public static Object[] CollectDependencies(Object[] roots)
		{
			if (_CollectDependencies == null)
			{
				_CollectDependencies = MyType.GetMethod("CollectDependencies", BindingFlags.Public | BindingFlags.Static);
				_CollectDependenciesParameters = new object[1];
			}
			_CollectDependenciesParameters[0] = roots;
			Object[] result = _CollectDependencies.Invoke(null, _CollectDependenciesParameters) as Object[];
			return result;
		}

		private static MethodInfo _CopySerialized;
		private static object[] _CopySerializedParameters;
		public static void CopySerialized(Object source, Object dest)
		{
			if (_CopySerialized == null)
			{
				_CopySerialized = MyType.GetMethod("CopySerialized", BindingFlags.Public | BindingFlags.Static);
				_CopySerializedParameters = new object[2];
			}
			// Slots follow the reflected signature's order: 0 is source and 1 is dest.
			_CopySerializedParameters[0] = source;
			_CopySerializedParameters[1] = dest;
			_CopySerialized.Invoke(null, _CopySerializedParameters);
		}

		private static MethodInfo _CreateGameObjectWithHideFlags;
		private static object[] _CreateGameObjectWithHideFlagsParameters;
		public static UnityEngine.GameObject CreateGameObjectWithHideFlags(string name, UnityEngine.HideFlags flags, params Type[] components)
		{
			if (_CreateGameObjectWithHideFlags == null)
			{
				_CreateGameObjectWithHideFlags = MyType.GetMethod("CreateGameObjectWithHideFlags", BindingFlags.Public | BindingFlags.Static);
				_CreateGameObjectWithHideFlagsParameters = new object[3];
			}
			_CreateGameObjectWithHideFlagsParameters[0] = name;
			_CreateGameObjectWithHideFlagsParameters[1] = flags;
			// Reflection does not expand params arrays, so the whole Type[] goes in as the single
			// third argument; when no components are given, C# supplies an empty array here.
			_CreateGameObjectWithHideFlagsParameters[2] = components;
			UnityEngine.GameObject result = _CreateGameObjectWithHideFlags.Invoke(null, _CreateGameObjectWithHideFlagsParameters) as UnityEngine.GameObject;
			return result;
		}

		private static MethodInfo _DisplayDialog;
		private static object[] _DisplayDialogParameters;
		public static bool DisplayDialog(string title, string message, string ok, string cancel = "")
		{
			if (_DisplayDialog == null)
			{
				_DisplayDialog = MyType.GetMethod("DisplayDialog", BindingFlags.Public | BindingFlags.Static);
				_DisplayDialogParameters = new object[4];
			}
			_DisplayDialogParameters[0] = title;
			_DisplayDialogParameters[1] = message;
			_DisplayDialogParameters[2] = ok;
			_DisplayDialogParameters[3] = cancel;
			// The bool result comes back boxed and is unboxed with a direct cast.
			bool result = (bool)_DisplayDialog.Invoke(null, _DisplayDialogParameters);
			return result;
		}

		private static MethodInfo _DisplayProgressBar;
		private static object[] _DisplayProgressBarParameters;
		public static void DisplayProgressBar(string title, string info, float progress)
		{
			if (_DisplayProgressBar == null)
			{
				_DisplayProgressBar = MyType.GetMethod("DisplayProgressBar", BindingFlags.Public | BindingFlags.Static);
				_DisplayProgressBarParameters = new object[3];
			}
			_DisplayProgressBarParameters[0] = title;
			_DisplayProgressBarParameters[1] = info;
			// progress is boxed into slot 2 as a float.
			_DisplayProgressBarParameters[2] = progress;
			_DisplayProgressBar.Invoke(null, _DisplayProgressBarParameters);
		}

		private static MethodInfo _InstanceIDToObject;
		private static object[] _InstanceIDToObjectParameters;
		public static Object InstanceIDToObject(int instanceID)
		{
			if (_InstanceIDToObject == null)
			{
				_InstanceIDToObject = MyType.GetMethod("InstanceIDToObject", BindingFlags.Public | BindingFlags.Static);
				_InstanceIDToObjectParameters = new object[1];
			}
			// The int is boxed into the array, and the reflected result is cast with as, so any
			// non-Object result becomes null.
			_InstanceIDToObjectParameters[0] = instanceID;
			Object result = _InstanceIDToObject.Invoke(null, _InstanceIDToObjectParameters) as Object;
			return result;
		}

		private static MethodInfo _IsPersistent;
		private static object[] _IsPersistentParameters;
		public static bool IsPersistent(Object target)
		{
			if (_IsPersistent == null)
			{
				_IsPersistent = MyType.GetMethod("IsPersistent", BindingFlags.Public | BindingFlags.Static);
				_IsPersistentParameters = new object[1];
			}
			_IsPersistentParameters[0] = target;
			bool result = (bool)_IsPersistent.Invoke(null, _IsPersistentParameters);
			return result;
		}

		private static MethodInfo _OpenFilePanel;
		private static object[] _OpenFilePanelParameters;
		public static string OpenFilePanel(string title, string directory, string extension)
		{
			if (_OpenFilePanel == null)
			{
				_OpenFilePanel = MyType.GetMethod("OpenFilePanel", BindingFlags.Public | BindingFlags.Static);
				_OpenFilePanelParameters = new object[3];
			}
			_OpenFilePanelParameters[0] = title;
			_OpenFilePanelParameters[1] = directory;
			_OpenFilePanelParameters[2] = extension;
			string result = _OpenFilePanel.Invoke(null, _OpenFilePanelParameters) as string;
			return result;
		}

		private static MethodInfo _OpenFolderPanel;
		private static object[] _OpenFolderPanelParameters;
		public static string OpenFolderPanel(string title, string folder, string defaultName)
		{
			if (_OpenFolderPanel == null)
			{
				_OpenFolderPanel = MyType.GetMethod("OpenFolderPanel", BindingFlags.Public | BindingFlags.Static);
				_OpenFolderPanelParameters = new object[3];
			}
			_OpenFolderPanelParameters[0] = title;
			_OpenFolderPanelParameters[1] = folder;
			_OpenFolderPanelParameters[2] = defaultName;
			string result = _OpenFolderPanel.Invoke(null, _OpenFolderPanelParameters) as string;
			return result;
		}

		private static MethodInfo _SaveFilePanel;
		private static object[] _SaveFilePanelParameters;
		public static string SaveFilePanel(string title, string directory, string defaultName, string extension)
		{
			if (_SaveFilePanel == null)
			{
				_SaveFilePanel = MyType.GetMethod("SaveFilePanel", BindingFlags.Public | BindingFlags.Static);
				_SaveFilePanelParameters = new object[4];
			}
			_SaveFilePanelParameters[0] = title;
			_SaveFilePanelParameters[1] = directory;
			_SaveFilePanelParameters[2] = defaultName;
			_SaveFilePanelParameters[3] = extension;
			string result = _SaveFilePanel.Invoke(null, _SaveFilePanelParameters) as string;
			return result;
		}

		private static MethodInfo _SaveFilePanelInProject;
		private static object[] _SaveFilePanelInProjectParameters;
		public static string SaveFilePanelInProject(string title, string defaultName, string extension, string message)
		{
			if (_SaveFilePanelInProject == null)
			{
				_SaveFilePanelInProject = MyType.GetMethod("SaveFilePanelInProject", BindingFlags.Public | BindingFlags.Static);
				_SaveFilePanelInProjectParameters = new object[4];
			}
			// All four parameters are strings, so writing them in the wrong slot order would still
			// compile and run; the order must match the reflected method's parameter order.
			_SaveFilePanelInProjectParameters[0] = title;
			_SaveFilePanelInProjectParameters[1] = defaultName;
			_SaveFilePanelInProjectParameters[2] = extension;
			_SaveFilePanelInProjectParameters[3] = message;
			string result = _SaveFilePanelInProject.Invoke(null, _SaveFilePanelInProjectParameters) as string;
			return result;
		}

		private static MethodInfo _SaveFolderPanel;
		private static object[] _SaveFolderPanelParameters;
		public static string SaveFolderPanel(string title, string folder, string defaultName)
		{
			if (_SaveFolderPanel == null)
			{
				_SaveFolderPanel = MyType.GetMethod("SaveFolderPanel", BindingFlags.Public | BindingFlags.Static);
				_SaveFolderPanelParameters = new object[3];
			}
			_SaveFolderPanelParameters[0] = title;
			_SaveFolderPanelParameters[1] = folder;
			_SaveFolderPanelParameters[2] = defaultName;
			string result = _SaveFolderPanel.Invoke(null, _SaveFolderPanelParameters) as string;
			return result;
		}

		private static MethodInfo _SetDirty;
		private static object[] _SetDirtyParameters;
		public static void SetDirty(Object target)
		{
			if (_SetDirty == null)
			{
				_SetDirty = MyType.GetMethod("SetDirty", BindingFlags.Public | BindingFlags.Static);
				_SetDirtyParameters = new object[1];
			}
			_SetDirtyParameters[0] = target;
			_SetDirty.Invoke(null, _SetDirtyParameters);
		}

		#endregion
		#region Types
		/// <summary>UnityEditor.EditorUtility type</summary>        
		public static Type MyType
		{
			get
			{
				if (_myType == null)
				{
					// Type.GetType with an assembly-qualified name returns null rather than
					// throwing when UnityEditor cannot be loaded, for example outside the editor.
					// After that, every wrapper fails at GetMethod with NullReferenceException.
					_myType = Type.GetType("UnityEditor.EditorUtility,UnityEditor");
				}
				return _myType;
			}
		}
		#endregion
	}
}
