using System;
using System.Reflection;
using UnityEngine;

namespace extensions
{
    public static class Extensions
    {
        /// <summary>
        /// Adds a component of original's type to destination and copies original's field values
        /// onto it: public and non-public instance fields of its own type and of its bases below the
        /// engine's Component. References are copied as they are. Returns the new component.
        /// </summary>
        public static T CopyComponent<T>(this GameObject destination, T original) where T : Component
        {
            Type type = original.GetType();
            Component copy = destination.AddComponent(type);
            for (Type declaring = type; declaring != typeof(Component); declaring = declaring.BaseType)
            {
                foreach (FieldInfo field in declaring.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    field.SetValue(copy, field.GetValue(original));
                }
            }
            return copy as T;
        }
    }
}
