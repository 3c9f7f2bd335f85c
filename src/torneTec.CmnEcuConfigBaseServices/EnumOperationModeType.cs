namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// Names of the operation modes of a <see cref="Module"/> as the custom attributes spell them.
    /// </summary>
    public static class EnumOperationModeType
    {
        /// <summary>
        /// Changes go to the values directly (no apply/cancel shadow copy).
        /// </summary>
        public const OperationMode Offline = OperationMode.NORMAL;
    }
}
