namespace torneTec.Veos.Common.Plugins.DapCodeGenerator
{
    public interface IDapPortConfiguration
    {
        /// <summary>
        /// Gets the function name of the DAP port configuration
        /// </summary>
        string FunctionName { get; }

        /// <summary>
        /// Gets the data type string of the DAP port configuration
        /// </summary>
        string DataType { get; }

        /// <summary>
        /// Gets the reference to an VPU port which stores the value in the backplane
        /// </summary>
        IVpuPortConfiguration VpuPortReference { get; }

        ///<summary>
        ///Gets the array size. This parameter defines if the signal should be handled as a signal or as an array
        /// </summary>
        int? ArraySize { get; }

        /// <summary>
        /// Gets the associated signal
        /// </summary>
        IDapSignal ReferencedSignal { get; }
    }
}
