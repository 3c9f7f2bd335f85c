/*
 * Builds a module from a parameter definition file and imports an ARXML values file into it. It
 * shows the module in an edit control, and writes it back to the same values file when the window
 * closes, but only after an edit. Messages from building the module go to standard error, and a
 * null module ends the run with 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.CmnEcuConfigBaseServices.Messages;

namespace EcucEditor
{
    /// <summary>
    /// Shows an ECU configuration module in the editing control and writes the values back when the window
    /// closes after a change.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Usage: <c>EcucEditor.exe [definition.arxml definitionReference values.arxml]</c>; without arguments the
        /// example's own Demo module.
        /// </summary>
        /// <param name="args">The command line.</param>
        /// <returns>0, or 1 if the module could not be made.</returns>
        [STAThread]
        private static int Main(string[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // The three arguments are taken only together: with one or two arguments, all three
            // defaults are used, and arguments after the third are ignored.
            string definition = Path.GetFullPath(args.Length > 2 ? args[0] : Path.Combine(dir, "Demo.arxml"));
            string definitionReference = args.Length > 2 ? args[1] : "/Example/Demo";
            string values = Path.GetFullPath(args.Length > 2 ? args[2] : Path.Combine(dir, "DemoValues.arxml"));

            Module module = (Module)WrapperGenerator.CreateNewModuleClass(definition, definitionReference, new ModuleManager(), out List<IMessage> messages);
            foreach (IMessage message in messages)
            {
                Console.Error.WriteLine(message.Severity + ": " + message.GetType().Name);
            }

            if (module == null)
            {
                return 1;
            }

            XmlDocument document = new XmlDocument();
            document.Load(values);
            // The import result is only printed; whatever it is, the editor still opens and Main
            // still returns 0.
            Console.WriteLine("Import " + values + ": " + XmlImport.Import(document, module));

            Form form = new Form { Text = "ECU configuration: " + module.GetName(), ClientSize = new Size(720, 480) };
            GenericParameterEditControl editor = new GenericParameterEditControl { Dock = DockStyle.Fill };
            form.Controls.Add(editor);
            editor.InitTreeView(module);

            // Captured by both handlers, so the close handler sees whether AfterModuleChanged
            // fired at least once.
            bool changed = false;
            editor.AfterModuleChanged += (sender, e) =>
            {
                changed = true;
                form.Text = "ECU configuration: " + module.GetName() + " (changed)";
            };
            form.FormClosed += (sender, e) =>
            {
                if (changed)
                {
                    XmlExport.Export(new[] { module }, out XmlDocument exported);
                    // Overwrites the file the values were imported from.
                    exported.Save(values);
                    Console.WriteLine("Saved " + values);
                }
            };

            // Blocks until the form closes, so the FormClosed save runs before Main returns.
            Application.Run(form);
            return 0;
        }
    }
}
