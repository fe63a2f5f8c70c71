// A plain stand-in for the Unity engine's scripting API, which cannot run here: only the members that the project calls.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return Activator.CreateInstance<T>();
        }
    }

    public class MonoBehaviour : Object
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public static class JsonUtility
    {
        public static string ToJson(object obj)
        {
            var fields = obj.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(field => field.IsPublic || field.IsDefined(typeof(SerializeField), false));
            return "{" + string.Join(",", fields.Select(field => "\"" + field.Name + "\":" + ToJsonValue(field.GetValue(obj)))) + "}";
        }

        /// <summary>
        /// In this stub, arrays, lists and bools come out as {} and enums as their names, unlike
        /// Unity, which writes JSON arrays, true/false and enum numbers.
        /// </summary>
        private static string ToJsonValue(object value)
        {
            if (value is IFormattable number)
                return number.ToString(null, CultureInfo.InvariantCulture);
            if (value is null || value is string)
                return "\"" + value + "\"";
            return ToJson(value);
        }
    }
}
