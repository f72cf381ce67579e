// Stand-in for the maker's Brinofen.Common library, which cannot be had here: the reflection
// helpers that the parameter classes call.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Brinofen.Common.Attributes;

namespace Brinofen.Common.Extension
{
    public static class ReflectionExtension
    {
        /// <summary>
        /// Copies every public readable and writable property of T, indexers left out, from
        /// source to target.
        /// </summary>
        public static void Copy<T>(this T target, T source)
        {
            foreach (PropertyInfo property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                {
                    property.SetValue(target, property.GetValue(source));
                }
            }
        }

        /// <summary>
        /// The value of [Browsable], true without it.
        /// </summary>
        public static bool GetBrowsable(this PropertyInfo property)
        {
            return property.GetCustomAttribute<BrowsableAttribute>()?.Browsable ?? true;
        }

        public static bool GetXmlIgnore(this PropertyInfo property)
        {
            return property.GetCustomAttribute<XmlIgnoreAttribute>() != null;
        }

        /// <summary>
        /// The text of [Unit], or null without it.
        /// </summary>
        public static string GetUnit(this PropertyInfo property)
        {
            return property.GetCustomAttribute<UnitAttribute>()?.Unit;
        }

        /// <summary>
        /// The text of [Description], or null without it.
        /// </summary>
        public static string GetGescription(this PropertyInfo property)
        {
            return property.GetCustomAttribute<DescriptionAttribute>()?.Description;
        }

        /// <summary>
        /// True for bool and the numeric types.
        /// </summary>
        public static bool IsNumericType(this Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean:
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return !type.IsEnum;
                default:
                    return false;
            }
        }

        public static bool IsBoolean(this Type type)
        {
            return type == typeof(bool);
        }

        /// <summary>
        /// "other" gives "Other".
        /// </summary>
        public static string FirstCharToUpper(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            return char.ToUpperInvariant(text[0]) + text.Substring(1);
        }

        /// <summary>
        /// The types of the assembly whose namespace is exactly nameSpace.
        /// </summary>
        public static IEnumerable<Type> GetTypesInNamespace(this Assembly assembly, string nameSpace)
        {
            return assembly.GetTypes().Where(t => t.Namespace == nameSpace);
        }

        /// <summary>
        /// The non-abstract types that are a T.
        /// </summary>
        public static IEnumerable<Type> GetInterfaces<T>(this IEnumerable<Type> types)
        {
            return types.Where(t => !t.IsAbstract && typeof(T).IsAssignableFrom(t));
        }
    }
}
