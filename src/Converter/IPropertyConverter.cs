/*
 * Contract for converting a named property's source value into an expected type, raising three
 * same-signature events.
 */
using System;

namespace Framework.DxO.Converter
{
	public delegate void ConvertEventHandler(object sender,ConvertEventHandlerArgs args);

	public interface IPropertyConverter
	{
		/// <summary>
		/// Passing dest by ref lets an implementation replace the caller's object outright.
		/// </summary>
		void Convert(string propertyName,object source,ref object dest,Type expectType);
		
		event ConvertEventHandler PrepareConvert;
		event ConvertEventHandler ConvertCompleted;
		event ConvertEventHandler ConvertFail;
	}
}
