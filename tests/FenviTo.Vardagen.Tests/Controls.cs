using System;
using System.Reflection;

namespace FenviTo.Vardagen.Tests
{
    /// <summary>
    /// Reaches the controls and components that a form or control keeps in its fields.
    /// </summary>
    public static class Controls
    {
        /// <summary>
        /// The value of the named field, declared by the object's type or one of its base types.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (field != null) { return (T)field.GetValue(owner); }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }
}
