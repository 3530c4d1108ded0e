using System;

namespace Framework.DxO
{
    /// <summary>
    /// Thrown when an exchange cannot do what it was asked, such as creating an interface.
    /// </summary>
    public class DxOException : Exception
    {
        public DxOException(string message) : base(message)
        {
        }
    }
}
