/*
 * Copies each public property of a source object onto a target property by reflection, taking each
 * target name and conversion from the exchange class's attributes. Convert(S, D) drives the loop:
 * it reads both values, hands them to ConvertValue or to a fresh converter through ConvertWith,
 * writes the result, and raises events for properties that have no mapping. ConvertValue picks a
 * rule by target type and sends collections to Fill, which reuses the target's existing
 * collection. Convert(S) only creates the target and then delegates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using Framework.DxO.Annotation;
using Framework.DxO.Converter;

namespace Framework.DxO.Impl
{
    /// <summary>
    /// Copies the public properties of S onto the properties of D with the same names, steered by
    /// the [DxOMapping] attributes on the exchange's own class.
    /// </summary>
    public class DataExchangeImpl<S, D> : IDataExchange<S, D>
    {
        public event ConvertEventHandler PrepareConvert;
        public event ConvertEventHandler ConvertCompleted;
        public event ConvertEventHandler ConvertFail;

        /// <summary>
        /// A property that cannot be converted keeps the target's value, and the copy goes on with
        /// the next. Only properties copied by their own name, without a mapping, raise events.
        /// </summary>
        public void Convert(S source, D dest)
        {
            // The attributes are read from the runtime type, so those on a subclass such as
            // CustomerToDTO apply; they are read again on every call.
            DxOMappingAttribute[] mappings = (DxOMappingAttribute[])this.GetType().GetCustomAttributes(typeof(DxOMappingAttribute), true);
            foreach (PropertyInfo property in typeof(S).GetProperties())
            {
                // If several attributes name the same property, only the first one found is used.
                DxOMappingAttribute mapping = Array.Find(mappings, m => m.PropertyName == property.Name);
                if (mapping != null && mapping.Ignore)
                {
                    continue;
                }
                // A mapping with no TargetPropertyName, such as one that only sets a converter,
                // still targets the property of the same name.
                PropertyInfo target = typeof(D).GetProperty(mapping == null || mapping.TargetPropertyName == null ? property.Name : mapping.TargetPropertyName);
                // A missing or read-only target is skipped without raising any event.
                if (target == null || !target.CanWrite)
                {
                    continue;
                }
                object value = property.GetValue(source, null);
                // The target's present value is read so that collections can be refilled in place
                // and converters can start from it.
                object current = target.GetValue(dest, null);
                if (mapping == null)
                {
                    this.Raise(this.PrepareConvert, property.Name, value, current);
                }
                object converted;
                // Exceptions from the rule, from the converter or from SetValue all land in the
                // catch, so a bad conversion never stops the loop.
                try
                {
                    converted = mapping == null || mapping.PropertyConverter == null
                        ? ConvertValue(value, current, target.PropertyType)
                        : ConvertWith(mapping.PropertyConverter, property.Name, value, current, target.PropertyType);
                    target.SetValue(dest, converted, null);
                }
                catch (Exception)
                {
                    if (mapping == null)
                    {
                        this.Raise(this.ConvertFail, property.Name, value, current);
                    }
                    // The target keeps its current value, and a mapped property fails without any
                    // event.
                    continue;
                }
                if (mapping == null)
                {
                    this.Raise(this.ConvertCompleted, property.Name, value, converted);
                }
            }
        }

        /// <summary>
        /// Creates a D with its parameterless constructor and fills it.
        /// </summary>
        public D Convert(S source)
        {
            if (typeof(D).IsAbstract)
            {
                throw new DxOException(typeof(D) + " is an interface or abstract, so it cannot be created.");
            }
            D dest = (D)Activator.CreateInstance(typeof(D));
            this.Convert(source, dest);
            return dest;
        }

        private void Raise(ConvertEventHandler handler, string propertyName, object source, object destiny)
        {
            if (handler != null)
            {
                handler(this, new ConvertEventHandlerArgs(propertyName, source, destiny));
            }
        }

        private static object ConvertWith(Type converterType, string propertyName, object value, object dest, Type expectType)
        {
            // A new converter is made on each call, so handlers on its own events are never
            // attached here; dest starts as the target's current value, and whatever the converter
            // leaves in it is returned.
            IPropertyConverter converter = (IPropertyConverter)Activator.CreateInstance(converterType);
            converter.Convert(propertyName, value, ref dest, expectType);
            return dest;
        }

        /// <summary>
        /// Gives the value to set on a target of the given type; throws where no rule converts it.
        /// </summary>
        private static object ConvertValue(object value, object current, Type type)
        {
            if (value == null)
            {
                return null;
            }
            // Collections are checked before the instance test, so even a list of the right type
            // is copied element by element rather than shared. Example: a string[] of two phones
            // going into a null List<string> gives a new list holding both.
            if (!type.IsArray && (typeof(IList).IsAssignableFrom(type) || typeof(IDictionary).IsAssignableFrom(type) || type.GetInterface("ICollection`1") != null))
            {
                return Fill(value, current ?? Activator.CreateInstance(type), type);
            }
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            // Example: a List<object> { "a", 1 } going into a string[] gives { "a", null }. The
            // source must be an ICollection, or the cast throws.
            if (type.IsArray)
            {
                // Elements not already of the element type keep its default: nothing is parsed.
                ICollection elements = (ICollection)value;
                Type elementType = type.GetElementType();
                Array array = Array.CreateInstance(elementType, elements.Count);
                int index = 0;
                foreach (object element in elements)
                {
                    if (elementType.IsInstanceOfType(element))
                    {
                        array.SetValue(element, index);
                    }
                    index++;
                }
                return array;
            }
            // Example: int 34 going into a long target gives 34L. An int going into an enum target
            // goes through the enum's underlying type and then Enum.ToObject.
            if (IsNumber(value.GetType()) && IsNumber(type))
            {
                return type.IsEnum
                    ? Enum.ToObject(type, System.Convert.ChangeType(value, Enum.GetUnderlyingType(type)))
                    : System.Convert.ChangeType(value, type);
            }
            if (value is string && type == typeof(Image))
            {
                return Image.FromFile((string)value);
            }
            throw new DxOException("No rule converts " + value.GetType() + " to " + type + ".");
        }

        /// <summary>
        /// Enums count as numbers too: their type code is that of their underlying type.
        /// </summary>
        private static bool IsNumber(Type type)
        {
            TypeCode code = Type.GetTypeCode(type);
            // The range SByte to Decimal covers the integral and floating types, leaving out
            // Boolean, Char, DateTime and String, so DateTime to string reaches the throw.
            return code >= TypeCode.SByte && code <= TypeCode.Decimal;
        }

        /// <summary>
        /// Clears the list or map and copies the source's elements or entries into it.
        /// </summary>
        private static object Fill(object value, object collection, Type type)
        {
            Type generic = type.GetInterface("ICollection`1");
            if (generic != null)
            {
                Type itemType = generic.GetGenericArguments()[0];
                MethodInfo add = generic.GetMethod("Add");
                // The target's old items are cleared first, so the result holds only the source's
                // elements.
                generic.GetMethod("Clear").Invoke(collection, null);
                // For a generic map, each source entry becomes a KeyValuePair; here the source
                // must be a non-generic IDictionary.
                if (itemType.IsGenericType && itemType.GetGenericTypeDefinition() == typeof(KeyValuePair<,>))
                {
                    foreach (DictionaryEntry entry in (IDictionary)value)
                    {
                        add.Invoke(collection, new object[] { Activator.CreateInstance(itemType, entry.Key, entry.Value) });
                    }
                }
                else
                {
                    foreach (object element in (ICollection)value)
                    {
                        add.Invoke(collection, new object[] { element });
                    }
                }
            }
            else if (collection is IDictionary)
            {
                IDictionary map = (IDictionary)collection;
                map.Clear();
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    map.Add(entry.Key, entry.Value);
                }
            }
            else
            {
                IList list = (IList)collection;
                list.Clear();
                foreach (object element in (ICollection)value)
                {
                    list.Add(element);
                }
            }
            // The instance that was passed in is returned, so a collection already on the target
            // stays the one that is set back.
            return collection;
        }
    }
}
