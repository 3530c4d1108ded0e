/*
 * Contract for copying an S onto a given D or into a D the call returns, with three events a
 * subscriber can hook around each property conversion.
 */
using Framework.DxO.Converter;

namespace Framework.DxO
{
    /// <summary>
    /// データ交換を行うインタフェースです。
    /// </summary>
    public interface IDataExchange<S, D>
    {
        void Convert(S source, D dest);
        D Convert(S source);
        event ConvertEventHandler PrepareConvert;
        event ConvertEventHandler ConvertCompleted;
        event ConvertEventHandler ConvertFail;
    }
}
