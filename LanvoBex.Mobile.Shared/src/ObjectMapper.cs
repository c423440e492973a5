/*
 * Copies public properties from any object onto an instance of T by reflection, matching them by
 * name. Each Map overload funnels into the last one, which walks T's properties and skips any with
 * no same-named source property.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace LanvoBex.Mobile.Shared
{
    class ObjectMapper
    {
        public static T Map<T>(object source) where T : class, new()
        {
            return Map<T>(source, new T());
        }

        public static T Map<T>(object source, Func<T?> dest) where T : class
        {
            return Map<T>(source, dest());
        }

        public static T Map<T>(object source, T dest) where T : class
        {
            // A null source yields null even when a destination was passed, so that destination is
            // not returned.
            if (source == null)
                return null;
            PropertyInfo[] properties = typeof(T).GetProperties();
            var type = source.GetType();
            foreach (PropertyInfo pi in properties)
            {
                try
                {
                    PropertyInfo sourceProp = type.GetProperty(pi.Name);
                    if (sourceProp == null)
                        continue;
                    var value = sourceProp.GetValue(source);

                    if (sourceProp.PropertyType == pi.PropertyType)
                        pi.SetValue(dest, value);
                    else
                    {
                        // A type mismatch such as int to string goes through the converter for the
                        // destination type; any exception here or in SetValue is swallowed, and
                        // that property keeps its prior value.
                        object tValue = TypeDescriptor.GetConverter(pi.PropertyType).ConvertFrom(value);
                        pi.SetValue(dest, tValue);
                    }
                }
                catch { }
            }
            return dest;
        }
    }
}
