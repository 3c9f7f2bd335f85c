/*
 * Writes the C application frame source file. For every configured task it emits a function that
 * copies incoming port values into model variables, calls the model's outputs function, the DAQ
 * service and then the update function, copies model variables out to ports, and ends with
 * TerminateTask. Port copies scale between port and model values using each port's Lsb and Offset,
 * and choose pointer or array access from the parsed port. It reads a configuration that
 * SmiHandler has already filled and stores the written file's name back into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeFormatters;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using torneTec.Veos.Common.Libraries.SmiReader;
using torneTec.Veos.Common.Libraries.SmiHandler.Configuration;
using torneTec.Veos.Common.Libraries.SmiHandler.Properties;

namespace torneTec.Veos.Common.Libraries.SmiHandler.Generators
{
    internal class ApplicationFrameCodeGenerator
    {
        /// <summary>
        /// Needs ParseInfo, TargetDirectory, HeaderFiles, tasks, ports and DaqServiceCall already
        /// set; functions are added in TasksIntern order, so an empty task list writes a file
        /// without function definitions.
        /// </summary>
        public static void CreateApplicationFrameFile(SmiHandlerConfiguration configuration)
        {
            // Create the file
            var file = new CCodeSourceFile("AppFrm_generated")
            {
                FileHeaderComment =
                {
                    Description = String.Format(Resources.CommentApplicationFrameFile, configuration.ParseInfo.ModelName)
                },
                CCodeFormatter = new CCodeDirectFormatter { SkipEmptySections = true },
                OutputFolder = configuration.TargetDirectory
            };

            // Add include directives
            foreach (var includeFile in configuration.HeaderFiles)
            {
                // Includes keep list order: parse-info headers first, then the platform headers,
                // then any DAQ header.
                file.Includes.Add(new CCodeIncludeStatement(includeFile));
            }

            // Create one function for each timing event
            foreach (SmiHandlerTask task in configuration.TasksIntern)
            {
                // The C function name is the task name, for example Task0 for the first timing
                // event.
                var taskFunction = new CCodeFunctionDefinitionStatement(task.Name)
                {
                    Declaration = { Style = CCodeFunctionStyle.Void }
                };

                //////////////////////////////////////////////////////////////////////////

                if (configuration.VpuPortsIntern.Count(vpuPort => vpuPort.Direction != VpuPortDirection.Out) > 0)
                {
                    // In and InOut ports are copied into model variables before the outputs
                    // function runs; the whole section is left out when no such port exists.
                    taskFunction.AddComment(Resources.CommentCopyToExternalInputs);
                    CreateVpuPortCopyStatements(taskFunction, configuration.VpuPortsIntern.Where(vpuPort => vpuPort.Direction != VpuPortDirection.Out), false);
                    taskFunction.AddEmptyStatement();
                }

                //////////////////////////////////////////////////////////////////////////

                if (!String.IsNullOrEmpty(task.TimingEventIntern.OutputsFunction))
                {
                    // A timing event with an empty outputs or update function name drops that
                    // section, so a task may lack either call.
                    taskFunction.AddComment(Resources.CommentModelOutputs);
                    taskFunction.AddFunctionCall(task.TimingEventIntern.OutputsFunction);
                    taskFunction.AddEmptyStatement();
                }

                //////////////////////////////////////////////////////////////////////////

                if (!String.IsNullOrEmpty(configuration.DaqServiceCall))
                {
                    taskFunction.AddComment(Resources.CommentDaqCall);
                    // Fills {0} with the task index; for index 2 the DsXcp template gives
                    // DSXCP_service(2); and the DsDaq template passes 2 + 1.
                    taskFunction.Statements.Add(new CCodeCustomStatement(String.Format(configuration.DaqServiceCall, task.TaskIndex)));
                    taskFunction.AddEmptyStatement();
                }

                //////////////////////////////////////////////////////////////////////////

                if (!String.IsNullOrEmpty(task.TimingEventIntern.UpdateFunction))
                {
                    // The DAQ call sits between outputs and update, so it runs after the outputs
                    // function and before the update function.
                    taskFunction.AddComment(Resources.CommentModelUpdate);
                    taskFunction.AddFunctionCall(task.TimingEventIntern.UpdateFunction);
                    taskFunction.AddEmptyStatement();
                }

                //////////////////////////////////////////////////////////////////////////

                if (configuration.VpuPortsIntern.Count(vpuPort => vpuPort.Direction != VpuPortDirection.In) > 0)
                {
                    taskFunction.AddComment(Resources.CommentCopyToExternalInputs);
                    // Out and InOut ports receive model values after the update call; isSender
                    // true selects the scaled set calls.
                    CreateVpuPortCopyStatements(taskFunction, configuration.VpuPortsIntern.Where(vpuPort => vpuPort.Direction != VpuPortDirection.In), true);
                    taskFunction.AddEmptyStatement();
                }

                //////////////////////////////////////////////////////////////////////////

                taskFunction.AddFunctionCall("TerminateTask");
                // Every task function ends with the TerminateTask call, whichever sections were
                // emitted.
                file.FunctionDefinitions.Add(taskFunction);
            }
            file.WriteToFile();
            // Set only after writing, so callers read the generated file's name from the returned
            // configuration.
            configuration.PathToApplicationFrameFile = file.FileName;
        }

        /// <summary>
        /// Appends one statement per scalar port or per array element. Sending emits
        /// Osim_SetVpuPortValue_&lt;name&gt;[_i](model * Lsb + Offset). Receiving emits model =
        /// (type)((Osim_GetVpuPortValue_&lt;name&gt;[_i]() - Offset) / Lsb), the inverse. With Lsb
        /// 0.5 and Offset 10, model value 40 is sent as 30, and port value 30 is received as 40.
        /// </summary>
        private static void CreateVpuPortCopyStatements(CCodeFunctionDefinitionStatement taskFunction,
            IEnumerable<ISmiHandlerVpuPort> ports, bool isSender)
        {
            foreach (SmiHandlerVpuPort port in ports)
            {
                var portSource = port.PortIntern;
                bool isPointer = portSource.IsPointer;
                bool isArray = portSource.ArrayWidth != null;
                ICCodeExpression variable = CCodeDomExtensions.CreateVariable(port.PortIntern.SymbolName);
                // Scalar pointers are dereferenced once, so reads and writes reach the pointee;
                // array symbols are left as they are and indexed as *(symbol + i) below.
                if (isPointer && !isArray) variable = variable.Dereference();
                if (isSender)
                {
                    // This is the copy code for output ports starting with sender (PortAssigment)
                    if (isArray)
                    { 
                        // A width of 3 yields calls with the suffixes _0, _1 and _2, one per
                        // element.
                        for (int i = 0; i < port.PortIntern.ArrayWidth.Value; i++)
                        {
                            var variableDeref = (variable.Add(i)).Dereference();
                            taskFunction.AddFunctionCall("Osim_SetVpuPortValue_" + port.PortIntern.Name + "_" + i, (variableDeref.Multiply(portSource.Lsb)).Add(portSource.Offset));
                        }

                    }
                    else
                    { 
                        taskFunction.AddFunctionCall("Osim_SetVpuPortValue_" + port.PortIntern.Name, (variable.Multiply(portSource.Lsb)).Add(portSource.Offset));
                    }
                }
                else if (isArray)
                {
                    for (int i = 0; i < port.PortIntern.ArrayWidth.Value; i++)
                    {
                        // Converts the port value back to model scale and casts it to the symbol's
                        // C type before assigning element i.
                        var x = (CCodeDomExtensions.CreateFunctionCall("Osim_GetVpuPortValue_" + port.PortIntern.Name + "_" + i).Subtract(portSource.Offset)).Divide(portSource.Lsb).CastTo(GetCCodeTypeReference(port.PortIntern.BaseType));
                        var variableDeref = variable.Add(i);
                        taskFunction.Statements.Add(variableDeref.Dereference().Assign(x));
                    }
                }
                else
                { 
                    var x = (CCodeDomExtensions.CreateFunctionCall("Osim_GetVpuPortValue_" + port.PortIntern.Name).Subtract(portSource.Offset)).Divide(portSource.Lsb).CastTo(GetCCodeTypeReference(port.PortIntern.BaseType));
                    taskFunction.Statements.Add(variable.Assign(x));
                }
            }
        }

        /// <summary>
        /// Maps the parsed base type to the C type used in input casts; unmapped types get a
        /// default-constructed reference.
        /// </summary>
        private static CCodeTypeReference GetCCodeTypeReference(SmiBaseType baseType)
        {
            switch (baseType)
            {
                case SmiBaseType.Boolean:
                    {
                        return CCodeBaseType.Boolean;
                    }
                case SmiBaseType.Float:
                    {
                        return CCodeBaseType.Float32;
                    }
                case SmiBaseType.Double:
                    {
                        return CCodeBaseType.Float64;
                    }
                case SmiBaseType.Int16:
                    {
                        return CCodeBaseType.SInt16;
                    }
                case SmiBaseType.Int32:
                    {
                        return CCodeBaseType.SInt32;
                    }
                case SmiBaseType.Int8:
                    {
                        return CCodeBaseType.SInt8;
                    }
                case SmiBaseType.UInt16:
                    {
                        return CCodeBaseType.UInt16;
                    }
                case SmiBaseType.UInt32:
                    {
                        return CCodeBaseType.UInt32;
                    }
                case SmiBaseType.UInt8:
                    {
                        return CCodeBaseType.UInt8;
                    }
                default:
                    {
                        return new CCodeTypeReference();
                    }
            }
        }
    }
}
