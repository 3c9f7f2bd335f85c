/*
 * Generates the Osim_States module, which wires user-supplied C functions into the five startup
 * phases of the simulation frame. OnFileSaving first adds the Osim_Cfg.h and Osim_Messages.h
 * includes and a void, parameterless declaration for each distinct custom function. It then calls
 * CreateCustomFunctionAndServiceDefine once per phase. For each phase the header always gets an
 * enable or disable define, and the source gets a wrapper function only when that phase lists at
 * least one function. The function names are taken unchanged from the startup behavior passed to
 * the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Properties;

namespace torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Internal.CompileUnits
{
   /// <summary>
   /// Compile unit for the target base configuration.
   /// </summary>
   class TargetBaseStatesCompileUnit : GeneratedCodeModule
   {
      private readonly ITargetBaseStartupBehavior startupBehavior;
      /// <summary>
      /// Initializes a new instance of the <see cref="TargetBaseStatesCompileUnit"/> class.
      /// </summary>
      /// <param name="generator">The generator.</param>
      public TargetBaseStatesCompileUnit(SimFrameCodeGenerator generator, ITargetBaseStartupBehavior startupBehavior)
         : base("Osim_States", generator)
      {
         this.startupBehavior = startupBehavior;
      }

      protected override void OnFileSaving()
      {
         this.Description = "Configuration and definition for VPU startup behavior";

         this.GeneratedCodeFile.SourceFile.Includes.Add(new CCodeCommentStatement("Include simulation frame configuration."));
         this.GeneratedCodeFile.SourceFile.Includes.Add(new CCodeIncludeStatement("Osim_Cfg.h"));

         this.GeneratedCodeFile.SourceFile.Includes.Add(new CCodeCommentStatement("Include message frame api."));
         this.GeneratedCodeFile.SourceFile.Includes.Add(new CCodeIncludeStatement("Osim_Messages.h"));

         // Union merges the five phase lists and drops duplicates. A function named in two phases,
         // say Init in both initialization and startup, is therefore declared only once, yet each
         // phase wrapper still calls it as listed.
         var customFunctions = Enumerable.Union(Enumerable.Union(Enumerable.Union(Enumerable.Union(startupBehavior.InitializationFunctions, startupBehavior.RunFunctions), startupBehavior.ShutdownFunctions), startupBehavior.StartupFunctions), startupBehavior.TerminationFunctions);
         foreach (string function in customFunctions)
         {
            this.GeneratedCodeFile.SourceFile.FunctionDeclarations.Add(new CCodeCommentStatement("Definition of external custom function " + function));

            CCodeFunctionDeclarationStatement declaration = new CCodeFunctionDeclarationStatement();
            declaration.Name = function;
            declaration.Parameters.Clear();
            declaration.ReturnType = CCodeBaseType.Void;

            this.GeneratedCodeFile.SourceFile.FunctionDeclarations.Add(declaration);
            this.GeneratedCodeFile.SourceFile.FunctionDeclarations.Add(new CCodeEmptyStatement());
         }

         // The extern C wrap is applied only when at least one custom function was declared, so a
         // configuration without custom functions gets no wrap.
         if (this.GeneratedCodeFile.SourceFile.FunctionDeclarations.Any())
         {
            this.GeneratedCodeFile.SourceFile.FunctionDeclarations.SurroundWithExternCExpression();
         }

         // Each call pairs one phase list with the wrapper name the generated code uses for that
         // phase. The order of these calls sets the order of the defines and wrapper definitions
         // in the output.
         this.CreateCustomFunctionAndServiceDefine(this.startupBehavior.InitializationFunctions, "Osim_CustomInit");
         this.CreateCustomFunctionAndServiceDefine(this.startupBehavior.RunFunctions, "Osim_CustomRun");
         this.CreateCustomFunctionAndServiceDefine(this.startupBehavior.StartupFunctions, "Osim_CustomStart");
         this.CreateCustomFunctionAndServiceDefine(this.startupBehavior.ShutdownFunctions, "Osim_CustomShutdown");
         this.CreateCustomFunctionAndServiceDefine(this.startupBehavior.TerminationFunctions, "Osim_CustomStop");
      }

      /// <summary>
      /// Throws ArgumentNullException for a blank wrapper name or a null list. An empty list is
      /// valid and yields only the disabling define.
      /// </summary>
      private void CreateCustomFunctionAndServiceDefine(IEnumerable<string> functionsToCall, string functionName)
      {
         if (string.IsNullOrWhiteSpace(functionName))
         {
            throw new ArgumentNullException(nameof(functionName));
         }

         if (functionsToCall == null)
         {
            throw new ArgumentNullException(nameof(functionsToCall));
         }

         // This flag drives both the define's enable state and whether a definition is written,
         // which keeps the two consistent.
         bool generateService = functionsToCall.Any();

         CCodeFunctionDeclarationStatement functionDeclaration = new CCodeFunctionDeclarationStatement(functionName);
         functionDeclaration.Parameters.Clear();
         functionDeclaration.ReturnType = CCodeBaseType.Void;

         // Enable or disable service
         CCodeDefineStatement enableDefine = CCodeDomUtilities.EnableOrDisableService(functionName, generateService);
         this.GeneratedCodeFile.HeaderFile.Defines.Add(enableDefine);

         // If the service has to be enabled, we write the definition.
         if (generateService)
         {
            CCodeFunctionDefinitionStatement serviceFunction = new CCodeFunctionDefinitionStatement(functionName);
            serviceFunction.ReturnType = CCodeBaseType.Void;
            serviceFunction.Parameters.Clear();

            serviceFunction.Statements.Add(torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom.CCodeDomUtilities.CreateOsimLogFileMessageStatement(
               0, 
               0, 
               string.Format("{0}(): Start of function.", functionName)));

            // With InitializationFunctions of A and B, Osim_CustomInit holds the start log, then
            // A(); and B(); in list order, then the end log. A name repeated within one list is
            // called each time it appears.
            foreach (string function in functionsToCall)
            {
               serviceFunction.Statements.Add(new CCodeFunctionInvokeStatement(function));
            }

            serviceFunction.Statements.Add(torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom.CCodeDomUtilities.CreateOsimLogFileMessageStatement(
               0,  
               0, 
               string.Format("{0}(): End of function.", functionName)));

            this.GeneratedCodeFile.SourceFile.FunctionDefinitions.Add(serviceFunction);
         }
      }
   }
}
