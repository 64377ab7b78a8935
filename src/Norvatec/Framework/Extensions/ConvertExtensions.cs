/*
 * Converts an object to a requested type. Nullable targets, enums and instances that already fit
 * are handled first; everything else falls back to Convert.ChangeType.
 */
using System;


namespace Norvatec.Framework.Extensions
{
    /// <summary>
    ///     Convert extensions
    /// </summary>
    public static class ConvertExtensions
    {
        /// <summary>
        /// Converts an object to a specified type
        /// </summary>
        /// <typeparam name="T">Type to convert</typeparam>
        /// <param name="obj">Object</param>
        /// <returns>Converted object</returns>
        public static T To<T>(this object obj)
        {
            var type = typeof(T);

            // The loop runs at most once: each check either returns or falls through to the break.
            while (true)
            {
                if (type.IsGenericType)
                {
                    if (type.GetGenericTypeDefinition() == typeof(Nullable<>))
                    {
                        // A Nullable target keeps null as null and converts any other value to the
                        // underlying type, so "5" to int? gives 5.
                        return obj is null ? (T) (object) null : (T) Convert.ChangeType(value: obj, conversionType: Nullable.GetUnderlyingType(type));
                    }
                }

                // Enum
                if (typeof(System.Enum).IsAssignableFrom(typeof(T)))
                {
                    // Enum.ToObject takes only integral values, so 2 gives the member whose value
                    // is 2, while a string throws.
                    return (T) Enum.ToObject(enumType: typeof(T), value: obj);
                }

                break;
            }

            // A non-null instance already assignable to a non-interface T is cast as is; null
            // values and interface targets go through ChangeType.
            return obj != null && !type.IsInterface && type.IsAssignableFrom(obj.GetType()) ? (T) obj :
                (T) Convert.ChangeType(value: obj, conversionType: type);
        }
    }
}
