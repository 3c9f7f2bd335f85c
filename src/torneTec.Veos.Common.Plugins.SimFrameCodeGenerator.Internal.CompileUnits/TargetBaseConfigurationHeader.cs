/*
 * Writes the Osim_Cfg header for the simulation frame, turning a target base configuration into C
 * preprocessor defines. The constructor only stores the configuration. The defines are produced in
 * the OnFileSaving override, which emits the debug and message service switches, two buffer sizes,
 * and a grouped block of module availability flags. Every boolean setting is mapped through
 * GetStdOnOrOff, so those defines hold STD_ON or STD_OFF and never a raw boolean.
 */
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Properties;

namespace torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Internal.CompileUnits
{
   class TargetBaseConfigurationHeader : GeneratedHeaderFile
   {
      private ITargetBaseConfiguration targetBaseConfiguration;

      /// <summary>
      /// Initializes a new instance of the <see cref="TargetBaseConfigurationHeader" /> class.
      /// </summary>
      /// <param name="generator">The generator.</param>
      public TargetBaseConfigurationHeader(ICodeGenerator generator, ITargetBaseConfiguration targetBaseConfiguration)
         : base("Osim_Cfg", generator)
      {
         this.targetBaseConfiguration = targetBaseConfiguration;
      }

      protected override void OnFileSaving()
      {
         // The service switches come first, each with a resource comment; the two buffer sizes
         // follow as plain numeric defines without a comment.
         this.GeneratedCodeFile.AddDefine("OSIM_DEBUG", GetStdOnOrOff(this.targetBaseConfiguration.DebugServiceEnabled), Resources.OsimDebugServiceComment);
         this.GeneratedCodeFile.AddDefine("OSIM_MESSAGE_SERVICE", GetStdOnOrOff(this.targetBaseConfiguration.MessageServiceEnabled), Resources.OsimMessageServiceComment);
         this.GeneratedCodeFile.AddDefine("OSIM_MESSAGE_BUFFER_SIZE", this.targetBaseConfiguration.MessageBufferSize);
         this.GeneratedCodeFile.AddDefine("OSIM_BUS_MESSAGE_BUFFER_SIZE", this.targetBaseConfiguration.BusInterfaceMessageSize);

         // The availability flags are collected under one multi-define so they appear as a single
         // commented block. A false flag still produces its define, set to STD_OFF.
         var multiDefine = this.GeneratedCodeFile.AddMultiDefine(Resources.BswModulesComment);
         multiDefine.AddDefine("CAN_IF_AVAILABLE", GetStdOnOrOff(this.targetBaseConfiguration.CanIfAvailable));
         multiDefine.AddDefine("BUS_IF_AVAILABLE", GetStdOnOrOff(this.targetBaseConfiguration.BusIfAvailable));
         multiDefine.AddDefine("DAP_AVAILABLE", GetStdOnOrOff(this.targetBaseConfiguration.DapAvailable));
         multiDefine.AddDefine("OS_AVAILABLE", GetStdOnOrOff(this.targetBaseConfiguration.OsAvailable));
         multiDefine.AddDefine("SFMC_AVAILABLE", GetStdOnOrOff(this.targetBaseConfiguration.SFMCAvailable));
         multiDefine.AddDefine("SAB_AVAILABLE", GetStdOnOrOff(this.targetBaseConfiguration.SabAvailable));
         multiDefine.AddDefine("XCP_AVAILABLE", GetStdOnOrOff(this.targetBaseConfiguration.XcpAvailable));
      }

      private string GetStdOnOrOff(bool value)
      {
         return value ? "STD_ON" : "STD_OFF";
      }
   }
}
