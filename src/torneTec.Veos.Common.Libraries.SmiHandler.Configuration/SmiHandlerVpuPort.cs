/*
 * A port entry is built for each parsed port; PortIntern keeps the parsed symbol, scaling, width
 * and base type that the generator uses to emit copy code.
 */
using torneTec.Veos.Common.Libraries.SmiReader;

namespace torneTec.Veos.Common.Libraries.SmiHandler.Configuration
{
    internal class SmiHandlerVpuPort : ISmiHandlerVpuPort
    {
        #region ISmiHandlerVpuPort Members
        public string Name { get; set; }

        public VpuPortDirection Direction { get; set; }

        public double[] InitValues { get; set; }
        #endregion

        #region Internal stuff
        internal SmiParsePort PortIntern { get; set; }
        #endregion
    }
}
