using System;

namespace Framework.DxO.Annotation
{
    /// <summary>
    /// Set on an exchange class, once for each source property that is not copied plainly by its
    /// own name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class DxOMappingAttribute : Attribute
    {
        /// <summary>
        /// The source property this mapping is about.
        /// </summary>
        public string PropertyName { get; set; }
        /// <summary>
        /// The target property written instead of the one of the same name.
        /// </summary>
        public string TargetPropertyName { get; set; }
        /// <summary>
        /// Skips the property.
        /// </summary>
        public bool Ignore { get; set; }
        /// <summary>
        /// A type implementing IPropertyConverter, made with its parameterless constructor, that
        /// converts the value.
        /// </summary>
        public Type PropertyConverter { get; set; }
    }
}
