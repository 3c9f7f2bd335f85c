/*
 * Turns one module definition from a parameter-definition XML document into C# classes, interfaces
 * and enums built with CodeDom, then compiles them in memory and creates an instance of the
 * generated module class. GetModules indexes every MODULE-DEF or ECUC-MODULE-DEF by its package
 * path. A constructor then runs generatedCode, which walks containers, sub-containers, parameters
 * and references recursively and fills a class unit and a separate interface unit that also holds
 * the enums. generateWrapper compiles both units together, and the static CreateNewModuleClass
 * overloads chain lookup, generation, compilation and instantiation, caching file-based results in
 * a static dictionary.
 */
using System;
using System.CodeDom;
using System.IO;
using System.Text;
using System.Xml;
using torneTec.CmnEcuConfigBaseServices.Messages;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Text.RegularExpressions;
using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.CmnEcuConfigBaseServices
{
  public class WrapperGenerator
  {
    #region members

    /// <summary>
    /// Used only by the private constructor: it always becomes the class namespace there, and also
    /// the interface namespace when no interface type is given.
    /// </summary>
    const string DEFAULT_NAMESPACE = "torneTec.SystemDesk.Libraries.EcuConfigurationServices.Wrapper";
    /// <summary>
    /// Imported into both generated namespaces next to the System ones, because the emitted code
    /// names its base types, generic containers and attributes without qualification.
    /// </summary>
    const string WRAPPER_BASE = "torneTec.CmnEcuConfigBaseServices";
    const string MODULE_FILENAME = "Module.cs";
    const string INTERFACE_FILENAME = "IModule.cs";
    const string COMPILER_LOG = "CompileError.txt";

    /// <summary>
    /// Holds the module class and every container class in the namespace passed as classNamespace.
    /// It stays null in interface-only mode, and also when generation fails before the class region
    /// is reached.
    /// </summary>
    CodeCompileUnit codeCompileUnit;
    /// <summary>
    /// Holds the generated interfaces and all enums; generateWrapper compiles it together with the
    /// class unit, so the classes can use the enums and implement the interfaces.
    /// </summary>
    CodeCompileUnit codeInterfaceUnit = null;
    /// <summary>
    /// Short name of the module node, set by generatedCode. generatedInterfaces compares class
    /// names against it, and GenerateSourceFile uses it for the output file names.
    /// </summary>
    private string moduleName = string.Empty;
    private string wrapperNamespace = string.Empty;
    public CodeCompileUnit CodeCompileUnit
    {
      get { return codeCompileUnit; }
    }

    enum EnumConfigParameterType
    {
      INVALID_PARAM_DEF,
      BOOLEAN_PARAM_DEF,
      INTEGER_PARAM_DEF,
      FLOAT_PARAM_DEF,
      STRING_PARAM_DEF,
      ENUMERATION_PARAM_DEF
    }

    /// <summary>
    /// Chooses which files GenerateSourceFile writes: Classes writes only the class file,
    /// Interfaces only the I-prefixed interface file, and Both writes both.
    /// </summary>
    public enum GenerateSourceType
    {
      Classes,
      Interfaces, 
      Both
    }

    #endregion

    #region Module lookup

    /// <summary>
    /// Returns an empty dictionary when the file does not exist or when loading or indexing throws,
    /// because the catch is empty and the local keeps the empty dictionary created first.
    /// </summary>
    public static Dictionary<string, XmlNode> GetModules(string file)
    {
      Dictionary<string, XmlNode> modules = new Dictionary<string, XmlNode>();
      if (File.Exists(file))
      {
        try
        {
          LineInfoDocument xmlDoc = new LineInfoDocument();
          // With no resolver set, loading does not fetch external DTDs or entities named in the
          // document.
          xmlDoc.XmlResolver = null;
          xmlDoc.Load(file);
          modules = getModules(xmlDoc);
        }
        catch
        {
        }
      }
      return modules;
    }

    /// <summary>
    /// Same as the file overload but without an existence check; a stream that cannot be read as
    /// XML also yields an empty dictionary.
    /// </summary>
    public static Dictionary<string, XmlNode> GetModules(Stream fileContents)
    {
      Dictionary<string, XmlNode> modules = new Dictionary<string, XmlNode>();
      try
      {
        LineInfoDocument xmlDoc = new LineInfoDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(fileContents);
        modules = getModules(xmlDoc);
      }
      catch
      {
      }
      return modules;
    }

    /// <summary>
    /// Keys each module definition by a path of its enclosing package short names plus its own
    /// short name, the form callers pass as definitionReference.
    /// </summary>
    private static Dictionary<string, XmlNode> getModules(LineInfoDocument xmlDoc)
    {
      Dictionary<string, XmlNode> modules = new Dictionary<string, XmlNode>();
      XPathNavigator navigator = xmlDoc.CreateNavigator();
      XmlNamespaceManager namespaceManager = new XmlNamespaceManager(navigator.NameTable);
      // The prefix tns is bound to the root element's namespace URI so the XPath can match
      // elements that sit in the document's default namespace.
      namespaceManager.AddNamespace("tns", xmlDoc.DocumentElement.NamespaceURI);
      XPathNodeIterator iterator = navigator.Select("//tns:MODULE-DEF", namespaceManager);
      // ECUC-MODULE-DEF is searched only when no MODULE-DEF exists, so a document holding both
      // kinds is indexed by MODULE-DEF alone.
      if (iterator.Count == 0)
        iterator = navigator.Select("//tns:ECUC-MODULE-DEF", namespaceManager);

      while (iterator.MoveNext())
      {
        XmlNode moduleNode = (XmlNode)iterator.Current.UnderlyingObject;
        StringBuilder definitionRef = new StringBuilder("/" + moduleNode["SHORT-NAME"].InnerText);
        // Only AR-PACKAGE ancestors contribute, each prepended as it is met while walking upwards.
        // Example: module Mod inside package Sub inside package Pkg gives "/Pkg/Sub/Mod".
        for (XmlNode parentNode = moduleNode.ParentNode; parentNode != null; parentNode = parentNode.ParentNode)
        {
          if (parentNode.Name == "AR-PACKAGE")
          {
            definitionRef.Insert(0, "/" + parentNode["SHORT-NAME"].InnerText);
          }
        }
        // Dictionary.Add throws on a repeated path; the public GetModules overloads swallow that
        // and return an empty dictionary for the whole document.
        modules.Add(definitionRef.ToString(), moduleNode);
      }
      return modules;
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Classes always go into DEFAULT_NAMESPACE; interfaces go into the namespace of
    /// interfaceToBeUsed when given, so types already in that assembly can be detected and reused.
    /// </summary>
    private WrapperGenerator(XmlNode module, Type interfaceToBeUsed)
    {
      if (interfaceToBeUsed != null)
        generatedCode(module, DEFAULT_NAMESPACE, interfaceToBeUsed.Namespace, interfaceToBeUsed, false);
      else
        generatedCode(module, DEFAULT_NAMESPACE, DEFAULT_NAMESPACE, null, false);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="WrapperGenerator"/> class.
    /// </summary>
    /// <param name="module">The module.</param>
    internal WrapperGenerator(XmlNode module)
    {
      // The module's short name serves as the namespace for both classes and interfaces, e.g. a
      // module named Mod yields namespace Mod.
      string name = getShortName(module);
      generatedCode(module, name, name, null, false);
    }

    /// <summary>
    /// Classes and interfaces share wrapperNamespace, and no existing interface assembly is
    /// consulted.
    /// </summary>
    internal WrapperGenerator(XmlNode module, string wrapperNamespace)
    {
      generatedCode(module, wrapperNamespace, wrapperNamespace, null, false);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="WrapperGenerator"/> class.
    /// </summary>
    /// <param name="module">The module.</param>
    /// <param name="wrapperNamespace">The wrapper namespace.</param>
    /// <param name="generatedInterfaceOnly">if set to <c>true</c> [generated interface only].</param>
    internal WrapperGenerator(XmlNode module, string wrapperNamespace, bool generatedInterfaceOnly)
    {
      generatedCode(module, wrapperNamespace, wrapperNamespace, null, generatedInterfaceOnly);
    }

    #endregion

    #region member access only for testing
    public CodeCompileUnit CodeInterfaceUnit
    {
      get { return codeInterfaceUnit; }
    }

    /// <summary>
    /// Holds either strings or IMessage objects; TransferMessages converts both. It is replaced
    /// with a fresh list at the start of generatedCode and of generateWrapper.
    /// </summary>
    private List<object> messages = null;

    private List<object> Messages
    {
      get { return messages; }
    }
    #endregion

    #region GenerateCode
    /// <summary>
    /// Builds both CodeDom units for one module and returns false when the XML breaks a rule or an
    /// unexpected exception occurs. Constructors ignore the return value, so callers judge the
    /// outcome from messages (GenerateWrapper() compiles only when messages is empty). createModule
    /// fills codeTypeDeclarations with classes and enums with enum types; interfaces are then
    /// derived from those classes and the class unit receives the same class objects.
    /// </summary>
    private bool generatedCode(XmlNode module, string classNamespace, string interfaceNamespace, Type interfaceType, bool generatedInterfaceOnly)
    {
      messages = new List<object>();
      bool result = true;
      try
      {
        // A module without a non-empty SHORT-NAME adds a parsing message and throws
        // RegularExceptions, caught below.
        checkIsXmlChildElementNullOrEmpty(module as XmlElement, XML_CHILD_ELEMENT.SHORT_NAME);

        moduleName = getShortName(module);

        List<XmlNode> xmlContainers;
        List<CodeTypeDeclaration> codeTypeDeclarations = new List<CodeTypeDeclaration>();
        List<CodeTypeDeclaration> enums = new List<CodeTypeDeclaration>();
        // Reset per run so buildUnifiedName numbers names only against types of this module.
        declarations = new List<string>();

        if (!generatedInterfaceOnly)
        {
          // Collected only when classes are generated. In interface-only mode the list stays null,
          // which makes createEnumeration keep the "Enum" prefix.
          existingInterfaces = new List<string>();
          if (interfaceType != null)
          {
            Type[] exportedTypes = interfaceType.Assembly.GetExportedTypes();
            foreach (Type t in exportedTypes)
            {
              // Collects the simple names of all exported types in the interface namespace;
              // createEnumeration compares them with container class names.
              if (t.Namespace == interfaceNamespace)
                existingInterfaces.Add(t.Name);
            }
          }
        }
        //create wrapper Classes, container 
        if (createModule(module, out xmlContainers, ref codeTypeDeclarations, ref enums))
        {
          #region Interface
          //Create interface
          codeInterfaceUnit = new CodeCompileUnit();
          CodeNamespace interfaceNamespace1 = new CodeNamespace(interfaceNamespace);
          codeInterfaceUnit.Namespaces.Add(interfaceNamespace1);
          interfaceNamespace1.Imports.Add(new CodeNamespaceImport("System"));
          interfaceNamespace1.Imports.Add(new CodeNamespaceImport("System.ComponentModel"));
          interfaceNamespace1.Imports.Add(new CodeNamespaceImport(WRAPPER_BASE));

          // Creates an interface in the specified namespace.
          string defRef = getDefinitonRef(module);
          string refinedDefRef = getRefinedDefinitonRef(module);
          if (interfaceType == null)
          {
            // Without an interface type every class gets an interface and every enum is emitted
            // into the interface unit.
            List<CodeTypeDeclaration> interfaces = generatedInterfaces(moduleName, defRef, refinedDefRef, codeTypeDeclarations);
            AddDeclarationsToNamespace(interfaceNamespace1, interfaces);
            AddDeclarationsToNamespace(interfaceNamespace1, enums);
          }
          else
          {
            List<CodeTypeDeclaration> containerWithoutInterface = new List<CodeTypeDeclaration>();
            foreach (CodeTypeDeclaration codeType in codeTypeDeclarations)
            {
              if (codeType.BaseTypes != null)
              {
                // Only container classes have exactly two base types with ContainerBase first; the
                // module class starts with Module, so its interface is never generated here and
                // must already exist in the supplied assembly.
                if (codeType.BaseTypes.Count == 2 && codeType.BaseTypes[0].BaseType == "ContainerBase")
                {
                  // Looks for "I" plus the class name in the supplied interface's namespace; only
                  // containers whose interface is missing there get a generated one.
                  Type obj = interfaceType.Assembly.GetType(interfaceType.Namespace + "." + codeType.BaseTypes[1].BaseType);
                  if (obj == null)
                  {//generate interface
                    containerWithoutInterface.Add(codeType);
                  }
                }
              }
            }

            List<CodeTypeDeclaration> enumsWithoutInterface = new List<CodeTypeDeclaration>();

            foreach (CodeTypeDeclaration ctd in enums)
            {
              if (ctd.IsEnum)
              {
                // Enums are matched by the same namespace and name; those found in the assembly
                // are not emitted again.
                Type obj = interfaceType.Assembly.GetType(interfaceType.Namespace + "." + ctd.Name);
                if (obj == null)
                {//generate enums
                  enumsWithoutInterface.Add(ctd);
                }
              }
            }
            AddDeclarationsToNamespace(interfaceNamespace1, generatedInterfaces(moduleName, defRef, refinedDefRef, containerWithoutInterface));
            AddDeclarationsToNamespace(interfaceNamespace1, enumsWithoutInterface);
          }
          #endregion

          if (!generatedInterfaceOnly)
          {
            #region Class
            codeCompileUnit = new CodeCompileUnit();
            CodeNamespace classNamespace1 = new CodeNamespace(classNamespace);
            codeCompileUnit.Namespaces.Add(classNamespace1);

            //base classes
            classNamespace1.Imports.Add(new CodeNamespaceImport("System"));
            classNamespace1.Imports.Add(new CodeNamespaceImport("System.Collections"));
            classNamespace1.Imports.Add(new CodeNamespaceImport("System.Collections.Generic"));
            classNamespace1.Imports.Add(new CodeNamespaceImport("System.ComponentModel.Design"));
            classNamespace1.Imports.Add(new CodeNamespaceImport("System.ComponentModel"));
            classNamespace1.Imports.Add(new CodeNamespaceImport(WRAPPER_BASE));

            // Needed because enums and interfaces live in the interface unit; without this import
            // the class code could not name them when the namespaces differ.
            if (interfaceNamespace != classNamespace)
              classNamespace1.Imports.Add(new CodeNamespaceImport(interfaceNamespace));
            if (interfaceType != null && interfaceType.Namespace != classNamespace)
              classNamespace1.Imports.Add(new CodeNamespaceImport(interfaceType.Namespace));

            // Add classes from the list to the newly created namespace.
            AddDeclarationsToNamespace(classNamespace1, codeTypeDeclarations);
            #endregion
          }
        }
        else
        {
          result = false;
        }
      }
      catch (RegularExceptions)
      {
        result = false;
      }
      catch (Exception ex)
      {
        // Any other failure, for example a missing child element dereferenced in the XML walk,
        // ends generation with an internal error message.
        result = false;
        AddMessage(new ErrMsgInternalError(ex.Message));
      }
      return result;
    }
   
    private void AddDeclarationsToNamespace(
      CodeNamespace codeNamespace, List<CodeTypeDeclaration> declarations)
    {
      if (declarations != null)
      {
        foreach (CodeTypeDeclaration typeDeclaration in declarations)
        {
          codeNamespace.Types.Add(typeDeclaration);
        }
      }
    }

    /// <summary>
    /// Produces one interface per class, named "I" plus the class name. The module class derives
    /// from IModule and carries DefinitionRef and, when present, RefinedDefinitionRef; every other
    /// class derives from IModuleContainer.
    /// </summary>
    private List<CodeTypeDeclaration> generatedInterfaces(string moduleName, string moduleDefRef, string refinedDefRef, List<CodeTypeDeclaration> listOfClassses)
    {
      List<CodeTypeDeclaration> interfaces = new List<CodeTypeDeclaration>();
      foreach (var code in listOfClassses)
      {
        CodeTypeDeclaration ctd = new CodeTypeDeclaration();
        interfaces.Add(ctd);
        ctd.IsInterface = true;
        ctd.Name = "I" + code.Name;
        // The module class keeps its plain short name because it is declared first, when
        // declarations is empty; a container with the same short name was renamed by
        // buildUnifiedName (e.g. Mod1), so it cannot be mistaken for the module here.
        if (code.Name == moduleName)
        {
          ctd.BaseTypes.Add("IModule");
          addDefinitionRefAttribute(ctd, moduleDefRef);
          addRefinedDefinitionRefAttribute(ctd, refinedDefRef);                    
        }
        else
          ctd.BaseTypes.Add("IModuleContainer");
        foreach (CodeTypeMember cdm in code.Members)
        {
          // Only properties are copied; fields, constructors, _init and the ImplementedInterface
          // override stay on the class.
          if (cdm is CodeMemberProperty && cdm.Name != "ImplementedInterface")
          {
            CodeMemberProperty cmp = cdm as CodeMemberProperty;
            
            if ((cmp.Attributes & MemberAttributes.Public) != 0)//only public members
            {
              CodeMemberProperty newCmp = new CodeMemberProperty();
              newCmp.Name = cmp.Name;
              newCmp.Type = cmp.Type;
              newCmp.Attributes = cmp.Attributes;
              newCmp.HasGet = cmp.HasGet;
              newCmp.HasSet = cmp.HasSet;
              // Of all property attributes only the description travels to the interface;
              // category, multiplicity, editor and type-converter attributes remain on the class.
              // The same attribute object ends up in both units.
              foreach (CodeAttributeDeclaration cad in cmp.CustomAttributes)
              {
                if (cad.Name == "System.ComponentModel.DescriptionAttribute")
                  newCmp.CustomAttributes.Add(cad);        
              }
              ctd.Members.Add(newCmp);
            }
          }
        }
      }
      return interfaces;
    }

    string ModuleName
    {
      get { return moduleName; }
    }

    /// <summary>
    /// Compiles only when generation left no messages; otherwise it returns null and the messages
    /// wait for TransferMessages.
    /// </summary>
    Assembly GenerateWrapper()
    {
      Assembly generatedDataModel = null;
      if (messages.Count == 0)
        generatedDataModel = generateWrapper(null);

      return generatedDataModel;
    }

    /// <summary>
    /// Compiles unconditionally, even if generation reported problems; the compile step itself
    /// starts a new message list.
    /// </summary>
    Assembly GenerateWrapper(Type interfaceToBeUsed)
    {
      return generateWrapper(interfaceToBeUsed);
    }

    /// <summary>
    /// Holds the assembly of the last successful compile; generateWrapper returns this field.
    /// </summary>
    private Assembly moduleAssembly = null;
    Assembly generateWrapper(Type interfaceToBeUsed)
    {
      try
      {
        // A fresh list, so after this call only messages from compilation remain for
        // TransferMessages.
        messages = new List<object>();

        CSharpCodeProvider provider = new CSharpCodeProvider();

        CompilerParameters Params = new CompilerParameters();
        Params.GenerateInMemory = true;
        Params.ReferencedAssemblies.Add("mscorlib.dll");
        Params.ReferencedAssemblies.Add("System.dll");
        Params.ReferencedAssemblies.Add("System.Design.dll");
        Params.ReferencedAssemblies.Add("System.Drawing.dll");
        // The assembly holding IModule supplies the base types used by the generated code; the
        // interface type's assembly is added so interfaces that were not regenerated still
        // resolve.
        Params.ReferencedAssemblies.Add(typeof(IModule).Assembly.Location);
        if (interfaceToBeUsed != null)
          Params.ReferencedAssemblies.Add(interfaceToBeUsed.Assembly.Location);
        CompilerResults Results;

        if (codeInterfaceUnit != null)
          Results = provider.CompileAssemblyFromDom(Params, new CodeCompileUnit[] { codeInterfaceUnit, codeCompileUnit });
        else
          Results = provider.CompileAssemblyFromDom(Params, new CodeCompileUnit[] { codeCompileUnit });

        // Results.Errors also holds compiler warnings, so any entry, warning or error, becomes a
        // message and no assembly is stored.
        if (Results.Errors.Count > 0)
        {
          foreach (CompilerError e in Results.Errors)
          {
            IMessage error = CSErrorBehavior.CreateMessage(e.ToString());
            AddMessage(error);
          }
        }
        else
        {
          if (Results.CompiledAssembly != null)
          {
            moduleAssembly = Results.CompiledAssembly;
          }
        }
      }
      catch (Exception ex)
      {
        AddMessage(new ErrMsgInternalError(ex.ToString()));
      }
      return moduleAssembly;
    }

    /// <summary>
    /// Writes ModuleName.cs and I + ModuleName.cs into outputPath, e.g. Mod.cs and IMod.cs for
    /// module Mod, with C-style bracing. A write failure adds an internal error message and returns
    /// false.
    /// </summary>
    bool GenerateSourceFile(string outputPath, GenerateSourceType generateSource)
    {
      bool result = true;
      try
      {
        if (codeCompileUnit != null)
        {
          if (!generateSource.Equals(GenerateSourceType.Interfaces))
          {
            CSharpCodeProvider provider = new CSharpCodeProvider();
            StreamWriter writer = new StreamWriter(Path.Combine(outputPath, ModuleName + ".cs"));
            CodeGeneratorOptions options = new CodeGeneratorOptions();
            options.BracingStyle = "C";
            provider.GenerateCodeFromCompileUnit(codeCompileUnit, writer, options);
            writer.Close();
          }
        }

        if (codeInterfaceUnit != null)
        {
          if (!generateSource.Equals(GenerateSourceType.Classes)) 
          {
            CSharpCodeProvider provider = new CSharpCodeProvider();
            StreamWriter writer = new StreamWriter(Path.Combine(outputPath, "I" + ModuleName + ".cs"));
            CodeGeneratorOptions options = new CodeGeneratorOptions();
            options.BracingStyle = "C";
            GenerateWarningDisablePragma(provider, writer, options);
            provider.GenerateCodeFromCompileUnit(codeInterfaceUnit, writer, options);
            writer.Close();
          }
        }
      }
      catch (Exception ex)
      {
        AddMessage(new ErrMsgInternalError(ex.Message));
        result = false;
      }
      return result;
    }
    #endregion

    /// <summary>
    /// Declares the module class, its constructor and its container properties, recursing into all
    /// containers through createContainer. It always returns true; rule violations surface as
    /// RegularExceptions thrown from the helpers.
    /// </summary>
    private bool createModule(XmlNode xmlModule, out List<XmlNode> xmlContainers, ref List<CodeTypeDeclaration> listOfClasses, ref List<CodeTypeDeclaration> listOfEnums)
    { 
      Dictionary<string, XmlNode> dictContainer = new Dictionary<string, XmlNode>();

      // Create the module class
      XmlNode module = xmlModule;
      string[] s = new string[1];
      s[0] = "Module";
      // Declared first, so it keeps the exact short name; its base types are Module and the
      // matching I-interface.
      CodeTypeDeclaration ROM = createNewClass(module, s, ref listOfClasses);
      addDefaultAttributes(ROM, xmlModule);
      //Constructor
      CodeConstructor constructor = new CodeConstructor();
      // The ModuleManager parameter is the single argument that the Activator calls in
      // CreateNewModuleClass pass in, and it is forwarded to the base constructor.
      constructor.Parameters.Add(new CodeParameterDeclarationExpression("ModuleManager", "moduleManager"));
      constructor.Attributes = MemberAttributes.Public | MemberAttributes.Final;
      ROM.Members.Add(constructor);
      constructor.BaseConstructorArgs.Add(new CodeArgumentReferenceExpression("moduleManager"));
      CodePropertyReferenceExpression cpr = new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "NamespaceURI");
      CodePrimitiveExpression valStr = new CodePrimitiveExpression(xmlModule.NamespaceURI);
      constructor.Statements.Add(new CodeAssignStatement(cpr, valStr));
      cpr = new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "SchemaInstanceNamespace");
      // Copies the root element's xmlns:xsi declaration and xsi:schemaLocation into the generated
      // constructor; either one becomes "" when the root lacks it.
      if (xmlModule.OwnerDocument.DocumentElement.Attributes["xmlns:xsi"] != null)
      {
        valStr = new CodePrimitiveExpression(xmlModule.OwnerDocument.DocumentElement.Attributes["xmlns:xsi"].Value);
      }
      else
      {
        valStr = new CodePrimitiveExpression("");
      }
      constructor.Statements.Add(new CodeAssignStatement(cpr, valStr));

      cpr = new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "SchemaLocation");
      if (xmlModule.OwnerDocument.DocumentElement.Attributes["xsi:schemaLocation"] != null)
      {
        valStr = new CodePrimitiveExpression(xmlModule.OwnerDocument.DocumentElement.Attributes["xsi:schemaLocation"].Value);
      }
      else
      {
        valStr = new CodePrimitiveExpression("");
      }
      constructor.Statements.Add(new CodeAssignStatement(cpr, valStr));

      cpr = new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "RefinedModuleDefinition");
      // Empty text when the module has no REFINED-MODULE-DEF-REF element.
      if (xmlModule["REFINED-MODULE-DEF-REF"] != null)
      {
        valStr = new CodePrimitiveExpression(xmlModule["REFINED-MODULE-DEF-REF"].InnerText);
      }
      else
      {
        valStr = new CodePrimitiveExpression("");
      }
      constructor.Statements.Add(new CodeAssignStatement(cpr, valStr));

      cpr = new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "DefinitionReference");
      // Also requires a SHORT-NAME; the value is the full path from getDefinitonRef, e.g.
      // "/Pkg/Mod".
      string defRef = getDefinitonRefCheckShortName(xmlModule);
      valStr = new CodePrimitiveExpression(defRef);
      constructor.Statements.Add(new CodeAssignStatement(cpr, valStr));

      //Add implemented interface property
      CodeMemberProperty implInterface = new CodeMemberProperty();
      implInterface.Name = "ImplementedInterface";
      implInterface.Type = new CodeTypeReference(typeof(Type));
      implInterface.Attributes = MemberAttributes.Public | MemberAttributes.Override;
      // The generated override returns typeof of the module's interface, e.g. typeof(IMod) for
      // class Mod.
      implInterface.GetStatements.Add(new CodeMethodReturnStatement(new CodeTypeOfExpression("I" + ROM.Name)));
      ROM.Members.Add(implInterface);

      if (xmlModule["SUPPORTED-CONFIG-VARIANTS"] != null)
      {
        // Each child element becomes one SupportedConfigVariant attribute whose argument is the
        // child's own text, read by createAttribute through the node-name match.
        foreach (XmlNode Node in xmlModule["SUPPORTED-CONFIG-VARIANTS"])
        {
          addSupportedConfigVariants(ROM, Node);
        }
      }

      // Create VAR's and constructor-entries for each module (optional children: CONTAINERS)
      XmlElement node = xmlModule["CONTAINERS"];
      if (node != null)
      {
        foreach (XmlNode Node in node)
        {
          // A plain top-level container gets a class and a field plus property on the module,
          // initialised in the module constructor.
          if (Node.Name == "PARAM-CONF-CONTAINER-DEF" || Node.Name == "ECUC-PARAM-CONF-CONTAINER-DEF")
          {
            bool isChoiceContainer = false;
            bool isChoicesContainer = false;
            string className = createContainerAndSubContainer(Node, ref listOfClasses, ref listOfEnums, isChoicesContainer);
            createMemberVariableContainer(ROM, constructor, Node, className, isChoiceContainer, isChoicesContainer);
          }
          else if (Node.Name == "CHOICE-CONTAINER-DEF" || Node.Name == "ECUC-CHOICE-CONTAINER-DEF")
          {
            //choice container             
            bool isChoiceContainer = true;
            bool isChoicesContainer = false;
            // A choice container gets its class, its choice enum and its nested choices classes
            // from createContainer, and a property tagged CHOICE_CONTAINER on the module.
            string className = createContainer(Node, ref listOfClasses, ref listOfEnums, isChoicesContainer);
            CodeMemberProperty property = createMemberVariableContainer(ROM, constructor, Node, className, isChoiceContainer, isChoicesContainer);

            //choices container sub-container
            foreach (XmlNode subCont in Node["CHOICES"])
            {
              if (subCont.Name == "PARAM-CONF-CONTAINER-DEF" || subCont.Name == "ECUC-PARAM-CONF-CONTAINER-DEF")
              {
                addDefinitionRefAttribute(property, subCont);
              }
            }
          }
        }
      }
      xmlContainers = new List<XmlNode>(dictContainer.Values);
      return true;
    }

    /// <summary>
    /// Adds a private field, its initialisation and a public read-only property for one container
    /// inside typeClass, and returns the property. Initialisation goes into classConstructor, which
    /// is the module constructor or a container's _init method. The field and property shapes
    /// depend on multiplicity and the choices flag.
    /// </summary>
    private CodeMemberProperty createMemberVariableContainer(CodeTypeDeclaration typeClass, CodeMemberMethod classConstructor, XmlNode xmlContainer, string className, bool isChoiceContainer, bool isChoicesContainer)
    {
      string shortName = getShortName(xmlContainer);

      //add the field for containers declaration
      CodeMemberField containersField;
      if (isChoicesContainer)
      {//if it's a choices container we use always the list of containers
        containersField = new CodeMemberField("Containers<" + className + ", I" + className + ">", "_" + shortName);
      }
      else if ("1" == getMultiplicityMin(xmlContainer) && "1" == getMultiplicityMax(xmlContainer) || (getMultiplicityMin(xmlContainer) == "" && getMultiplicityMax(xmlContainer) == ""))
      {//if it's a simple container we are using Container<...>
        containersField = new CodeMemberField("Container<" + className + ">", "_" + shortName);
      }
      else
      {//if it's not depending on lower and upper multiplicity multiple containers with this name are possible
        containersField = new CodeMemberField("Containers<" + className + ", I" + className + ">", "_" + shortName);
      }
      containersField.Attributes = MemberAttributes.Private | MemberAttributes.Final;
      // The field starts as null and is assigned in classConstructor, with this as argument, so
      // the container object knows its owner.
      containersField.InitExpression = new CodePrimitiveExpression(null);

      typeClass.Members.Add(containersField);

      //construct variable and add it to the module class
      CodeObjectCreateExpression containersConstructor;
      if (isChoicesContainer)
      {//if it's a choices container we use always the list of containers
        containersConstructor = new CodeObjectCreateExpression("Containers<" + className + ", I" + className + ">", new CodeThisReferenceExpression());
      }
      else if ("1" == getMultiplicityMin(xmlContainer) && "1" == getMultiplicityMax(xmlContainer) || (getMultiplicityMin(xmlContainer) == "" && getMultiplicityMax(xmlContainer) == ""))
      {//if it's a simple container we are using Container<...>
        containersConstructor = new CodeObjectCreateExpression("Container<" + className + ">", new CodeThisReferenceExpression());
      }
      else
      { //if it's not depending on lower and upper multiplicity multiple containers with this name are possible
        containersConstructor = new CodeObjectCreateExpression("Containers<" + className + ", I" + className + ">", new CodeThisReferenceExpression());
      }

      CodeVariableReferenceExpression vrContainers = new CodeVariableReferenceExpression();
      vrContainers.VariableName = containersField.Name;
      CodeAssignStatement vaContainers = new CodeAssignStatement(vrContainers, containersConstructor);
      // Appended in call order, so container fields are created in the order the XML lists them.
      classConstructor.Statements.Add(vaContainers);

      //Inserting the "Get"
      CodeMemberProperty property = new CodeMemberProperty();
      property.Name = shortName;
      if (isChoicesContainer)
      {
        property.Type = new CodeTypeReference("IContainers<I" + className + ">");
        CodeMethodReturnStatement vr = new CodeMethodReturnStatement(new CodeVariableReferenceExpression("_" + shortName));
        property.GetStatements.Add(vr);
      }
      else if ("1" == getMultiplicityMin(xmlContainer) && "1" == getMultiplicityMax(xmlContainer) || (getMultiplicityMin(xmlContainer) == "" && getMultiplicityMax(xmlContainer) == ""))
      {
        property.Type = new CodeTypeReference("I" + className);
        // For a single container the property unwraps the holder through Item and is typed as the
        // container's interface, e.g. IGen.
        CodeMethodReturnStatement vr = new CodeMethodReturnStatement(new CodeVariableReferenceExpression("_" + shortName + ".Item"));        
        property.GetStatements.Add(vr);
      }
      else
      {
        property.Type = new CodeTypeReference("IContainers<I" + className + ">");
        CodeMethodReturnStatement vr = new CodeMethodReturnStatement(new CodeVariableReferenceExpression("_" + shortName));
        property.GetStatements.Add(vr);
      }

      property.Attributes = MemberAttributes.Public | MemberAttributes.Final;
      addDefaultAttributes(property, xmlContainer);
      // isChoiceContainer decides only this tag; the field type above depends on
      // isChoicesContainer and multiplicity.
      if (isChoiceContainer)
        addPropertyTypeAttribute(property, EnumPropertyType.CHOICE_CONTAINER);
      else
        addPropertyTypeAttribute(property, EnumPropertyType.CONTAINER);
      // Container properties are hidden from property grids, while parameter properties stay
      // visible.
      addBrowsableAttributeFalse(property);

      typeClass.Members.Add(property);
      return property;
    }

    private string createContainerAndSubContainer(XmlNode xmlContainer, ref List<CodeTypeDeclaration> listOfClasses, ref List<CodeTypeDeclaration> listOfEnums, bool isChoicesContainer)
    {
      string retVal = "";
      retVal = createContainer(xmlContainer, ref listOfClasses, ref listOfEnums, isChoicesContainer);
      return retVal;
    }

    /// <summary>
    /// Declares one container class derived from ContainerBase and its own interface, with a
    /// private _init that both constructors call. Parameters, references and sub-containers are
    /// added by generateParametersAndReferencesAndSubcontainer, which calls back here, so the whole
    /// subtree is built depth-first. Returns the unique class name.
    /// </summary>
    private string createContainer(XmlNode xmlContainer, ref List<CodeTypeDeclaration> listOfClasses, ref List<CodeTypeDeclaration> listOfEnums, bool isChoicesContainer)
    {
      // Begin building a sub-container.
      XmlNode node = xmlContainer;
      string[] s = new string[1];
      s[0] = "ContainerBase";
      // The class name may carry a numeric suffix from buildUnifiedName; the returned value, not
      // the short name, is what fields and properties must use.
      CodeTypeDeclaration container = createNewClass(node, s, ref listOfClasses);
      if (isChoicesContainer)
      {
        addDefaultAttributesWithLowerUpperMultiplicity(container, xmlContainer, 0, 1);
      }
      else
      {
        addDefaultAttributes(container, xmlContainer);
      }
      addBrowsableAttributeFalse(container);

      #region member method
      // Holds all field initialisations for this container so both constructors run the same setup
      // through one call.
      CodeMemberMethod _init = new CodeMemberMethod();
      _init.Name = "_init";
      _init.Attributes = MemberAttributes.Private | MemberAttributes.Final;
      container.Members.Add(_init);
      CodeMethodInvokeExpression mie2 = new CodeMethodInvokeExpression();
      mie2.Method.MethodName = _init.Name;
      #endregion 

      #region constructor
      // add simple constructor (no input)
      CodeConstructor simpleConstructor = new CodeConstructor();
      simpleConstructor.Attributes = MemberAttributes.Public | MemberAttributes.Final;

      // The same invoke expression object is added to both constructors; CodeDom emits it twice.
      simpleConstructor.Statements.Add(mie2);
      container.Members.Add(simpleConstructor);

      // add second constructor with parent as input
      CodeConstructor parentInputConstructor = new CodeConstructor();
      parentInputConstructor.Attributes = MemberAttributes.Public | MemberAttributes.Final;
      // The second constructor forwards its IContainerHome parent to ContainerBase before running
      // _init.
      parentInputConstructor.BaseConstructorArgs.Add(new CodeArgumentReferenceExpression("parent"));
      parentInputConstructor.Parameters.Add(new CodeParameterDeclarationExpression("IContainerHome", "parent"));
      parentInputConstructor.Statements.Add(mie2);
      container.Members.Add(parentInputConstructor);
      #endregion 

      // A choice container gets an enum of its alternatives, a field and property for the chosen
      // value, a nullable variant that also creates or deletes the matching container, and one
      // Containers holder per alternative.
      if (xmlContainer.Name == "CHOICE-CONTAINER-DEF" || xmlContainer.Name == "ECUC-CHOICE-CONTAINER-DEF")
      {
        //choice container
        addContainerTypeAttribute(container, EnumContainerType.CHOICE_CONTAINER);

        //create the underlaying enum for the choice container based on childnodes
        string enumName = createChoiceContainerEnums(xmlContainer, ref listOfEnums);
        //add a field of this enum type to the container
        CodeMemberField field = new CodeMemberField();
        field.Type = new CodeTypeReference(enumName);
        field.Name = "_" + enumName;
        container.Members.Add(field);

        //add a property for the choice enum
        CodeMemberProperty choiceEnum = new CodeMemberProperty();
        // Example: container Mode with enum EnumMode yields property ChoiceMode and field
        // _EnumMode.
        choiceEnum.Name = "Choice" + container.Name;
        choiceEnum.Type = new CodeTypeReference(enumName);
        choiceEnum.Attributes = MemberAttributes.Final | MemberAttributes.Public;

        container.Members.Add(choiceEnum);
        //add the property-attribute type
        addPropertyTypeAttribute(choiceEnum, EnumPropertyType.CHOICE_ENUMERATION);
        //add the ChoiceEnumerationName-attribute
        addChoiceEnumerationNameAttribute(container, choiceEnum.Name);

        // make get statement
        CodeMethodReturnStatement getChoice = new CodeMethodReturnStatement();
        getChoice.Expression = new CodeVariableReferenceExpression(field.Name);
        choiceEnum.GetStatements.Add(getChoice);

        // make set statement
        CodeVariableReferenceExpression vrSetName = new CodeVariableReferenceExpression(field.Name);
        CodeVariableReferenceExpression vrSetValue = new CodeVariableReferenceExpression("value");
        CodeAssignStatement setChoice = new CodeAssignStatement(vrSetName, vrSetValue);
        choiceEnum.SetStatements.Add(setChoice);

        //add a nullable property for the optional choice enum
        CodeMemberProperty nullableChoiceEnum = new CodeMemberProperty();
        // The nullable variant is hidden from property grids; the plain Choice property is the
        // visible one.
        nullableChoiceEnum.Name = "NullableChoice" + container.Name;
        nullableChoiceEnum.Type = new CodeTypeReference(enumName + "?");
        nullableChoiceEnum.Attributes = MemberAttributes.Final | MemberAttributes.Public;
        container.Members.Add(nullableChoiceEnum);
        addBrowsableAttributeFalse(nullableChoiceEnum);

        // make get statement
        CodeMethodInvokeExpression ref1 = new CodeMethodInvokeExpression(new CodeThisReferenceExpression(), "GetChoices<" + enumName + ">");
        CodeCastExpression ref2 = new CodeCastExpression(new CodeTypeReference(enumName + "?"), ref1);
        getChoice = new CodeMethodReturnStatement(ref2);
        nullableChoiceEnum.GetStatements.Add(getChoice);

        // make set statement
        vrSetName = new CodeVariableReferenceExpression(field.Name);
        CodeConditionStatement ifValueHasValue = new CodeConditionStatement();
        // The condition is emitted verbatim as value.HasValue; CodeDom treats the whole text as an
        // identifier.
        ifValueHasValue.Condition = new CodeVariableReferenceExpression("value.HasValue");
        nullableChoiceEnum.SetStatements.Add(ifValueHasValue);
        vrSetValue = new CodeVariableReferenceExpression("value.Value");
        setChoice = new CodeAssignStatement(vrSetName, vrSetValue);
        ifValueHasValue.TrueStatements.Add(setChoice);
        // Setting a value stores it and calls CreateChoicesContainer with the literal's name, e.g.
        // "CanA" for EnumMode.CanA.
        CodeMethodInvokeExpression createChoicesContainer = new CodeMethodInvokeExpression(new CodeThisReferenceExpression(), "CreateChoicesContainer"
          , new CodeVariableReferenceExpression("value.Value.ToString()"));
        ifValueHasValue.TrueStatements.Add(createChoicesContainer);

        // Setting null only calls DeleteChoicesContainer; the stored enum field keeps its previous
        // value.
        CodeMethodInvokeExpression deleteChoicesContainer = new CodeMethodInvokeExpression(new CodeThisReferenceExpression(), "DeleteChoicesContainer");
        ifValueHasValue.FalseStatements.Add(deleteChoicesContainer);

        //check for sub containers of this choice element
        if (xmlContainer["CHOICES"] != null)
        {
          XmlNode subNode = xmlContainer["CHOICES"];          
          foreach (XmlNode subCont in subNode)
          {
            if (subCont.Name == "PARAM-CONF-CONTAINER-DEF" || subCont.Name == "ECUC-PARAM-CONF-CONTAINER-DEF")
            {
              bool isChoicesContainer2 = true;
              bool isChoiceContainer = true;
              // Each alternative becomes its own class, held in a Containers<,> field of this
              // choice container, tagged CHOICE_CONTAINER and initialised in this container's
              // _init.
              string className = createContainerAndSubContainer(subCont, ref listOfClasses, ref listOfEnums, isChoicesContainer2);
              createMemberVariableContainer(container, _init, subCont, className, isChoiceContainer, isChoicesContainer2);
            }
          }
        }
      }
      else
      {
        addContainerTypeAttribute(container, EnumContainerType.CONTAINER);
      }      
      //Create VAR's and constructor-entries for each container (optional sub-elements: PARAMETERS)
      generateParametersAndReferencesAndSubcontainer(container, _init, xmlContainer, ref listOfClasses, ref listOfEnums);

      return container.Name;
    }

    /// <summary>
    /// Adds parameter and reference properties, then sub-container members, all initialised in
    /// initMethod. Recursion through createContainer places child classes in listOfClasses after
    /// their parent.
    /// </summary>
    private void generateParametersAndReferencesAndSubcontainer(CodeTypeDeclaration containerClass, CodeMemberMethod initMethod, XmlNode xmlContainer, ref List<CodeTypeDeclaration> listOfClasses, ref List<CodeTypeDeclaration> listOfEnums)
    {
      //-------------------------- Parameters -----------------------------------
      if (xmlContainer["PARAMETERS"] != null)
      {
        foreach (XmlNode node in xmlContainer["PARAMETERS"])
        {
          // Skips comment nodes (named #comment) and element kinds getParameterType does not know.
          if (!node.Name.Contains("comment") && getParameterType(node) != EnumParameterType.UNKNOWN)
          {
            generateParameter(initMethod, containerClass, node, ref listOfEnums);
          }
        }
      }

      //-------------------------- References -----------------------------------
      if (xmlContainer["REFERENCES"] != null)
      {
        foreach (XmlNode node in xmlContainer["REFERENCES"])
        {
          if (!node.Name.Contains("comment") && getParameterType(node) != EnumParameterType.UNKNOWN)
          {
            generateParameter(initMethod, containerClass, node, ref listOfEnums);
          }
        }
      }

      //Create VAR's and create entries in constructor for each sub-container 
      if (xmlContainer["SUB-CONTAINERS"] != null)
      {
        foreach (XmlNode Node in xmlContainer["SUB-CONTAINERS"])
        {
          if (Node.Name == "PARAM-CONF-CONTAINER-DEF" || Node.Name == "ECUC-PARAM-CONF-CONTAINER-DEF")
          {
            // Recursion: the sub-container class, and everything below it, is fully built before
            // the next sibling is processed.
            string className = createContainer(Node, ref listOfClasses, ref listOfEnums, false);

            bool isChoiceContainer = false;
            bool isChoicesContainer = false;
            createMemberVariableContainer(containerClass, initMethod, Node, className, isChoicesContainer, isChoiceContainer);
          }

          if (Node.Name == "CHOICE-CONTAINER-DEF" || Node.Name == "ECUC-CHOICE-CONTAINER-DEF")
          {
            string className = createContainer(Node, ref listOfClasses, ref listOfEnums, false);
            bool isChoiceContainer = false;
            bool isChoicesContainer = true;
            // The arguments are passed in swapped order, so true arrives as isChoiceContainer: the
            // property is tagged CHOICE_CONTAINER and its field type follows the multiplicity,
            // while alternatives are still recorded as DefinitionRef attributes.
            CodeMemberProperty property = createMemberVariableContainer(containerClass, initMethod, Node, className, isChoicesContainer, isChoiceContainer);
            foreach (XmlNode subCont in Node["CHOICES"])
            {
              if (subCont.Name == "PARAM-CONF-CONTAINER-DEF" || subCont.Name == "ECUC-PARAM-CONF-CONTAINER-DEF")
                addDefinitionRefAttribute(property, subCont);
            }
          }
        }
      }
    }

    /// <summary>
    /// Creates the enum listing a choice container's alternatives and returns its name, or null
    /// when there is no CHOICES element.
    /// </summary>
    private string createChoiceContainerEnums(XmlNode xmlChoiceContainer, ref List<CodeTypeDeclaration> listOfEnums)
    {
      string name = null;
      if (xmlChoiceContainer["CHOICES"] != null)
      {
        checkIsXmlChildElementNullOrEmpty(xmlChoiceContainer as XmlElement, XML_CHILD_ELEMENT.SHORT_NAME);

        // Example: short name Mode gives EnumMode, or EnumMode1 if that name is already declared.
        name = "Enum" + xmlChoiceContainer["SHORT-NAME"].InnerText;
        name = buildUnifiedName(name, false);
        CodeTypeDeclaration enumeration = new CodeTypeDeclaration(name);
        listOfEnums.Add(enumeration);
        enumeration.IsEnum = true;
        addDescriptionAttribute(enumeration, xmlChoiceContainer);

        foreach (XmlNode node in xmlChoiceContainer["CHOICES"])
        {
          if (node.Name == "PARAM-CONF-CONTAINER-DEF" || node.Name == "ECUC-PARAM-CONF-CONTAINER-DEF")
          {
            CodeMemberField literal = new CodeMemberField();
            checkIsXmlChildElementNullOrEmpty(node as XmlElement, XML_CHILD_ELEMENT.SHORT_NAME);
            // Literals are the choice short names as written; they are not passed through
            // makeCIdentifier.
            literal.Name = node["SHORT-NAME"].InnerText;
            enumeration.Members.Add(literal);
          }
        }
      }
      return name;
    }

    /// <summary>
    /// Returns a type name not yet used in this generation run and records it. Example: with Gen
    /// and Gen1 declared, Gen becomes Gen2.
    /// </summary>
    private string buildUnifiedName(string name, bool forClassWithInterface)
    {
      string currentName = name;
      int addIndex = 0;

      if (forClassWithInterface)
      {
        // For classes, a candidate also fails if "I" plus it is taken, because the class will need
        // that interface name; e.g. an existing IGen forces Gen to Gen1.
        while (declarations.Contains(currentName) || declarations.Contains("I"+currentName))
          currentName = name + (++addIndex);
      }
      else
      {
        while (declarations.Contains(currentName))
          currentName = name + (++addIndex);
      }
      
      // Recording every result keeps later calls from reusing it; enum names share the same list.
      declarations.Add(currentName);

      return currentName;
    }

    /// <summary>
    /// Creates a new class which name is built by a given name of a XmlNode
    /// </summary>
    /// <param name="node">Xml-Node for a new wrapper class</param>
    /// <param name="baseClasses">List of base classes</param>
    /// <param name="createdClasses">List the new class is added to</param>
    /// <returns>Wrapper class declaration</returns>
    private CodeTypeDeclaration createNewClass(XmlNode node, string[] baseClasses, ref List<CodeTypeDeclaration> createdClasses)
    {
      checkIsXmlChildElementNullOrEmpty(node as XmlElement, XML_CHILD_ELEMENT.SHORT_NAME);
      string className = node["SHORT-NAME"].InnerText;
      // The interface name is built from the unique class name, so class and interface suffixes
      // stay in step.
      className = buildUnifiedName(className, true);            
      CodeTypeDeclaration result = new CodeTypeDeclaration(className);
      createdClasses.Add(result);
      foreach (string name in baseClasses)
      {
        result.BaseTypes.Add(name);
      }
      result.BaseTypes.Add("I" + className); //add base classes  

      return result;
    }

    /// <summary>
    /// Validates the SHORT-NAME first so a missing one is reported with file and line instead of
    /// failing inside the path walk.
    /// </summary>
    private string getDefinitonRefCheckShortName(XmlNode xmlContainer)
    {
      checkIsXmlChildElementNullOrEmpty(xmlContainer as XmlElement, XML_CHILD_ELEMENT.SHORT_NAME);
      return getDefinitonRef(xmlContainer);
    }

    private string getRefinedDefinitonRefCheckShortName(XmlNode xmlContainer)
    {
      checkIsXmlChildElementNullOrEmpty(xmlContainer as XmlElement, XML_CHILD_ELEMENT.SHORT_NAME);
      return getRefinedDefinitonRef(xmlContainer);
    }

    /// <summary>
    /// Prepends the short name of every ancestor that has a SHORT-NAME child, not only packages.
    /// Example: container Gen in CONTAINERS of module Mod in package Pkg gives "/Pkg/Mod/Gen".
    /// </summary>
    private static string getDefinitonRef(XmlNode xmlContainer)
    {
      string defRef = "/" + xmlContainer["SHORT-NAME"].InnerText;
      for (XmlNode parentNode = xmlContainer.ParentNode; parentNode != null; parentNode = parentNode.ParentNode)
      {
        if (parentNode["SHORT-NAME"] != null)
        {
          defRef = defRef.Insert(0, "/" + parentNode["SHORT-NAME"].InnerText);
        }
      }
      return defRef;
    }

    /// <summary>
    /// Walks upwards, prepending short names, and on reaching the module replaces the remaining
    /// path with its REFINED-MODULE-DEF-REF. Example: container Gen under a module refining
    /// "/Std/Mod" gives "/Std/Mod/Gen"; called on the module itself it yields just "/Std/Mod".
    /// </summary>
    private static string getRefinedDefinitonRef(XmlNode xmlContainer)
    {
      string refinedDefRef = String.Empty;
      do
      {
        if (xmlContainer.LocalName.Equals("MODULE-DEF", StringComparison.InvariantCulture) || xmlContainer.LocalName.Equals("ECUC-MODULE-DEF", StringComparison.InvariantCulture))
        {
          if (xmlContainer["REFINED-MODULE-DEF-REF"] != null) 
          {
            refinedDefRef = refinedDefRef.Insert(0, xmlContainer["REFINED-MODULE-DEF-REF"].InnerText);
            break;
          }
          else
          {
            // A module without a refined reference makes the whole result null;
            // addRefinedDefinitionRefAttribute then adds nothing.
            refinedDefRef = null;
            break;
          }
        }

        if (xmlContainer["SHORT-NAME"] != null)
        {
          refinedDefRef = refinedDefRef.Insert(0, "/" + xmlContainer["SHORT-NAME"].InnerText);
        }

        xmlContainer = xmlContainer.ParentNode;
      }
      while (xmlContainer != null);

      return refinedDefRef;
    }

    /// <summary>Generates a code property (description, name type,...) of an parameter
    /// and adds this property to the class-member-property of the class.
    /// The parameter xmlNode must be of parameter type e.g.: ENUMERATION-PARAM-DEF or INTEGER-PARAM-DEF.
    /// </summary>
    /// <param name="initMethod">The initialization of the property will be added to this method of the class</param>
    /// <param name="containerClass">The current class.</param>
    /// <param name="xmlParameter">The xml node of type Parameter</param>
    /// <param name="listOfEnums">The list with the enums</param>
    /// <returns>A property (class-member) of one parameter</returns>
    private CodeMemberProperty generateParameter(CodeMemberMethod initMethod, CodeTypeDeclaration containerClass, XmlNode xmlParameter, ref List<CodeTypeDeclaration> listOfEnums)
    {      
      bool isMinZero = false;
      bool isParameterLoppWithMinZero = false;

      checkIsXmlChildElementNullOrEmpty(xmlParameter as XmlElement, XML_CHILD_ELEMENT.SHORT_NAME);
      //Generate CLASS PROPERTY 
      CodeMemberProperty property = new CodeMemberProperty();
      property.Name = getShortName(xmlParameter);
      // C# forbids a member named like its enclosing type, so a parameter Gen in class Gen becomes
      // Gen_.
      if (containerClass.Name == property.Name)
        property.Name = property.Name + "_";

      property.Attributes = MemberAttributes.Public | MemberAttributes.Final;
      // Category is the unique container class name, not the XML short name, so suffixed classes
      // show their suffix.
      addCategoryAttribute(property, containerClass.Name);
      addDescriptionAttribute(property, xmlParameter);
      addDefaultValueAttribute(property, xmlParameter);
      addOriginAttribute(property, xmlParameter);

      addLowerMultiplicityAttribute(property, xmlParameter);
      addUpperMultiplicityAttribute(property, xmlParameter);

      addDefinitionRefAttribute(property, xmlParameter);

      string lowerMult = getMultiplicityMin(xmlParameter);
      string upperMult = getMultiplicityMax(xmlParameter);
      // Lower multiplicity "0" marks the value optional, leading to nullable types for value
      // parameters.
      if (lowerMult == "0")
      {
        isMinZero = true;
      }
      // Any upper bound other than "", "0" or "1", such as "inf" or "5", makes the parameter a
      // list (Parameters<T>) regardless of the lower bound.
      if ((upperMult != "") && ( upperMult != "1") && (upperMult!="0"))
      {
        isParameterLoppWithMinZero = true;       
      }

      //Add min max
      string minValue = getMinValue(xmlParameter);
      string maxValue = getMaxValue(xmlParameter);

      double minValueDouble;
      // MIN and MAX become attributes only when their text parses as a double in the current
      // culture; non-numeric text is left out.
      if ((!String.IsNullOrEmpty(minValue)) && double.TryParse(minValue, out minValueDouble))
      {
        addMinValueAttribute(property, xmlParameter);
      }
      double maxValueDouble;
      if ((!String.IsNullOrEmpty(maxValue)) && double.TryParse(maxValue, out maxValueDouble))
      {
        addMaxValueAttribute(property, xmlParameter);
      }
      bool isRefParameter = false;
      // isRefParameter is set for the five reference kinds and decides the attribute block at the
      // end.
      EnumParameterType paramType = getParameterType(xmlParameter, out isRefParameter);
      string paramString = "";
      switch (paramType)
      {
        case EnumParameterType.BOOLEAN:
          // Lists take precedence: a 0..inf boolean becomes IParameters<bool>, 1..1 becomes bool
          // and 0..1 becomes bool?.
          if (isParameterLoppWithMinZero)//Check Loop
          {
            paramString = "bool";
            property.Type = new CodeTypeReference("IParameters<" + paramString + ">");
          }
          else if(!isMinZero)
          {
            paramString = "bool";
            property.Type = new CodeTypeReference(typeof(Boolean));
          }
          else
          {
            paramString = "bool?";
            property.Type = new CodeTypeReference(typeof(Nullable<bool>));
          }
          break;

        case EnumParameterType.ENUM:
          {
            // May reuse an enum already generated for an equal literal set; paramString is that
            // enum's name.
            paramString = createEnumeration(containerClass, xmlParameter, listOfEnums);
            if (isParameterLoppWithMinZero)//Check Loop
            {
              property.Type = new CodeTypeReference("IParameters<" + paramString + ">");
            }
            else if (isMinZero)
            {
              // Optional enums get "?" appended, e.g. EnumMode?; the same text is used in
              // Parameter<EnumMode?>.
              paramString = paramString + "?";
              property.Type = new CodeTypeReference(paramString);
            }
            else
            {
              property.Type = new CodeTypeReference(paramString);
            }
          }
          break;

        case EnumParameterType.FLOAT:
          {
            if (isParameterLoppWithMinZero)//Check Loop
            {
              paramString = "double";
              property.Type = new CodeTypeReference("IParameters<" + paramString + ">");
            }
            else if (isMinZero)
            {
              paramString = "double?";
              property.Type = new CodeTypeReference(typeof(Nullable<double>));
            }
            else
            {
              paramString = "double";
              property.Type = new CodeTypeReference(typeof(double));
            }
          }
          break;
        case EnumParameterType.INTEGER:
          {
            // Integers are always 64-bit; paramString holds the text form because Parameter<...>
            // is built from strings.
            property.Type = new CodeTypeReference(typeof(Int64));
            paramString = "System.Int64";
            if (isParameterLoppWithMinZero)//Check Loop
            {
              property.Type = new CodeTypeReference("IParameters<" + paramString + ">");
            }
            else if (isMinZero)
            {
              paramString = paramString + "?";
              property.Type = new CodeTypeReference(paramString);
            }
          }
          break;

        case EnumParameterType.FUNCTION_NAME:
        case EnumParameterType.LINKER_SYMBOL:
        case EnumParameterType.STRING:
        case EnumParameterType.REF:
        case EnumParameterType.INSTANCE_REF:
        case EnumParameterType.SYMBOLIC_REF:
        case EnumParameterType.CHOICE_REF:
        case EnumParameterType.FOREIGN_REF:
        case EnumParameterType.UNKNOWN:
          {
            // Text and every reference kind map to string, and lower multiplicity 0 changes
            // nothing because string already allows null.
            if (isParameterLoppWithMinZero)//Check Loop
            {
              paramString = "string";
              property.Type = new CodeTypeReference("IParameters<" + paramString + ">");
            }
            else
            {
              paramString = "string";
              property.Type = new CodeTypeReference(typeof(String));
            }
          }
          break;
        default:
          break;
      }
      containerClass.Members.Add(property);

      //Create Class-Member-Parameter " PropertyName _PropertyName = null;"
      CodeMemberField container_Parameter;
      // The field name is "_" plus the final property name, so a renamed Gen_ gets field _Gen_.
      if (isParameterLoppWithMinZero)
        container_Parameter = new CodeMemberField("Parameters<" + paramString + ">", "_" + property.Name);
      else
        container_Parameter = new CodeMemberField("Parameter<" + paramString + ">", "_" + property.Name);
      // Starts as null; the statement added to initMethod creates the object.
      container_Parameter.InitExpression = new CodePrimitiveExpression(null);

      containerClass.Members.Add(container_Parameter);
      CodeObjectCreateExpression initParameter;
      if (isParameterLoppWithMinZero) //IParameters
      {
        addParametersEditor(property);
        addParametersTypeConverter(property);
        // Example: lower "0" and upper "inf" give the display name "Name [0...inf]".
        addDisplayName(property, property.Name + " [" + lowerMult + "..." + upperMult + "]");
        #region get return
        CodeMethodReturnStatement getParam = new CodeMethodReturnStatement(new CodeVariableReferenceExpression(container_Parameter.Name));
        property.GetStatements.Add(getParam);
        #endregion 
        #region "New Parameter-Constructor for InitMethod"
        // List parameters get only a getter that returns the collection itself.
        initParameter = new CodeObjectCreateExpression("Parameters<" + paramString + ">", new CodeThisReferenceExpression(), new CodePrimitiveExpression(property.Name));
        #endregion
      }
      else //IParameter
      {
        // A STRING element whose name contains "multi" in any case, such as
        // MULTILINE-STRING-PARAM-DEF, gets the multiline editor.
        bool isMultilineString = paramType == EnumParameterType.STRING && xmlParameter.Name.ToLower().Contains("multi");
        if (isMultilineString)
        {
          addMultiLineStringEditor(property);
        }

        #region GET & SET
        // Single parameters read and write through the holder's GetValue and SetValue instead of
        // storing the value in the property.
        CodeMethodInvokeExpression invokeGet = new CodeMethodInvokeExpression();
        invokeGet.Method = new CodeMethodReferenceExpression(new CodeVariableReferenceExpression(container_Parameter.Name), "GetValue");
        CodeStatement getParam = new CodeMethodReturnStatement(invokeGet);
        property.GetStatements.Add(getParam);

        CodeMethodInvokeExpression invokeSet = new CodeMethodInvokeExpression();
        invokeSet.Method = new CodeMethodReferenceExpression(new CodeVariableReferenceExpression(container_Parameter.Name), "SetValue");
        invokeSet.Parameters.Add(new CodePropertySetValueReferenceExpression());
        property.SetStatements.Add(invokeSet);
        #endregion
        #region new Parameter-Constructor for Init-Method 
        initParameter = new CodeObjectCreateExpression("Parameter<" + paramString + ">", new CodeThisReferenceExpression(), new CodePrimitiveExpression(property.Name));
        #endregion        
      }

      //Add "_PropertyName = new PropertyName(moduleContainer, "PropertyName");" to Constructor.
      CodeVariableReferenceExpression vrParam1 = new CodeVariableReferenceExpression();
      vrParam1.VariableName = container_Parameter.Name;
      CodeAssignStatement vrParam2 = new CodeAssignStatement(vrParam1, initParameter);
      // Creates the holder with this and the property name, e.g. _Gen = new Parameter<bool>(this,
      // "Gen").
      initMethod.Statements.Add(vrParam2);

      //Build default value statements
      if ((xmlParameter["DEFAULT-VALUE"] != null) && (!isParameterLoppWithMinZero) && (!isMinZero))
      {
        CodeExpression value = null;
        switch (xmlParameter.Name)
        {
          case "ENUMERATION-PARAM-DEF":
          case "DERIVED-ENUMERATION-PARAM-DEF":
          case "ECUC-ENUMERATION-PARAM-DEF":
            {
              // Quotes are stripped before comparison. A default naming a known literal is used;
              // an empty or unknown default falls back to the first literal, and no literals means
              // no default.
              string valueString = xmlParameter["DEFAULT-VALUE"].InnerText.Replace("\"", "");
              List<string> literals = getEnumerationLiterals(xmlParameter);
              if (literals.Count > 0)//Resolve as Enum
              {
                if (!string.IsNullOrEmpty(valueString) && literals.Contains(valueString))
                {
                  value = new CodeSnippetExpression(paramString.Replace("?", "") + "." + valueString);
                }
                else // -> Set first literal as value
                {
                  value = new CodeSnippetExpression(paramString.Replace("?", "") + "." + literals[0]);
                }
              }              
            }
            break;
          case "BOOLEAN-PARAM-DEF":
          case "DERIVED-BOOLEAN-PARAM-DEF":
          case "ECUC-BOOLEAN-PARAM-DEF":
            {
              bool tmpBool;
              // Text that bool.TryParse rejects, such as "1", leaves no default.
              if (!bool.TryParse(xmlParameter["DEFAULT-VALUE"].InnerText, out tmpBool))
                break;
              value = new CodePrimitiveExpression(tmpBool);
            }
            break;
          case "INTEGER-PARAM-DEF":
          case "DERIVED-INTEGER-PARAM-DEF":
          case "ECUC-INTEGER-PARAM-DEF":
            {
              long tmpField = 0;
              // The text is validated as a long but emitted unchanged as a code snippet.
              if (!long.TryParse(xmlParameter["DEFAULT-VALUE"].InnerText, out tmpField))
                break;
              value = new CodeSnippetExpression(xmlParameter["DEFAULT-VALUE"].InnerText);
            }
            break;
          case "FLOAT-PARAM-DEF":
          case "DERIVED-FLOAT-PARAM-DEF":
          case "ECUC-FLOAT-PARAM-DEF":
            {
              var no1 = xmlParameter["DEFAULT-VALUE"].InnerText;
              // Converted with ImportExportBase.ConvertToDouble and emitted as a double literal.
              double no = ImportExportBase.ConvertToDouble(no1);
              value = new CodePrimitiveExpression(no);
            }
            break;

          case "STRING-PARAM-DEF":
          case "DERIVED-STRING-PARAM-DEF":
          case "ECUC-STRING-PARAM-DEF":
          case "FUNCTION-NAME-DEF":
          case "ECUC-FUNCTION-NAME-DEF":
          case "LINKER-SYMBOL-DEF":
          case "ECUC-LINKER-SYMBOL-DEF":
            // The raw text is emitted as a string literal, quotes included; multiline string
            // definitions are not listed and get no default.
            value = new CodePrimitiveExpression(xmlParameter["DEFAULT-VALUE"].InnerText);
            break;

          default:
            break;
        }
        if (value != null)
        {
          CodeMethodInvokeExpression setDefaultValue = new CodeMethodInvokeExpression(vrParam1, "SetValue", value);
          initMethod.Statements.Add(setDefaultValue);
        }
      }
      
      #region AddMostImportantAttributes
      // Add parameter type
      addParameterTypeAttribute(property, paramType);

      // References get a converter unless they are lists, and a destination attribute chosen by
      // kind: one per DESTINATION-REF child for choice references, DESTINATION-TYPE for foreign
      // and instance references, DESTINATION-REF otherwise.
      if (isRefParameter)
      {
        if (!isParameterLoppWithMinZero)
          addRefTypeConverter(property);
        addPropertyTypeAttribute(property, EnumPropertyType.REF_PARAMETER);

        if (paramType == EnumParameterType.CHOICE_REF)
        {
          if (xmlParameter["DESTINATION-REFS"] != null)
          {
            foreach (XmlNode node in xmlParameter["DESTINATION-REFS"].ChildNodes)
            {
              if (node.Name == "DESTINATION-REF")
              {
                CodeAttributeDeclaration codeAttribute = new CodeAttributeDeclaration("DestinationRef");
                CodeAttributeArgument argument = new CodeAttributeArgument(new CodePrimitiveExpression(node.InnerText));
                codeAttribute.Arguments.Add(argument);
                property.CustomAttributes.Add(codeAttribute);
              }
            }
          }
        }
        else if (paramType == EnumParameterType.FOREIGN_REF)
        {
          CodeAttributeDeclaration codeAttribute = createAttribute(xmlParameter, "DESTINATION-TYPE", "DestinationRef");
          property.CustomAttributes.Add(codeAttribute);
        }
        else if (paramType == EnumParameterType.INSTANCE_REF)
        {
          CodeAttributeDeclaration codeAttribute = createAttribute(xmlParameter, "DESTINATION-TYPE", "DestinationRef");
          property.CustomAttributes.Add(codeAttribute);
        }
        else
        {
          // add destination reference
          addDestinationRefAttribute(property, xmlParameter);
        }
      }
      else
      {
        // add parameter property type
        addPropertyTypeAttribute(property, EnumPropertyType.PARAMETER);
      }
      #endregion
      return property;
    }

    /// <summary>
    /// Returns the enum type for an enumeration parameter, reusing an earlier enum with the same
    /// name and literal set or creating a new uniquely named one.
    /// </summary>
    private string createEnumeration(CodeTypeDeclaration containerClass, XmlNode node, List<CodeTypeDeclaration> listOfEnums)
    {

      CodeTypeDeclaration enumeration = null;

      checkIsXmlChildElementNullOrEmpty(node as XmlElement, XML_CHILD_ELEMENT.SHORT_NAME);
      string newName = "Enum" + node["SHORT-NAME"].InnerText;

      //workaround: Container name = EnumName!! 
      if (existingInterfaces != null)
      {
        //check if the enum has already got an enum interface
        bool generateInterface = true;
        // With an interface assembly, the "Enum" prefix is kept only when some existing type name
        // minus its first letter equals this container class; otherwise, and always when
        // existingInterfaces is an empty list, the prefix becomes lowercase "enum".
        foreach (string interfaceName in existingInterfaces)
        {
          if (interfaceName.Substring(1) == containerClass.Name)
          {
            generateInterface = false;
            break;
          }
        }

        if (generateInterface)
        {
          //generate a unique enum name without Enum.
          newName = "enum" + node["SHORT-NAME"].InnerText;
        }
      }
      //end of workaround

      // StartSearch for the enumeration in the list of necessary enumerations
      List<string> HelpList = new List<string>();
      // Collects literal short names from element children; a literal without SHORT-NAME throws
      // RegularExceptions.
      if (node["LITERALS"] != null)
      {
        foreach (XmlNode xml in node["LITERALS"])
        {
          if (xml is XmlElement)
          {
            checkIsXmlChildElementNullOrEmpty(xml as XmlElement, XML_CHILD_ELEMENT.SHORT_NAME);
            HelpList.Add(xml["SHORT-NAME"].InnerText);
          }
        }
      }

      foreach (CodeTypeDeclaration enumeration1 in listOfEnums)
      {

        // Matches on the generated name or on the unsuffixed name stored in UserData, so enumMode1
        // is still found as enumMode.
        if (enumeration1.Name == newName || enumeration1.UserData.Contains("SHORT-NAME") && enumeration1.UserData["SHORT-NAME"].ToString() == newName)
        {
          //Name matched
          List<string> In_Dec_Conf_Pars_List = new List<string>();
          foreach (CodeMemberField enumField in enumeration1.Members)
          {
            In_Dec_Conf_Pars_List.Add(enumField.Name);
          }
          // An enum with no members but a matching name is filled with these literals and reused.
          if (In_Dec_Conf_Pars_List.Count == 0 && HelpList.Count > 0)//BSWMD?
          {
            foreach (string EnumHelp1 in HelpList)
            {
              CodeMemberField item = new CodeMemberField();
              item.Name = EnumHelp1;
              enumeration1.Members.Add(item);
            }
            enumeration = enumeration1;
            break;
          }
          else if (In_Dec_Conf_Pars_List.Count == HelpList.Count)
          {
            bool ctd_choice = true;
            // Reused only when both sets have the same count and every new literal exists in the
            // old enum. Example: {ON,OFF} twice shares one enum; {ON,OFF,AUTO} creates enumMode1.
            foreach (string EnumHelp1 in HelpList)
            {
              if (!In_Dec_Conf_Pars_List.Contains(EnumHelp1))
              {
                ctd_choice = false;
              }
            }
            if (ctd_choice)
            {
              enumeration = enumeration1;
              break;
            }
          }
        }
      }

      if (enumeration == null)
      {
        enumeration = new CodeTypeDeclaration();
        // Stores the unsuffixed name so later parameters can still find this enum after
        // buildUnifiedName adds a suffix.
        enumeration.UserData.Add("SHORT-NAME", newName);
        enumeration.Name = buildUnifiedName(newName, false);
        enumeration.IsEnum = true;
        if (node["LITERALS"] != null)
        {
          foreach (string name in HelpList)
          {
            CodeMemberField item = new CodeMemberField();
            // Literals are made into identifiers here, e.g. 9V becomes _9V.
            item.Name = makeCIdentifier(name);
            enumeration.Members.Add(item);
          }
        }
        addDescriptionAttribute(enumeration, node);
        listOfEnums.Add(enumeration);
      }
      return enumeration.Name;
    }

    /// <summary>
    /// Prefixes "_" when the name does not start with a letter or underscore; the pattern has no
    /// end anchor, so only the leading characters are checked. Example: 9Mode becomes _9Mode, Mode
    /// is kept.
    /// </summary>
    private string makeCIdentifier(string identifier)
    {
      // check if the name is a valid C identifier and make it one if necessary
      Regex regex = new Regex("^[A-Za-z_][A-Za-z_0-9]*");
      string C_Identifier = identifier;
      if (!regex.Match(C_Identifier).Success)
      {
        C_Identifier = "_" + identifier;
        if (!regex.IsMatch(C_Identifier))
        {
          messages.Add(new ErrMsgInvalidCIdentifier(identifier));
          throw new RegularExceptions();
        }
      }
      return C_Identifier;
    }

    /// <summary>
    /// Adds category, description, UUID, short name, both multiplicities and definition path; each
    /// attribute is present even when the XML lacks the element, with "" as its value.
    /// </summary>
    private void addDefaultAttributes(CodeTypeMember codeMember, XmlNode node)
    {
      addCategoryAttribute(codeMember, node);
      addDescriptionAttribute(codeMember, node);
      addUUIDAttribute(codeMember, node);
      addShortNameAttribute(codeMember, node);
      addLowerMultiplicityAttribute(codeMember, node);
      addUpperMultiplicityAttribute(codeMember, node);
      addDefinitionRefAttribute(codeMember, node);
    }

    private void addDefaultAttributesWithLowerUpperMultiplicity(CodeTypeMember codeMember, XmlNode node, int lower, int upper)
    {
      addCategoryAttribute(codeMember, node);
      addDescriptionAttribute(codeMember, node);
      addUUIDAttribute(codeMember, node);
      addShortNameAttribute(codeMember, node);
      addLowerMultiplicityAttribute(codeMember, node);
      addUpperMultiplicityAttribute(codeMember, node);
      addDefinitionRefAttribute(codeMember, node);
    }

    /// <summary>
    /// Accepts either the SHORT-NAME element itself or its parent; returns null when neither
    /// applies.
    /// </summary>
    private static string getShortName(XmlNode node)
    {
      string searchName = "SHORT-NAME";
      string shortName = null;
      if (node != null)
      {
        if (node.Name == searchName)
        {
          shortName = node.InnerText;
        }
        else
        {
          //if parameter don't have an child-element named SHORT-NAME
          if (node[searchName] != null)
            shortName = node[searchName].InnerText;
        }
      }
      return shortName;
    }

    private string getMinValue(XmlNode xmlContainer)
    {
      if (xmlContainer["MIN"] != null) return xmlContainer["MIN"].InnerText;
      return "";
    }

    private string getMaxValue(XmlNode xmlContainer)
    {
      if (xmlContainer["MAX"] != null) return xmlContainer["MAX"].InnerText;
      return "";
    }

    /// <summary>
    /// "" when absent; callers treat both bounds empty like 1..1.
    /// </summary>
    private string getMultiplicityMin(XmlNode xmlContainer)
    {
      if (xmlContainer["LOWER-MULTIPLICITY"] != null) return xmlContainer["LOWER-MULTIPLICITY"].InnerText;
      return "";
    }

    private string getMultiplicityMax(XmlNode xmlContainer)
    {
      // The infinite flag wins over a numeric upper bound and is reported as "inf"; "TRUE" matches
      // too, since the text is lowered.
      if (xmlContainer["UPPER-MULTIPLICITY-INFINITE"] != null && xmlContainer["UPPER-MULTIPLICITY-INFINITE"].InnerText.ToLower() == "true")
        return "inf";

      if (xmlContainer["UPPER-MULTIPLICITY"] != null)
        return xmlContainer["UPPER-MULTIPLICITY"].InnerText;

      return "";
    }

    /// <summary>
    /// Returns literal short names in document order without duplicates, ignoring comment nodes.
    /// </summary>
    private List<string> getEnumerationLiterals(XmlNode xmlEnum)
    {
      List<string> literals = new List<string>();
      if (xmlEnum["LITERALS"] != null)
      {
        foreach (XmlNode literalNode in xmlEnum["LITERALS"])
        {
          if (literalNode.NodeType == XmlNodeType.Element) //comments (ref. CR 686858)
          {
            checkIsXmlChildElementNullOrEmpty(literalNode as XmlElement, XML_CHILD_ELEMENT.SHORT_NAME);
            string literalShortName = getShortName(literalNode);
            if (!literals.Contains(literalShortName))
            {
              //Add literal
              literals.Add(literalShortName);
            }
          }
        }
      }
      return literals;
    }

    #region CustomAttribute Block

    private void addMinValueAttribute(CodeTypeMember codeMember, XmlNode node)
    {
      CodeAttributeDeclaration codeAttribute = createAttribute(node, "MIN", "MinValueAttribute");
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    private void addMaxValueAttribute(CodeTypeMember codeMember, XmlNode node)
    {
      CodeAttributeDeclaration codeAttribute = createAttribute(node, "MAX", "MaxValueAttribute");
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    private void addSymbolicNameValue(CodeTypeMember codeMember, XmlNode node)
    {
      CodeAttributeDeclaration codeAttribute = createAttribute(node, "SYMBOLIC-NAME-VALUE", "SymbolicNameValue");
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    //[ChoiceEnumerationName("ChoiceEnumRef")]
    private void addChoiceEnumerationNameAttribute(CodeTypeMember codeMember, string value)
    {
      CodeAttributeDeclaration codeAttribute = new CodeAttributeDeclaration();
      codeAttribute.Name = "ChoiceEnumerationNameAttribute";
      codeAttribute.Arguments.Add(new CodeAttributeArgument(new CodePrimitiveExpression(value)));
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    //[PropertyType(EnumPropertyType.[...])]
    private void addPropertyTypeAttribute(CodeTypeMember codeMember, EnumPropertyType value)
    {
      CodeAttributeDeclaration codeAttribute = new CodeAttributeDeclaration();
      codeAttribute.Name = "PropertyType";
      // A type-reference expression is used only to emit the dotted text, e.g.
      // EnumPropertyType.CONTAINER, verbatim as the attribute argument.
      codeAttribute.Arguments.Add(new CodeAttributeArgument(new CodeTypeReferenceExpression("EnumPropertyType." + value.ToString())));
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    //[Browsable(false)]
    private void addBrowsableAttributeFalse(CodeTypeMember codeMember)
    {
      CodeAttributeDeclaration codeAttribute = new CodeAttributeDeclaration();
      codeAttribute.Name = "BrowsableAttribute";
      codeAttribute.Arguments.Add(new CodeAttributeArgument(new CodePrimitiveExpression(false)));
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    //[SupportedConfigVariant(EnumConfigVariant.VARIANT[1-64])]
    private void addSupportedConfigVariants(CodeTypeMember codeMember, XmlNode node)
    {
      // The node is the SUPPORTED-CONFIG-VARIANT element itself, so createAttribute takes its own
      // text.
      CodeAttributeDeclaration codeAttribute = createAttribute(node, "SUPPORTED-CONFIG-VARIANT", "SupportedConfigVariant");
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    //[ParameterTypeAttribute(EnumParameterType.[...])]
    private void addParameterTypeAttribute(CodeTypeMember codeMember, EnumParameterType paramType)
    {
      CodeAttributeDeclaration codeAttribute = new CodeAttributeDeclaration();
      codeAttribute.Name = "ParameterTypeAttribute";
      codeAttribute.Arguments.Add(new CodeAttributeArgument(
          new CodeTypeReferenceExpression("EnumParameterType." + paramType.ToString())));
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    //[ContainerTypeAttribute(EnumContainerType.[...])]
    private void addContainerTypeAttribute(CodeTypeDeclaration codeType, EnumContainerType contType)
    {
      CodeAttributeDeclaration codeAttribute = new CodeAttributeDeclaration();
      codeAttribute.Name = "ContainerTypeAttribute";
      codeAttribute.Arguments.Add(new CodeAttributeArgument(
          new CodeTypeReferenceExpression("EnumContainerType." + contType.ToString())));
      codeType.CustomAttributes.Add(codeAttribute);
    }
    
    //[TypeConverter(typeof(ExpandableObjectConverter))]
    private void addParametersTypeConverter(CodeTypeMember codeMember)
    {
      CodeAttributeDeclaration codeAttribute = new CodeAttributeDeclaration();
      codeAttribute.Name = "TypeConverter";
      codeAttribute.Arguments.Add(new CodeAttributeArgument(
          new CodeTypeReferenceExpression("typeof(ExpandableObjectConverter)")));
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    //[TypeConverter(typeof(RefParameterConverter))]
    private void addRefTypeConverter(CodeTypeMember codeMember)
    {
      CodeAttributeDeclaration codeAttribute = new CodeAttributeDeclaration();
      codeAttribute.Name = "TypeConverter";
      codeAttribute.Arguments.Add(new CodeAttributeArgument(
          new CodeTypeReferenceExpression("typeof(RefParameterConverter)")));
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    //[DisplayName("[Containername]...[ContainernameN]")]

    private void addDisplayName(CodeTypeMember codeMember, string name)
    {
      CodeAttributeDeclaration codeAttribute = new CodeAttributeDeclaration();
      codeAttribute.Name = "DisplayName";
      codeAttribute.Arguments.Add(new CodeAttributeArgument(
          new CodePrimitiveExpression(name)));
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    //[Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
    private void addMultiLineStringEditor(CodeTypeMember codeMember)
    {
      CodeAttributeDeclaration codeAttribute = new CodeAttributeDeclaration();
      codeAttribute.Name = "Editor";
      // The single expression text expands to two arguments in the emitted source;
      // typeof(UITypeEditor) inserts the full type name so no extra import is needed.
      codeAttribute.Arguments.Add(new CodeAttributeArgument(
          new CodeTypeReferenceExpression("typeof(MultilineStringEditor), typeof(" + typeof(UITypeEditor) + ")")));
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    //[Editor(typeof(ParametersCollectionEditor), typeof(UITypeEditor)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    private void addParametersEditor(CodeTypeMember codeMember)
    {
      // List parameters get a collection editor and content serialization, so the designer edits
      // items instead of replacing the collection.
      CodeAttributeDeclaration codeAttribute1 = new CodeAttributeDeclaration();
      codeAttribute1.Name = "Editor";
      codeAttribute1.Arguments.Add(new CodeAttributeArgument(
          new CodeTypeReferenceExpression("typeof(ParametersCollectionEditor), typeof(" + typeof(UITypeEditor) + ")")));
      codeMember.CustomAttributes.Add(codeAttribute1);

      codeAttribute1 = new CodeAttributeDeclaration();
      codeAttribute1.Name = "DesignerSerializationVisibility";
      codeAttribute1.Arguments.Add(new CodeAttributeArgument(
          new CodeTypeReferenceExpression("DesignerSerializationVisibility.Content")));
      codeMember.CustomAttributes.Add(codeAttribute1);
    }

    //[EnumRef("ChoiceEnumRef")]
    private void addChoiceEnumRefAttribute(CodeTypeMember codeMember, string value)
    {
      CodeAttributeDeclaration codeAttribute = new CodeAttributeDeclaration();
      codeAttribute.Name = "EnumRef";
      CodeAttributeArgument argument = new CodeAttributeArgument(new CodePrimitiveExpression(value));
      codeAttribute.Arguments.Add(argument);
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    //[Origin("autoSelfDetection EB 3.1.4.2.2")]
    private void addOriginAttribute(CodeTypeMember codeMember, XmlNode node)
    {
      CodeAttributeDeclaration codeAttribute = createAttribute(node, "ORIGIN", "Origin");
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    //[DestinationRef("Can/CanController/CanControllerActivation")]
    private void addDestinationRefAttribute(CodeTypeMember codeMember, XmlNode node)
    {
      CodeAttributeDeclaration codeAttribute = createAttribute(node, "DESTINATION-REF", "DestinationRef");
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    /// <summary>
    /// Validates the SHORT-NAME, then attaches the full definition path.
    /// </summary>
    private void addDefinitionRefAttribute(CodeTypeMember codeMember, XmlNode node)
    {
      addDefinitionRefAttribute(codeMember, getDefinitonRefCheckShortName(node));
    }

    private static void addDefinitionRefAttribute(CodeTypeMember codeMember, string defRef)
    {
      CodeAttributeDeclaration codeAttribute = new CodeAttributeDeclaration();
      codeAttribute.Name = "DefinitionRef";
      CodeAttributeArgument argument = new CodeAttributeArgument(new CodePrimitiveExpression(defRef));
      codeAttribute.Arguments.Add(argument);
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    private static void addRefinedDefinitionRefAttribute(CodeTypeMember codeMember, string refinedDefRef)
    {
      // A null or empty refined reference adds no attribute.
      if (!string.IsNullOrEmpty(refinedDefRef))
      {
        CodeAttributeDeclaration codeAttribute = new CodeAttributeDeclaration();
        codeAttribute.Name = "RefinedDefinitionRef";
        CodeAttributeArgument argument = new CodeAttributeArgument(new CodePrimitiveExpression(refinedDefRef));
        codeAttribute.Arguments.Add(argument);
        codeMember.CustomAttributes.Add(codeAttribute);
      }
    }

    private void addDefaultValueAttribute(CodeTypeMember codeMember, XmlNode node)
    {
      // The attribute carries the raw DEFAULT-VALUE text with quotes removed, or "" when absent.
      CodeAttributeDeclaration codeAttribute = createAttribute(node, "DEFAULT-VALUE", "DefaultValueAttribute");
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    private void addLowerMultiplicityAttribute(CodeTypeMember codeMember, XmlNode node)
    {
      CodeAttributeDeclaration codeAttribute = createAttribute(node, "LOWER-MULTIPLICITY", "LowerMultiplicity");
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    private void addLowerMultiplicityAttribute(CodeTypeMember codeMember, int lower)
    {
      CodeAttributeDeclaration codeAttribute = new CodeAttributeDeclaration();
      codeAttribute.Name = "LOWER-MULTIPLICITY";
      CodeAttributeArgument argument = new CodeAttributeArgument(new CodePrimitiveExpression(lower));
      codeAttribute.Arguments.Add(argument);
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    private void addUpperMultiplicityAttribute(CodeTypeMember codeMember, int upper)
    {
      CodeAttributeDeclaration codeAttribute = new CodeAttributeDeclaration();
      codeAttribute.Name = "UPPER-MULTIPLICITY";
      CodeAttributeArgument argument = new CodeAttributeArgument(new CodePrimitiveExpression(upper));
      codeAttribute.Arguments.Add(argument);
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    private void addUpperMultiplicityAttribute(CodeTypeMember codeMember, XmlNode node)
    {
      CodeAttributeDeclaration codeAttribute = createAttribute(node, "UPPER-MULTIPLICITY", "UpperMultiplicity");
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    private void addShortNameAttribute(CodeTypeMember codeMember, XmlNode node)
    {
      CodeAttributeDeclaration codeAttribute = createAttribute(node, "SHORT-NAME", "ShortName");
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    private void addUUIDAttribute(CodeTypeMember codeMember, XmlNode node)
    {
      CodeAttributeDeclaration codeAttribute = createAttribute(node, "UUID", "UUID");
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    private void addDescriptionAttribute(CodeTypeMember codeMember, XmlNode node)
    {
      CodeAttributeDeclaration codeAttribute = createAttribute(node, "DESC", "System.ComponentModel.DescriptionAttribute");
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    private void addCategoryAttribute(CodeTypeMember codeMember, XmlNode node)
    {
      // The category is the node's SHORT-NAME text.
      CodeAttributeDeclaration codeAttribute = createAttribute(node, "SHORT-NAME", "System.ComponentModel.CategoryAttribute");
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    /// <summary>
    /// Used for parameters, where the category is the owning class name rather than a value from
    /// the XML.
    /// </summary>
    private void addCategoryAttribute(CodeTypeMember codeMember, string value)
    {
      CodeAttributeDeclaration codeAttribute = new CodeAttributeDeclaration();
      codeAttribute.Name = "System.ComponentModel.CategoryAttribute";
      CodeAttributeArgument argument = new CodeAttributeArgument(new CodePrimitiveExpression(value));
      codeAttribute.Arguments.Add(argument);
      codeMember.CustomAttributes.Add(codeAttribute);
    }

    /// <summary>
    /// Attributes which have no valid values will be empty strings (""). This happens in special cases.
    /// </summary>
    private CodeAttributeDeclaration createAttribute(XmlNode node, string xmlElementName, string attributeName)
    {
      // Looks for a child element, then an XML attribute, then the node itself by name; if none
      // matches the argument is "".
      string value = "";
      CodeAttributeDeclaration codeAttribute = new CodeAttributeDeclaration();
      codeAttribute.Name = attributeName;
      if (node[xmlElementName] != null)
      {
        value = node[xmlElementName].InnerText;
      }
      else if ((node.Attributes != null) && (node.Attributes[xmlElementName] != null))
      {
        value = node.Attributes[xmlElementName].InnerText;
      }
      else if (node.Name == xmlElementName)
      {
        value = node.InnerText;
      }
      // Double quotes are removed so the text can sit in a generated string literal, e.g. "on"
      // becomes on.
      value = value.Replace("\"", "");
      CodeAttributeArgument argument = new CodeAttributeArgument(new CodePrimitiveExpression(value));
      codeAttribute.Arguments.Add(argument);
      return codeAttribute;
    }

    #endregion

    /// <summary>
    /// Lets filters ask only for the kind, discarding the reference flag.
    /// </summary>
    private EnumParameterType getParameterType(XmlNode parameter)
    {
      bool isRefParameter = false;
      return getParameterType(parameter, out isRefParameter);
    }

    private EnumParameterType getParameterType(XmlNode parameter, out bool isRefParameter)
    {
      isRefParameter = false;
      // Matches the qualified element name, so each kind is listed with its older, ECUC- and
      // DERIVED- spellings where present; anything else is UNKNOWN.
      switch (parameter.Name)
      {
        case "BOOLEAN-PARAM-DEF":
        case "ECUC-BOOLEAN-PARAM-DEF":
        case "DERIVED-BOOLEAN-PARAM-DEF":
          return EnumParameterType.BOOLEAN;
        case "INTEGER-PARAM-DEF":
        case "ECUC-INTEGER-PARAM-DEF":
        case "DERIVED-INTEGER-PARAM-DEF":
          return EnumParameterType.INTEGER;
        case "REFERENCE-PARAM-DEF":
        case "REFERENCE-DEF":
        case "ECUC-REFERENCE-DEF":
          {
            isRefParameter = true;
            return EnumParameterType.REF;
          }
        case "SYMBOLIC-NAME-REFERENCE-PARAM-DEF":
        case "SYMBOLIC-NAME-REFERENCE-DEF":
        case "ECUC-SYMBOLIC-NAME-REFERENCE-DEF":
          {
            isRefParameter = true;
            return EnumParameterType.SYMBOLIC_REF;
          }
        case "FOREIGN-REFERENCE-PARAM-DEF":
        case "FOREIGN-REFERENCE-DEF":
        case "ECUC-FOREIGN-REFERENCE-DEF":
          {
            isRefParameter = true;
            return EnumParameterType.FOREIGN_REF;
          }
        case "INSTANCE-REFERENCE-PARAM-DEF":
        case "INSTANCE-REFERENCE-DEF":
        case "ECUC-INSTANCE-REFERENCE-DEF":
          {
            isRefParameter = true;
            return EnumParameterType.INSTANCE_REF;
          }
        case "CHOICE-REFERENCE-DEF":
        case "CHOICE-REFERENCE-PARAM-DEF":
        case "ECUC-CHOICE-REFERENCE-DEF":
          {
            isRefParameter = true;
            return EnumParameterType.CHOICE_REF;
          }
        case "STRING-PARAM-DEF":
        case "ECUC-STRING-PARAM-DEF":
        case "MULTILINE-STRING-PARAM-DEF":
        case "ECUC-MULTILINE-STRING-PARAM-DEF":
        case "DERIVED-STRING-PARAM-DEF":
          return EnumParameterType.STRING;
        case "FUNCTION-NAME-DEF":
        case "ECUC-FUNCTION-NAME-DEF":
          return EnumParameterType.FUNCTION_NAME;
        case "LINKER-SYMBOL-DEF":
        case "ECUC-LINKER-SYMBOL-DEF":
          return EnumParameterType.LINKER_SYMBOL;
        case "ENUMERATION-PARAM-DEF":
        case "DERIVED-ENUMERATION-PARAM-DEF":
        case "ECUC-ENUMERATION-PARAM-DEF":
          return EnumParameterType.ENUM;
        case "FLOAT-PARAM-DEF":
        case "ECUC-FLOAT-PARAM-DEF":
          return EnumParameterType.FLOAT;
        default:
          return EnumParameterType.UNKNOWN;
      }
    }

    /// <summary>
    /// messages must already exist; it is created in generatedCode and generateWrapper.
    /// </summary>
    private void AddMessage(IMessage message)
    {
      messages.Add(message);
    }    

    /// <summary>
    /// When the path does not exist it is retried relative to the application root; the resolved
    /// path is written back through ref even if it still does not exist.
    /// </summary>
    private static bool ConvertDefinitionFilename(ref string definitionFilename, List<string> messages)
    {
      if (!File.Exists(definitionFilename))
      {
        definitionFilename = Path.GetFullPath(FileHelper.ConvertToAbsolutePath(FileHelper.ApplicationRoot, definitionFilename));
        if (!File.Exists(definitionFilename))
        {
          string message = string.Format(torneTec.Common.EcuConfigBaseServices.Properties.Resources.ErrParameterDefinitionFileDoesNotExist + " `{0}`", definitionFilename);
          messages.Add(message);
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Same resolution as the string overload, but it reports through an IMessage and returns false
    /// when both attempts fail.
    /// </summary>
    private static bool ConvertDefinitionFilename(ref string definitionFilename, List<IMessage> messages)
    {
      bool result = true;
      if (!File.Exists(definitionFilename))
      {
        definitionFilename = Path.GetFullPath(FileHelper.ConvertToAbsolutePath(FileHelper.ApplicationRoot, definitionFilename));
        if (!File.Exists(definitionFilename))
        {
          messages.Add(new ErrParameterDefinitionFileDoesNotExist(definitionFilename));
          result = false;
        }
      }
      return result;
    }

    /// <summary>
    /// Copies messages to the caller, turning strings into messages through CSErrorBehavior, and
    /// throws for any other object type.
    /// </summary>
    private static void TransferMessages(WrapperGenerator wrapperGenerator, List<IMessage> messages)
    {
      for (int i = 0; i < wrapperGenerator.messages.Count; i++)
      {
        if (wrapperGenerator.messages[i] is string)
        {
          messages.Add(CSErrorBehavior.CreateMessage((string)wrapperGenerator.messages[i]));
        }
        else if (wrapperGenerator.messages[i] is IMessage)
        {
          messages.Add(wrapperGenerator.messages[i] as IMessage);
        }
        else
        {
          throw new Exception("Unhandled message from wrapper generator.");
        }
      }
      // Clearing lets callers transfer twice (after compiling and after instantiating) without
      // duplicates.
      wrapperGenerator.messages.Clear();
    }

    /// <summary>
    /// Example: a.xml, "/Pkg/Mod" and no interface give "a.xml;/Pkg/Mod" plus ";" and the file's
    /// last write time in ticks, so editing the file yields a new key and forces regeneration.
    /// </summary>
    private static string generateUniqueWrapperKey(string absDefFileName, string definitionReference, Type interfaceType)
    {
      string result = absDefFileName + ";" + definitionReference;

      if (interfaceType != null)
        result = result + ";" + interfaceType.FullName;
      
      if (File.Exists(absDefFileName))
        result = result + ";" + File.GetLastWriteTime(absDefFileName).Ticks;
      return result;
    }

    /// <summary>
    /// Creates the static registry on first use and returns null when the key has not been
    /// registered.
    /// </summary>
    private static Type getWrapperByKey(string uniqueWrapperKey)
    {
      Type resultType = null;
      if (createdModuleWrapper == null)
      {
        createdModuleWrapper = new Dictionary<string, Type>();        
      }
      
      if (createdModuleWrapper.ContainsKey(uniqueWrapperKey))
      {
        resultType = createdModuleWrapper[uniqueWrapperKey];
      }
      return resultType;
    }

    /// <summary>
    /// Overwrites an existing entry, so the latest generated type for a key wins.
    /// </summary>
    private static void registerGeneratedWrapper(string uniqueWrapperKey, Type wrapper)
    {
      if (createdModuleWrapper == null)
      {
        createdModuleWrapper = new Dictionary<string, Type>();
      }

      if (createdModuleWrapper.ContainsKey(uniqueWrapperKey))
      {
        createdModuleWrapper[uniqueWrapperKey] = wrapper;
      }
      else
      {
        createdModuleWrapper.Add(uniqueWrapperKey, wrapper);
      }
    }

    /// <summary>
    /// registry for all wrappers created with wrapper.CreateNewModuleClass()
    /// with uniqueRef = filename;refname;interfaceType
    ///   where interfaceType = null if wrapper = CreateNewModuleClass(string definitionFilename, string definitionReference, ModuleManager moduleManager, out List&lt;IMessage&gt; messages)
    /// </summary>
    private static Dictionary<string, Type> createdModuleWrapper;

    /// <summary>
    /// Finds the first type whose direct base class is Module and constructs it with moduleManager;
    /// returns null when no assembly was compiled.
    /// </summary>
    private Module CreateNewModuleClass(Assembly moduleAssembly, ModuleManager moduleManager)
    {
      Module module = null;
      if (moduleAssembly != null)
      {
        Type[] exportedTypes = moduleAssembly.GetTypes();
        Type moduleType = null;
        foreach (Type type in exportedTypes)
        {
          if (type.BaseType == typeof(Module))
          {
            moduleType = type;
            break;
          }
        }
        object[] args = new object[]{moduleManager};
        // Relies on the generated module constructor taking exactly one ModuleManager.
        module = (Module) Activator.CreateInstance(moduleType, args);
      }
      return module;
    }

    #region Public methods

    /// <summary>
    /// Stream variant: no path resolution and no cache, so every call generates and compiles anew;
    /// a definition reference missing from the stream yields a message and null.
    /// </summary>
    static public IModule CreateNewModuleClass(Stream parameterDefinition, string definitionReference, Type interfaceType, ModuleManager moduleManager, out List<IMessage> messages)
    {
      messages = new List<IMessage>();
      Dictionary<string, XmlNode> modules;
      modules = WrapperGenerator.GetModules(parameterDefinition);
      XmlNode xmlModuleNode;
      Assembly moduleAssembly = null;
      WrapperGenerator wrapperGenerator = null;
      // Lookup uses the package path key built by getModules, e.g. "/Pkg/Mod".
      if (modules.TryGetValue(definitionReference, out xmlModuleNode))
      {
        wrapperGenerator = new WrapperGenerator(xmlModuleNode, interfaceType);
        moduleAssembly = wrapperGenerator.GenerateWrapper(interfaceType);
        TransferMessages(wrapperGenerator, messages);
      }
      else
      {
        messages.Add(new ErrParamDefNotFoundInStream(definitionReference));
      }

      Module module = null;
      // Only reached when compilation produced an assembly; messages from instantiation are
      // transferred afterwards.
      if (moduleAssembly != null)
      {
        module = wrapperGenerator.CreateNewModuleClass(moduleAssembly, moduleManager);
        TransferMessages(wrapperGenerator, messages);
      }
      return module;
    }

    /// <summary>
    /// Creates the new module class.
    /// </summary>
    /// <param name="definitionFilename">The definition filename.</param>
    /// <param name="definitionReference">The definition reference.</param>
    /// <param name="interfaceType">Type of the interface.</param>
    /// <param name="moduleManager">The module manager.</param>
    /// <param name="messages">The messages.</param>
    static public IModule CreateNewModuleClass(string definitionFilename, string definitionReference, Type interfaceType, ModuleManager moduleManager, out List<IMessage> messages)
    {
      messages = new List<IMessage>();
      // A missing file returns null after adding a message; otherwise definitionFilename now holds
      // the resolved path used for the cache key.
      if (!ConvertDefinitionFilename(ref definitionFilename, messages))
        return null;

      string uniqueWrapperKey = generateUniqueWrapperKey(definitionFilename, definitionReference, interfaceType);
      Type moduleType = getWrapperByKey(uniqueWrapperKey);
      // A cached type is instantiated directly with moduleManager, skipping parsing and
      // compilation.
      if (moduleType != null)
      {
        object[] args = new object[] { moduleManager };
        return Activator.CreateInstance(moduleType, args) as IModule;
      }
      
      Dictionary<string, XmlNode> modules = GetModules(definitionFilename);
      XmlNode xmlModuleNode;
      Assembly moduleAssembly = null;
      WrapperGenerator wrapperGenerator = null;
      if (modules.TryGetValue(definitionReference, out xmlModuleNode))
      {
        wrapperGenerator = new WrapperGenerator(xmlModuleNode, interfaceType);
        moduleAssembly = wrapperGenerator.GenerateWrapper(interfaceType);
        TransferMessages(wrapperGenerator, messages);
      }
      else
      {
        messages.Add(new ErrParamDefNotFound(definitionReference, definitionFilename));
      }

      Module module = null;
      if (moduleAssembly != null)
      {
        module = wrapperGenerator.CreateNewModuleClass(moduleAssembly, moduleManager);
        TransferMessages(wrapperGenerator, messages);
      }
      // Only successfully created modules are cached, under the key built before generation.
      if(module != null)
        registerGeneratedWrapper(uniqueWrapperKey, module.GetType());
      return module;
    }

    /// <summary>Creates a new module class (Wrapper class which is derived of Module), if <code>moduleManager</code> is specified. 
    /// This wrapper class is generated, compiled and instantiated if an additional <code>ModuleManager</code> object is passed here.
    /// The <code>ModuleManager</code> will be stored in the wrapper class <b>Module</b> (here named <code>Module_WC</code> 
    /// and can be accessed via the property <b>ImportModuleManager</b> </summary>    
    static public IModule CreateNewModuleClass(string definitionFilename, string definitionReference, ModuleManager moduleManager, out List<IMessage> messages)
    {
      messages = new List<IMessage>();

      // Same flow as the interface overload, but interfaces are generated for every class and both
      // units share one namespace.
      if (!ConvertDefinitionFilename(ref definitionFilename, messages))
      {
        return null;
      }
      string uniqueWrapperKey = generateUniqueWrapperKey(definitionFilename, definitionReference, null);
      Type moduleType = getWrapperByKey(uniqueWrapperKey);
      if (moduleType != null)
      {
        object[] args = new object[] { moduleManager };
        return Activator.CreateInstance(moduleType, args) as IModule;
      }

      Dictionary<string, XmlNode> modules = GetModules(definitionFilename);
      XmlNode xmlModuleNode;
      if (!modules.TryGetValue(definitionReference, out xmlModuleNode))
      {
        messages.Add(new ErrParamDefNotFound(definitionReference, definitionFilename));
        return null;        
      }
      // The namespace is derived from the reference: "/Pkg/Mod" gives Pkg.Mod.
      string wrapperNamespace = definitionReference.Substring(1).Replace('/', '.');
      WrapperGenerator wrapperGenerator = new WrapperGenerator(xmlModuleNode, wrapperNamespace);
      // Passing null compiles without checking earlier messages; a null assembly makes
      // CreateNewModuleClass return null.
      Assembly moduleAssembly = wrapperGenerator.GenerateWrapper(null);
      TransferMessages(wrapperGenerator, messages);
      IModule result = wrapperGenerator.CreateNewModuleClass(moduleAssembly, moduleManager);
      if (result != null)
        registerGeneratedWrapper(uniqueWrapperKey, result.GetType());
      return result;
    }

    /// <summary>Creates a new module class (Wrapper class which is derived of Module), 
    /// if <code>moduleManager</code> is specified. 
    /// This wrapper class is generated, compiled and instantiated 
    /// if an additional <code>ModuleManager</code> object is passed here. 
    /// The <code>ModuleManager</code> will be stored in the wrapper class 
    /// <b>Module</b> (here named <code>Module_WC</code> 
    /// and can be accessed via the property <b>ImportModuleManager</b></summary>
    /// <param name="moduleNode">The module node of Source-file as an xml-node</param>
    /// <param name="moduleManager">The module manager</param>
    /// <param name="messages">The list of messages as an out parameter</param>
    /// <returns>Module</returns>    
    static public IModule CreateNewModuleClass(XmlNode moduleNode, ModuleManager moduleManager, out List<IMessage> messages)
    {
      messages = new List<IMessage>();
      // The definition file is taken from the node's document location and is used for the cache
      // key, so the node must come from a loaded file.
      string definitionFilename = new Uri(moduleNode.BaseURI).LocalPath;
      if (!ConvertDefinitionFilename(ref definitionFilename, messages))
      {
        return null;
      }
      // This path counts every ancestor with a SHORT-NAME, not only packages.
      string definitionReference = getDefinitonRef(moduleNode);
      string uniqueWrapperKey = generateUniqueWrapperKey(definitionFilename, definitionReference, null);
      Type moduleType = getWrapperByKey(uniqueWrapperKey);
      if (moduleType != null)
      {
        object[] args = new object[] { moduleManager };
        return Activator.CreateInstance(moduleType, args) as IModule;
      }

      // Classes and interfaces go into a namespace named after the module's short name.
      WrapperGenerator wrapperGenerator = new WrapperGenerator(moduleNode);
      // Compiles only when generation left no messages; otherwise module is null and the messages
      // are transferred below.
      Assembly assembly = wrapperGenerator.GenerateWrapper();
      IModule module = wrapperGenerator.CreateNewModuleClass(assembly, moduleManager);
      TransferMessages(wrapperGenerator, messages);
      if (module != null)
        registerGeneratedWrapper(uniqueWrapperKey, module.GetType());
      return module;
    }

    #endregion

    /// <summary>
    /// Adds a parsing message with file name and, for line-aware elements, the line number, then
    /// throws RegularExceptions when the child is missing or has empty text.
    /// </summary>
    private void checkIsXmlChildElementNullOrEmpty(XmlElement parent, XML_CHILD_ELEMENT childElementType)
    {
      string xmlElementName = "";
      switch (childElementType)
      {
        case XML_CHILD_ELEMENT.SHORT_NAME:
          xmlElementName = "SHORT-NAME";
          break;
        default:
          break;
      }
      // Only SHORT-NAME is mapped; any other value searches for a child with an empty name, which
      // is never found.
      XmlElement childElement = parent[xmlElementName];
      if (childElement == null || string.IsNullOrEmpty(childElement.InnerText))
      {
        // Line numbers exist only for elements loaded through LineInfoDocument; others report an
        // empty line.
        LineInfoElement lineInfoElement = parent as LineInfoElement;
        string strLine = "";
        string strXmlElement = parent.Name;
        string strChildElement = "<" + xmlElementName + ">";
        string fileName = Path.GetFileName(parent.OwnerDocument.BaseURI);
        string url = "<url>" + fileName + "</url>";
        //find line number
        if (lineInfoElement != null)
        {
          strLine = lineInfoElement.LineNumber.ToString();
        }
        
        IMessage error = new ErrMsgParsingXmlDocumentFailedInvalidChildElement(fileName, url, strChildElement, strXmlElement, strLine);
        AddMessage(error);
        // generatedCode catches this exception type and returns false without adding a second
        // message.
        throw new RegularExceptions();
      }
    }

    #region for testing

    /// <summary>
    /// Only used for testing!
    /// </summary>
    static public bool GenerateSourceFile(string definitionFilename, string definitionReference, string outputPath, string classNamespace, GenerateSourceType type)
    {
      if (!File.Exists(definitionFilename))
      {
        definitionFilename = Path.GetFullPath(FileHelper.ConvertToAbsolutePath(FileHelper.ApplicationRoot, definitionFilename));
        if (!File.Exists(definitionFilename))
        {
          return false;
        }
      }
      Dictionary<string, XmlNode> modules = GetModules(definitionFilename);
      // The indexer throws KeyNotFoundException when the reference is not in the file.
      XmlNode xmlModuleNode = modules[definitionReference];
      string[] definitionReferenceSplited = definitionReference.Split('/');
      // The namespace is classNamespace plus the last path segment, e.g. Gen and "/Pkg/Mod" give
      // Gen.Mod.
      WrapperGenerator wrapperGenerator = new WrapperGenerator(xmlModuleNode, classNamespace + "." + definitionReferenceSplited[definitionReferenceSplited.Length - 1]);
      return wrapperGenerator.GenerateSourceFile(outputPath, type);
    }
    #endregion

    internal static void GenerateWarningDisablePragma(CSharpCodeProvider provider, TextWriter writer, CodeGeneratorOptions options)
    {
      CodeSnippetCompileUnit unit = new CodeSnippetCompileUnit("// disable warning about missing XML comments" + Environment.NewLine + "#pragma warning disable 1591" + Environment.NewLine);
      provider.GenerateCodeFromCompileUnit(unit, writer, options);
    }

    /// <summary>
    /// Names of types exported in the supplied interface namespace; null until generatedCode runs
    /// in class mode.
    /// </summary>
    private List<string> existingInterfaces = null;
    /// <summary>
    /// Every type name declared in this run, used by buildUnifiedName to add numeric suffixes.
    /// </summary>
    private List<string> declarations = null;
  }
}
