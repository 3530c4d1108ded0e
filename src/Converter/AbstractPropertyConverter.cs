using System;

namespace Framework.DxO.Converter
{
    /// <summary>
    /// Raises the converter's events around DoConvert, which subclasses write.
    /// </summary>
    public abstract class AbstractPropertyConverter : IPropertyConverter
    {
        public event ConvertEventHandler PrepareConvert;
        public event ConvertEventHandler ConvertCompleted;
        public event ConvertEventHandler ConvertFail;

        public void Convert(string propertyName, object source, ref object dest, Type expectType)
        {
            this.Raise(this.PrepareConvert, propertyName, source, dest);
            bool converted = this.DoConvert(source, ref dest, expectType);
            this.Raise(converted ? this.ConvertCompleted : this.ConvertFail, propertyName, source, dest);
        }

        /// <summary>
        /// Sets dest to the converted value; returns false when the value cannot be converted.
        /// </summary>
        protected abstract bool DoConvert(object source, ref object dest, Type expectType);

        private void Raise(ConvertEventHandler handler, string propertyName, object source, object dest)
        {
            if (handler != null)
            {
                handler(this, new ConvertEventHandlerArgs(propertyName, source, dest));
            }
        }
    }
}
