using System;
using System.Reflection;

/// <summary>
/// Puts the game assembly's static state back as a new process has it, for tests that run the
/// start chain: every static field to its default, then each type's static initializer again.
/// </summary>
static class GameStatics
{
    public static void Reset()
    {
        Type[] types = typeof(GameMain).Assembly.GetTypes();
        const BindingFlags statics = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        foreach (Type type in types)
        {
            if (type.ContainsGenericParameters) continue;
            foreach (FieldInfo field in type.GetFields(statics))
                if (!field.IsLiteral) field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        }
        foreach (Type type in types)
            if (!type.ContainsGenericParameters && type.TypeInitializer != null) type.TypeInitializer.Invoke(null, null);
    }
}
