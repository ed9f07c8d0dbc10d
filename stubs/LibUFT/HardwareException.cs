// Stand-in for the maker's LibUFT library and a DC590 controller with a DC2895 demo board attached.
using System;

namespace LibUFT
{
    /// <summary>Thrown when the controller or the board can't be reached.</summary>
    public class HardwareException : Exception
    {
        public HardwareException(string message) : base(message)
        {
        }
    }
}
