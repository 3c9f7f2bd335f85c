namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Internal
{
  using System;

  using Libraries.BuilderTypes.CodeGeneration;
  using Libraries.BuilderTypes.IO;
  using Libraries.BuilderTypes.VariableDescription;

  /// <summary>
  /// The VariableDescriptionHandlerPart which offers the variable description handling capability for torneTec VEOS Builder.
  /// </summary>
  public class VariableDescriptionHandlerPart : IVariableDescriptionHandler
  {
    /// <summary>
    /// Creates the variable description writer.
    /// </summary>
    /// <param name="variableDescriptionType">Type of the variable description.</param>
    /// <param name="targetPlatform">The target platform.</param>
    /// <returns></returns>
    public IVariableDescriptionWriter CreateVariableDescriptionWriter(VariableDescriptionType variableDescriptionType, ITargetPlatform targetPlatform)
    {
      // A writer created without an existing file is always ASAP2; Trace is accepted only through
      // the file-descriptor overload.
      if (variableDescriptionType == VariableDescriptionType.AsapMcd2Mc)
      {
        return new Asap2Writer(targetPlatform);
      }
      throw new ArgumentException("Wrong variable description type. Only AsapMcd2Mc is allowed.", "variableDescriptionType");
    }

    /// <summary>
    /// Creates the variable description writer.
    /// </summary>
    /// <param name="variableFile">The existing variable description file.</param>
    /// <param name="targetPlatform">The target platform.</param>
    /// <returns></returns>
    public IVariableDescriptionWriter CreateVariableDescriptionWriter(IVariableDescriptionFileDescriptor variableFile, ITargetPlatform targetPlatform)
    {
      // Checked first because the type checks below dereference the descriptor.
      if (variableFile == null)
      {
        throw new ArgumentNullException("variableFile");
      }
      if (variableFile.VariableFilesType == VariableDescriptionType.AsapMcd2Mc)
      {
        return new Asap2Writer(variableFile, targetPlatform);
      }
      if (variableFile.VariableFilesType == VariableDescriptionType.Trace)
      {
        return new TrcWriter(variableFile, targetPlatform);
      }
      // Any type other than AsapMcd2Mc and Trace ends here, naming the descriptor argument as the
      // faulty one.
      throw new ArgumentException("Wrong variable description type. Only AsapMcd2Mc and Trace are allowed.", "variableFile");
    }
  }
}
