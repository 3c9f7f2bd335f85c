namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Internal
{
  using Libraries.VeosTypes;

  /// <summary>
  /// Lookup table creation failed exceptions.
  /// </summary>
  internal class LookupTableCreationFailedException : OffSimBaseException
  {
    /// <summary>
    /// Raised for structural problems in the symbol table that abort building the lookup table.
    /// </summary>
    public LookupTableCreationFailedException(string message)
      : base(message)
    { }
  }
}
