using System;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// Thrown by the wrapper generator to stop generating after it has recorded the message
    /// that says why; the generator catches it and returns without a module.
    /// </summary>
    public class RegularExceptions : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RegularExceptions"/> class.
        /// </summary>
        public RegularExceptions()
            : base("Wrapper generation stopped; see the recorded message.")
        {
        }
    }
}
