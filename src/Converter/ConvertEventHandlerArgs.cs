/*
 * Carries one property's name, its source value and a target value to the conversion events; the
 * exchange passes the target's old value for PrepareConvert and ConvertFail, and the converted
 * value for ConvertCompleted.
 */
using System;

namespace Framework.DxO.Converter
{
    /// <summary>
    /// The property being converted, its source value and the target's value.
    /// </summary>
    public class ConvertEventHandlerArgs : EventArgs
    {
        public ConvertEventHandlerArgs(string propertyName, object source, object destiny)
        {
            this.PropertyName = propertyName;
            this.Source = source;
            this.Destiny = destiny;
        }

        public string PropertyName { get; private set; }
        public object Source { get; private set; }
        public object Destiny { get; private set; }

        public override string ToString()
        {
            return string.Format("{0}: {1} -> {2}", this.PropertyName, this.Source, this.Destiny);
        }
    }
}
