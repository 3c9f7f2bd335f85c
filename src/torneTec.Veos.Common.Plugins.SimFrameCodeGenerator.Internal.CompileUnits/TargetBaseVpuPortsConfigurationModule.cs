/*
 * Generates the Osim_VpuPorts header and source pair that gives the simulation frame named access
 * to VPU ports. The header includes Osim_Types.h and holds the port count, one index define per
 * port, a const vector descriptor declaration per port variable, and getter and setter macros. The
 * source includes that header and defines the descriptors with their initial values. OnFileSaving
 * builds the header before the source, and both read the same configuration, so names derived from
 * a port's Name must match across the two files.
 */
using System.Linq;
using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Properties;

namespace torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Internal.CompileUnits
{
   /// <summary>
   /// Compile module for vpu port configuration.
   /// </summary>
   class TargetBaseVpuPortsConfigurationModule : GeneratedCodeModule
   {
      private static readonly CCodeTypeReference VpuPortVectorTypeReference = new CCodeTypeReference("Osim_VpuPortVectorDescriptor");
      /// <summary>
      /// Scalar ports get index defines with this prefix and vector ports with the VECTOR prefix
      /// below, so a scalar and a vector port of the same name produce different defines.
      /// </summary>
      private const string OsimVpuPortScalar = "OSIM_VPU_PORT_";
      private const string OsimVpuPortVector = "OSIM_VPU_PORT_VECTOR_";
      private const string OsimVpuPortVectorDescriptor = "Osim_VpuPortVectorDescriptor_";
      private const string OsimGetVpuPortValue = "Osim_GetVpuPortValue";
      private const string OsimSetVpuPortValue = "Osim_SetVpuPortValue";
      private const string OsimGetVpuPortValues = "Osim_GetVpuPortValues";
      private const string OsimSetVpuPortValues = "Osim_SetVpuPortValues";
      private const string ScalarFunctionParams = "value";
      private const string VectorFunctionParams = "values, arraySize, dataType";
      private const string NumberOfVpuPortsDefineName = "OSIM_NUMBER_OF_VPU_PORTS";
      private const string VectorVpuPortDataType = "Osim_VpuPortVectorDescriptor";
      private const string VpuPortsIncludeHeaderFileName = "Osim_VpuPorts.h";
      private const string TypeDefintionHeaderFileName = "Osim_Types.h";

      private readonly ITargetBaseVpuPortsConfiguration configuration;

      /// <summary>
      /// Initializes a new instance of the <see cref="TargetBaseVpuPortsConfigurationModule" /> class.
      /// </summary>
      /// <param name="generator">The generator.</param>
      public TargetBaseVpuPortsConfigurationModule(ICodeGenerator generator, ITargetBaseVpuPortsConfiguration targetBaseVpuPortsConfiguration)
         : base("Osim_VpuPorts", generator)
      {
         this.configuration = targetBaseVpuPortsConfiguration;
      }

      protected override void OnFileSaving()
      {
         SaveHeaderFile();
         SaveSourceFile();
      }

      private void SaveHeaderFile()
      {
         this.GeneratedCodeFile.HeaderFile.Includes.Add(new CCodeIncludeStatement(TypeDefintionHeaderFileName));
         this.GeneratedCodeFile.HeaderFile.AddDefine(NumberOfVpuPortsDefineName, this.configuration.NumOfVpuPorts, Resources.NumberOfVpuPortsComment);
         CCodeMultiDefineStatement vpuPorts = this.GeneratedCodeFile.HeaderFile.AddMultiDefine(Resources.VpuPortsComment);

         foreach (IVpuPortDefine define in this.configuration.VpuPortDefines)
         {
            // For example, a scalar port Speed with index 3 yields OSIM_VPU_PORT_Speed 3, and a
            // vector port Temp yields OSIM_VPU_PORT_VECTOR_Temp.
            string osimVpuPortScalarVariable = define.IsVector ? OsimVpuPortVector : OsimVpuPortScalar;
            vpuPorts.AddDefine(osimVpuPortScalarVariable + define.Name, define.Index);
         }
         
         // Each port variable is declared here as a const Osim_VpuPortVectorDescriptor named with
         // the descriptor prefix; its value is assigned only in the source file.
         foreach (IVpuPortVariable variable in this.configuration.VpuPortVariables)
         {
            string varName = OsimVpuPortVectorDescriptor + variable.Name;
            this.GeneratedCodeFile.HeaderFile.AddVariable(varName, VpuPortVectorTypeReference).MakeConst();
         }

         // Getter macros are emitted before setter macros, each in its own multi-define block
         // after the descriptor declarations.
         this.GeneratePortMacrosForGetters(this.GeneratedCodeFile.HeaderFile);
         this.GeneratePortMacrosForSetters(this.GeneratedCodeFile.HeaderFile);
      }

