namespace torneTec.Veos.Common.Plugins.SimFrameCodeGenerator
{
    /// <summary>
    /// PIL board specification
    /// </summary>
    public interface IPilBoardSpecification
    {
        /// <summary>
        /// serial baud rate as integer
        /// </summary>
        ulong SerialBaudRate { get; }

        /// <summary>
        /// communication port as integer
        /// </summary>
        byte CommunicationPort { get; }

        /// <summary>
        /// the name of the target board
        /// </summary>
        string TargetBoardName { get; }
    }
}
