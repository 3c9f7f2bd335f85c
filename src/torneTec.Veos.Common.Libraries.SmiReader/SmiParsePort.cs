using torneTec.Veos.Common.Libraries.SmiHandler.Configuration;

namespace torneTec.Veos.Common.Libraries.SmiReader
{
    /// <summary>
    /// A port of an SMI model: a VPU port and the C variable of the model behind it.
    /// </summary>
    public class SmiParsePort
    {
        /// <summary>Gets or sets the name of the VPU port.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the C expression of the model's variable.</summary>
        public string SymbolName { get; set; }

        /// <summary>Gets or sets the direction of the port.</summary>
        public VpuPortDirection Direction { get; set; }

        /// <summary>Gets or sets the number of elements of an array variable, or null for a scalar one.</summary>
        public int? ArrayWidth { get; set; }

        /// <summary>Gets or sets whether the variable is a pointer to the value(s).</summary>
        public bool IsPointer { get; set; }

        /// <summary>Gets or sets the LSB: port value = variable value * LSB + offset.</summary>
        public double Lsb { get; set; }

        /// <summary>Gets or sets the offset: port value = variable value * LSB + offset.</summary>
        public double Offset { get; set; }

        /// <summary>Gets or sets the C base type of the variable.</summary>
        public SmiBaseType BaseType { get; set; }
    }
}