      private void SaveSourceFile()
      {
         this.GeneratedCodeFile.SourceFile.Includes.Add(new CCodeIncludeStatement(VpuPortsIncludeHeaderFileName));

         foreach (IVpuPortVariable variable in this.configuration.VpuPortVariables)
         {
            string varName = OsimVpuPortVectorDescriptor + variable.Name;
            var portVariable = this.GeneratedCodeFile.SourceFile.AddVariable(varName, VpuPortVectorTypeReference).MakeConst();
            // The descriptor is initialized from the vector index define of variable.Define, not
            // variable.Name. A variable Temp with Define Temp gets OSIM_VPU_PORT_VECTOR_Temp, and
            // that define must exist in the header for the source to compile.
            portVariable.SetInitValue(OsimVpuPortVector + variable.Define);
         }
      }

      private void GeneratePortMacrosForGetters(CCodeHeaderFile headerFile)
      {
         var getMacros = headerFile.AddMultiDefine(Resources.VpuPortsGetters);
         foreach (IVpuPortDefine port in this.configuration.VpuPortDefines)
         {
            // A port whose GenerateGetter is false gets no getter macro but keeps its index
            // define.
            if (port.GenerateGetter)
            {
               if (port.IsVector)
               {
                  // Vector getters pass the caller's values, arraySize and dataType after the
                  // port's descriptor. Osim_GetVpuPortValues_Temp(values, arraySize, dataType)
                  // expands to Osim_GetVpuPortValues(Osim_VpuPortVectorDescriptor_Temp, values,
                  // arraySize, dataType), which needs a port variable named Temp to declare that
                  // descriptor.
                  string defineName = OsimGetVpuPortValues + "_" + port.Name + "(" + VectorFunctionParams + ")";
                  string vectorDescriptorName = OsimVpuPortVectorDescriptor + port.Name;
                  string defineValue = OsimGetVpuPortValues + "(" + vectorDescriptorName + ", " + VectorFunctionParams + ")";
                  getMacros.AddDefine(defineName, defineValue);
               }
               else
               {
                  // Scalar getters take no arguments: Osim_GetVpuPortValue_Speed() expands to
                  // Osim_GetVpuPortValue(OSIM_VPU_PORT_Speed).
                  string defineName = OsimGetVpuPortValue + "_" + port.Name + "()";
                  string variableName = OsimVpuPortScalar + port.Name;
                  string defineValue = OsimGetVpuPortValue + "(" + variableName + ")";
                  getMacros.AddDefine(defineName, defineValue);
               }
            }
         }
      }

      private void GeneratePortMacrosForSetters(CCodeHeaderFile headerFile)
      {
         var setMacros = headerFile.AddMultiDefine(Resources.VpuPortsGetters);
         foreach (IVpuPortDefine port in this.configuration.VpuPortDefines)
         {
            if (port.GenerateSetter)
            {
               if (port.IsVector)
               {
                  string defineName = OsimSetVpuPortValues + "_" + port.Name + "(" + VectorFunctionParams + ")";
                  string vectorDescriptorName = OsimVpuPortVectorDescriptor + port.Name;
                  string defineValue = OsimSetVpuPortValues + "(" + vectorDescriptorName + ", " + VectorFunctionParams + ")";
                  setMacros.AddDefine(defineName, defineValue);
               }
               else
               {
                  // Scalar setters add the caller's value after the index:
                  // Osim_SetVpuPortValue_Speed(value) expands to
                  // Osim_SetVpuPortValue(OSIM_VPU_PORT_Speed, value). Vector setters follow the
                  // vector getter pattern.
                  string defineName = OsimSetVpuPortValue + "_" + port.Name + "(" + ScalarFunctionParams + ")";
                  string variableName = OsimVpuPortScalar + port.Name;
                  string defineValue = OsimSetVpuPortValue + "(" + variableName + ", " + ScalarFunctionParams + ")";
                  setMacros.AddDefine(defineName, defineValue);
               }
            }
         }
      }

   }
}
