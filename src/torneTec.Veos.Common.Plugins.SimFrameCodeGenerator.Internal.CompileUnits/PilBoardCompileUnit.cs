/*
 * Builds a C header, named after the PIL target board, that carries the serial communication
 * settings of the target simulation frame. The constructor only stores the board specification.
 * CreateCodeContent must then be called to fill in the header comment and the COMPORT and BAUDRATE
 * defines; nothing is added before that call.
 */
using System;
using System.Linq;
using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Properties;

namespace torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Internal.CompileUnits
{
   /// <summary>
   /// Compile unit for the target board configuration.
   /// </summary>
   class PilBoardCompileUnit : CCodeHeaderFile
   {
      private readonly IPilBoardSpecification specification;

      /// <summary>
      /// Initializes a new instance of the <see cref="PilBoardCompileUnit" /> class.
      /// </summary>
      /// <param name="specification">The board specification.</param>
      public PilBoardCompileUnit(IPilBoardSpecification specification)
         : base(specification != null ? specification.TargetBoardName : "TargetBoard")
      {
         // The base call above falls back to the name "TargetBoard" when the specification is
         // null. Construction therefore reaches this check and throws ArgumentNullException,
         // rather than failing while reading the board name.
         if (specification == null)
         {
            throw new ArgumentNullException(nameof(specification));
         }

         this.specification = specification;
      }

      /// <summary>
      /// Creates the code content.
      /// </summary>
      public void CreateCodeContent()
      {
         string[] headerComment = new string[] { "Target simulation frame", string.Empty, "This file defines communications parameters."};
         this.FileHeaderComment.Description = string.Join(Environment.NewLine, headerComment);

         this.Defines.Add(new CCodeDefineStatement("COMPORT", "COM1".ToCodeExpression(), "Serial communication port (not used by simulation frame)"));
         // The baud rate is the number resolved from the PIL configuration, e.g. 115200, written
         // as a C expression.
         this.Defines.Add(new CCodeDefineStatement("BAUDRATE", this.specification.SerialBaudRate.ToCodeExpression(), "Serial communication baud rate - synchronizes the command interpreter"));

         this.Defines.Add(new CCodeEmptyStatement());
         this.Defines.Add(new CCodeCommentStatement("END OF FILE"));
      }
   }
}
