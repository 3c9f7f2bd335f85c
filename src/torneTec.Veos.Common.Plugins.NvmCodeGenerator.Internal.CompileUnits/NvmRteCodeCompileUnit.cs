using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
using torneTec.Veos.Common.Plugins.NvMCodeGenerator.Definition;
using System;

namespace torneTec.Veos.Common.Plugins.NvmCodeGenerator.Internal.CompileUnits
{
  /// <summary>
  ///   The NVM RTE code compile unit.
  /// </summary>
  /// <seealso cref="GeneratedHeaderFile" />
  internal class NvmRteCodeCompileUnit : GeneratedHeaderFile
  {
    /// <summary>
    ///   The common configuration data for the NVM.
    /// </summary>
    private readonly INvmCommon commonConfigurationData;

    /// <summary>
    ///   Initializes a new instance of the <see cref="NvmRteCodeCompileUnit"/> class.
    /// </summary>
    /// <param name="generator">
    ///   The generator.
    /// </param>
    /// <param name="commonConfigurationData">
    ///   The NVM common configuration data.
    /// </param>
    /// <exception cref="ArgumentNullException">
    ///   <para>Parameter <paramref name="generator"/> is <see langword="null" />.</para>
    ///   <para>-or-</para>
    ///   <para>Parameter <paramref name="commonConfigurationData"/> is <see langword="null" />.</para>
    /// </exception>
    public NvmRteCodeCompileUnit(ICodeGenerator generator, INvmCommon commonConfigurationData)
      : base("NvM_Rte_generated", generator)
    {
      // Only the common configuration is checked here, because the generator goes straight to the
      // base constructor. The component name is read later, when the file is saved.
      if (commonConfigurationData == null)
      {
        throw new ArgumentNullException("commonConfigurationData");
      }

      this.commonConfigurationData = commonConfigurationData;
    }


    /// <summary>
    ///   This "handler" is called when the file gets saved (see <see cref="GeneratedCodeFile.Save" />).
    /// </summary>
    /// <remarks>
    ///   This handler is primarily designed to provide derived classes with a mechanism for additional content work.
    /// </remarks>
    protected override void OnFileSaving()
    {
      GeneratedCodeFile.FileHeaderComment.Description =
        string.Format(
          "This file contains the NVRAM Manager interface to the RTE." +
          "\nThe glue code must be provided by an AUTOSAR RTE generator creating data for a BSW component {0}.",
          this.commonConfigurationData.NvmRteBswCompName);

      this.GeneratedCodeFile.Includes.Add(new CCodeCommentStatement("Include interface to RTE."));
      // The include name is built from the component name. For example, "NvM" gives "Rte_NvM.h".
      this.GeneratedCodeFile.Includes.Add(new CCodeIncludeStatement("Rte_" + this.commonConfigurationData.NvmRteBswCompName + ".h"));
    }
  }
}
