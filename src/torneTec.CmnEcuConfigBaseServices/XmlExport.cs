/*
 * Turns an array of Module objects into an AUTOSAR XML document of package, module configuration,
 * container, parameter and reference elements. Export builds or reuses the AUTOSAR root,
 * TOP-LEVEL-PACKAGES and the AR-PACKAGE chain from each module's path, then writes a
 * MODULE-CONFIGURATION and hands each top container to ExportContainerAndSubcontainer. That method
 * recurses through the container tree and calls ExportContainerBase, which reads the container's
 * property descriptors and passes them to ExportParameters and ExportRefParameters. Failures
 * inside these steps are caught and recorded through InvokeMessageSend into the static result,
 * which Export replaces for every module and attaches to that module when it is done.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using torneTec.CmnEcuConfigBaseServices.Messages;

namespace torneTec.CmnEcuConfigBaseServices
{
	/// <summary>
	/// Holds no instance state: every member is static, so all calls share the two fields below.
	/// </summary>
	public class XmlExport
	{
		/// <summary>
		/// Message sink for the module being exported; Export assigns a new ImportExportResult per
		/// module before any container is written, and InvokeMessageSend adds to whichever object
		/// is current.
		/// </summary>
		private static ImportExportResult result = null;
		/// <summary>
		/// Version parsed from the current module's namespace URI, reassigned for every module; it
		/// decides whether the elements gated at 3.0.0 are written.
		/// </summary>
		internal static VersionNumber AutosarVersion = null;

		/// <summary>
		/// Export a list of modules into a xml document.
		/// </summary>
		/// <param name="modules">A list of modules.</param>
		/// <param name="document">Output parameter for a xml document.</param>
		public static void Export(Module[] modules, out XmlDocument document)
		{
			// Passing Guid.Empty means getUuid never derives a UUID, so only modules and
			// containers with their own AutosarUuid get a UUID attribute.
			Export(modules, out document, Guid.Empty);
		}

		/// <summary>
		/// Export a list of modules into a xml document.
		/// </summary>
		/// <param name="modules">A list of modules.</param>
		/// <param name="document">Output parameter for a xml document.</param>
		/// <param name="projectGuid">Guid of the project to generate the uuids</param>
		public static void Export(Module[] modules, out XmlDocument document, Guid projectGuid)
		{
			// The document is created before the guard, so a null or empty module array returns an
			// empty document with no declaration and no root.
			document = new XmlDocument();

			if (modules != null && modules.Length > 0)
			{
				// Only the first module's namespace is tested; the exception is thrown before
				// anything is added to the document.
				if (string.IsNullOrEmpty(modules[0].NamespaceURI))
				{
					throw new Exception("Namespace not set");
				}

				// Create XML-Node called .Declaration
				XmlDeclaration declaration = document.CreateXmlDeclaration("1.0", "UTF-8", null);
				// PrependChild keeps the declaration as the first node.
				document.PrependChild(declaration);

				// Creat the root node called "AUTOSAR".
				foreach (Module module in modules)
				{
					// XPath cannot match elements in a default namespace without a prefix, so the
					// "ns" prefix is mapped to the module namespace for the SHORT-NAME lookup
					// further down.
					XmlNamespaceManager nsmgr = new XmlNamespaceManager(document.NameTable);

					nsmgr.AddNamespace("ns", module.NamespaceURI);

					// Autosar element is root element
					XmlElement autosarElement = document["AUTOSAR"];

					// setting namespace
					if (autosarElement == null)
					{
						// The root is created only while the document has none, so xmlns and
						// xsi:schemaLocation come from the first module and later modules reuse
						// that root.
						autosarElement = document.CreateElement("AUTOSAR", module.NamespaceURI);
						document.AppendChild(autosarElement);
						XmlAttribute schemaLocationAttribute = document.CreateAttribute("xmlns");
						schemaLocationAttribute.Value = module.NamespaceURI;
						autosarElement.Attributes.Append(schemaLocationAttribute);
						// InsertAfter places schemaLocation directly behind the xmlns attribute so
						// the attribute order is xmlns first.
						XmlAttribute schemaInstanceAttribute = document.CreateAttribute("xsi", "schemaLocation", module.SchemaInstanceNamespace);
						schemaInstanceAttribute.Value = module.SchemaLocation;
						autosarElement.Attributes.InsertAfter(schemaInstanceAttribute, schemaLocationAttribute);
					}

					AutosarVersion = new VersionNumber(module.NamespaceURI);

					// Looked up by local name and namespace so a later module reuses the
					// TOP-LEVEL-PACKAGES created for an earlier one.
					XmlElement topLevelPackagesElement = autosarElement["TOP-LEVEL-PACKAGES", module.NamespaceURI];
					if (topLevelPackagesElement == null)
					{
						topLevelPackagesElement = document.CreateElement(null, "TOP-LEVEL-PACKAGES", module.NamespaceURI);
						autosarElement.AppendChild(topLevelPackagesElement);
					}

					result = new ImportExportResult();

					// Get Path
					string[] paths = null;
					// ARPath wins over QualifiedName; after the split the last segment is the
					// module short name and the earlier non-empty segments are package names, e.g.
					// "/ECUC/Can" gives ["", "ECUC", "Can"].
					if (!string.IsNullOrEmpty(module.ARPath))
					{
						paths = module.ARPath.Split('/');
					}
					else
					{
						paths = module.QualifiedName.Split('/');
					}

					// A module without package goes to the default package, as in Module.CreateQualifiedName
					if (paths.Take(paths.Length - 1).All(string.IsNullOrEmpty))
					{
						// Reached when every segment before the last is empty: "Can" gives ["Can"]
						// (Take(0) is empty and All is true) and "/Can" gives ["", "Can"]; both
						// become ["ECUC", "Can"], so at least one package name always precedes the
						// short name.
						paths = new[] { "ECUC", paths[paths.Length - 1] };
					}

					#region Add sub packages

					// False for the first non-empty segment so that package goes directly under
					// TOP-LEVEL-PACKAGES; every later segment is nested in a SUB-PACKAGES of the
					// previous package.
					bool useSubPackages = false;
					XmlElement parentElement = topLevelPackagesElement;
					XmlElement arPackageElement = null;
					XmlElement shortNameElement = null;


					// Stops before the last segment because that one is the module short name, not
					// a package.
					for (int i = 0; i < paths.Length - 1; i++)
					{
						string path = paths[i];

						// Skips empty segments such as the one produced by a leading slash or by
						// "//".
						if (string.IsNullOrEmpty(path))
						{
							continue;
						}

						if (useSubPackages)
						{
							// Reuses the package's SUB-PACKAGES element when an earlier module
							// already created it.
							arPackageElement = parentElement["SUB-PACKAGES", module.NamespaceURI];

							if (arPackageElement == null)
							{
								arPackageElement = document.CreateElement(null, "SUB-PACKAGES", module.NamespaceURI);
								parentElement.AppendChild(arPackageElement);
							}

							parentElement = arPackageElement;

							useSubPackages = true;

						}
						else
						{
							useSubPackages = true;
						}

						XmlNode xmlNode = null;
						// Searches only direct AR-PACKAGE children of the current parent for a
						// matching SHORT-NAME, so modules with paths "/ECUC/Can" and "/ECUC/Dio"
						// end up in one shared ECUC package.
						foreach (XmlNode shortNameNode in parentElement.SelectNodes("./ns:AR-PACKAGE/ns:SHORT-NAME", nsmgr))
						{
							if (shortNameNode.InnerText == path)
							{
								xmlNode = shortNameNode;
								break;
							}
						}

						if (xmlNode != null)
						{
							// The matched node is SHORT-NAME, so its parent is the AR-PACKAGE to
							// descend into.
							arPackageElement = xmlNode.ParentNode as XmlElement;
						}
						else
						{
							arPackageElement = document.CreateElement(null, "AR-PACKAGE", module.NamespaceURI);
							parentElement.AppendChild(arPackageElement);
							shortNameElement = document.CreateElement(null, "SHORT-NAME", module.NamespaceURI);
							shortNameElement.InnerText = path;
							arPackageElement.AppendChild(shortNameElement);
						}

						parentElement = arPackageElement;

					}
					#endregion

					// After the default-package step at least one non-empty package segment
					// exists, so the loop has set arPackageElement to the innermost package here.
					XmlElement elementsElement = arPackageElement["ELEMENTS", module.NamespaceURI];
					XmlElement subPackagesElement = arPackageElement["SUB-PACKAGES", module.NamespaceURI];

					if (elementsElement == null)
					{
						elementsElement = document.CreateElement(null, "ELEMENTS", module.NamespaceURI);

						// ELEMENTS is inserted ahead of an existing SUB-PACKAGES so the package
						// keeps its elements before its sub-packages.
						if (subPackagesElement != null)
						{
							arPackageElement.InsertBefore(elementsElement, subPackagesElement);
						}
						else
						{
							arPackageElement.AppendChild(elementsElement);
						}
					}

					// Each module adds its own MODULE-CONFIGURATION, appended after those of
					// earlier modules in the same package.
					XmlElement moduleConfig = document.CreateElement(null, "MODULE-CONFIGURATION", module.NamespaceURI);
					elementsElement.AppendChild(moduleConfig);

					// Uses the module's AutosarUuid, or one derived from the project guid and
					// qualified name; a null or empty result leaves the attribute out.
					string moduleUuid = getUuid(module, projectGuid);
					//only add uuid attribute if not empty
					if (!String.IsNullOrEmpty(moduleUuid))
					{
						XmlAttribute uuidAttribut = document.CreateAttribute("UUID");
						uuidAttribut.InnerText = moduleUuid;
						moduleConfig.Attributes.Append(uuidAttribut);
					}

					// The short name is the last path segment, e.g. "Can" for "/ECUC/Can".
					string moduleShortname = paths[paths.Length - 1];

					shortNameElement = document.CreateElement(null, "SHORT-NAME", module.NamespaceURI);
					shortNameElement.InnerText = moduleShortname;
					moduleConfig.AppendChild(shortNameElement);


					// Description, admin data, definition ref and the 3.0 elements are appended in
					// this order after SHORT-NAME, so moving these calls changes element order in
					// the output.
					if (!string.IsNullOrEmpty(module.Description))
					{
						ExportDescription(document, moduleConfig, module.Description);
					}

					// String and file attributes go into the same ADMIN-DATA/SDGS, because the
					// second call finds and reuses what the first created.
					if (module.CustomStringAttributes != null && module.CustomStringAttributes.Count > 0)
					{
						ExportCustomAttributes(document, moduleConfig, module.CustomStringAttributes);
					}

					if (module.CustomFileAttributes != null && module.CustomFileAttributes.Count > 0)
					{
						ExportCustomAttributes(document, moduleConfig, module.CustomFileAttributes);
					}

					XmlElement definitionRef = document.CreateElement(null, "DEFINITION-REF", module.NamespaceURI);
					// The DEST attribute is added before the reference text is set.
					ImportExportBase.AppendDestAttribute(document, EnumDestType.MODULE_DEF, definitionRef);
					definitionRef.InnerXml = ImportExportBase.GetAttributeDefinitionRef(module);
					moduleConfig.AppendChild(definitionRef);

					//AUTOSAR 3.0 or higher
					if ((AutosarVersion != null) && (AutosarVersion.CompareTo("3.0.0") >= 0))
					{
						// A NULL variant writes nothing; otherwise underscores in the enum name
						// become hyphens, so a member named X_Y is written as X-Y.
						EnumModuleSupportedConfigVariants variant = module.ConfigurationVariant;
						if (EnumModuleSupportedConfigVariants.NULL != variant)
						{
							XmlElement implConfigVariant = document.CreateElement(null, "IMPLEMENTATION-CONFIG-VARIANT", module.NamespaceURI);
							implConfigVariant.InnerText = variant.ToString().Replace('_', '-');
							moduleConfig.AppendChild(implConfigVariant);
						}
					}

					//AUTOSAR 3.0 or higher
					if ((!string.IsNullOrEmpty(module.ImplementationRef)) && (AutosarVersion.CompareTo("3.0.0") >= 0))
					{
						// Written only when an implementation reference is set; its DEST is fixed
						// to BSW-IMPLEMENTATION.
						XmlElement moduleDescriptionRef = document.CreateElement(null, "MODULE-DESCRIPTION-REF", module.NamespaceURI);
						ImportExportBase.AppendValueDestAttribute(document, "BSW-IMPLEMENTATION", moduleDescriptionRef);
						moduleDescriptionRef.InnerXml = module.ImplementationRef;
						moduleConfig.AppendChild(moduleDescriptionRef);
					}

					// One CONTAINERS element serves all top containers of the module.
					XmlElement containers = document.CreateElement(null, "CONTAINERS", module.NamespaceURI);

					foreach (IContainerHome container in module.Containers)
					{
						ExportContainerAndSubcontainer(document, containers, container, projectGuid);

						// CONTAINERS joins the module only once a container has written a node
						// into it, so a module whose containers produce nothing gets no empty
						// CONTAINERS element.
						if (containers.HasChildNodes)
						{
							moduleConfig.AppendChild(containers);
						}
					}

					// Hands the collected messages and error and warning counts to the caller
					// through the module.
					module.ImportExportResult = result;
				}
			}
		}

		/// <summary>
		/// Returns the module's own AutosarUuid when set; otherwise a UUID derived from project
		/// guid and qualified name when the guid is non-empty; otherwise the empty or null
		/// AutosarUuid, which callers treat as "no UUID". A null module gives an empty string.
		/// </summary>
		private static string getUuid(Module module, Guid projectGuid)
		{
			string result = string.Empty;

			if (module != null)
			{
				result = module.AutosarUuid;
				if ((string.IsNullOrEmpty(result)) && (projectGuid != Guid.Empty))
				{
					result = Uuid.NewUuid(projectGuid, module.QualifiedName).ToString();
				}
			}

			return result;
		}

		/// <summary>
		/// Same rules as the module overload, but the derived UUID uses the container's short
		/// qualified name from GetQualifiedName(false).
		/// </summary>
		private static string getUuid(ContainerBase container, Guid projectGuid)
		{
			string result = string.Empty;

			if (container != null)
			{
				result = container.AutosarUuid;
				if ((string.IsNullOrEmpty(result)) && (projectGuid != Guid.Empty))
				{
					result = Uuid.NewUuid(projectGuid, container.GetQualifiedName(false)).ToString();
				}
			}

			return result;
		}

		/// <summary>
		/// Export Description for PDX-Elements
		/// </summary>
		private static void ExportDescription(XmlDocument sdpc, XmlElement xmlElement, string description)
		{
			// PDX Element Description
			XmlElement desc = sdpc.CreateElement(null, "DESC", xmlElement.NamespaceURI);
			// The text goes in through InnerText, so it is escaped rather than parsed, and it is
			// wrapped as DESC/L-2 with L="FOR-ALL".
			xmlElement.AppendChild(desc);
			XmlElement l2 = sdpc.CreateElement(null, "L-2", xmlElement.NamespaceURI);
			l2.InnerText = description;
			desc.AppendChild(l2);
			XmlAttribute l = sdpc.CreateAttribute("L");
			l.InnerText = "FOR-ALL";
			l2.Attributes.Append(l);
		}

		private static void ExportCustomAttributes(XmlDocument sdpc, XmlElement xmlElement, IList customAttributes)
		{
			// An empty list adds nothing, not even an empty ADMIN-DATA.
			if (customAttributes.Count <= 0)
			{
				return;
			}

			// An existing ADMIN-DATA is reused; AppendChild on a node that is already a child
			// moves it to the end instead of duplicating it.
			XmlElement adminData = xmlElement["ADMIN-DATA", xmlElement.NamespaceURI];
			if (adminData == null)
			{
				adminData = sdpc.CreateElement(null, "ADMIN-DATA", xmlElement.NamespaceURI);
			}

			xmlElement.AppendChild(adminData);

			// Likewise SDGS is reused so all attributes of one element share a single SDGS.
			XmlElement sdgs = adminData["SDGS", xmlElement.NamespaceURI];
			if (sdgs == null)
			{
				sdgs = sdpc.CreateElement(null, "SDGS", xmlElement.NamespaceURI);
			}

			adminData.AppendChild(sdgs);

			foreach (CustomAttribute customAttribute in customAttributes)
			{
				XmlElement sdg = sdpc.CreateElement(null, "SDG", xmlElement.NamespaceURI);
				sdgs.AppendChild(sdg);

				XmlAttribute sdgGid = sdpc.CreateAttribute("GID");

				// The GID of the group depends only on the runtime type: CustomStringAttribute
				// gets taggedStringValue, any other CustomAttribute gets taggedFileUri.
				if (customAttribute is CustomStringAttribute)
				{
					sdgGid.InnerText = @"edve:taggedStringValue";
				}
				else
				{
					sdgGid.InnerText = @"edve:taggedFileUri";
				}

				sdg.Attributes.Append(sdgGid);

				// Each attribute becomes one SDG holding one SD whose GID is the attribute name
				// and whose text is the value.
				XmlElement sd = sdpc.CreateElement(null, "SD", xmlElement.NamespaceURI);
				sdg.AppendChild(sd);

				XmlAttribute sdGid = sdpc.CreateAttribute("GID");
				sdGid.InnerText = customAttribute.AttributeName;
				sd.Attributes.Append(sdGid);

				sd.InnerText = customAttribute.AttributeValue;
			}

		}

		/// <summary>
		/// Export the container and its sub containers.
		/// </summary>
		/// <param name="document"></param>
		/// <param name="parent"></param>
		/// <param name="container"></param>
		/// <param name="projectGuid"></param>
		private static void ExportContainerAndSubcontainer(XmlDocument document, XmlElement parent, IContainerHome container, Guid projectGuid)
		{
			// Multi-value containers get no CONTAINER of their own; the else branch below writes
			// their children straight into the same parent.
			if (!(container is IMultiValueContainer))
			{
				XmlElement rootContainerNode = null;
				XmlElement rootShortNameNode = null;
				XmlElement rootDefinitionRefNode = null;

				// Choice containers are written as one CONTAINER whose DEFINITION-REF names the
				// selected choice, and the method returns without taking the regular path below.
				if (((ContainerBase)container).ContainerType.Equals(EnumContainerType.CHOICE_CONTAINER))
				{
					string attributeDefinitionRef = ImportExportBase.GetAttributeDefinitionRef(container);
					string lastDefinitionRefPart = ImportExportBase.GetLastDefinitionRefPart(attributeDefinitionRef);

					// The selected choice is read by reflection from a property named "Choice"
					// plus the last definition ref part; if that part is "Sel", the property read
					// is "ChoiceSel".
					object choice = Reflector.GetProperty(container, "Choice" + lastDefinitionRefPart);
					try
					{
						rootContainerNode = document.CreateElement(null, "CONTAINER", parent.NamespaceURI);
						parent.AppendChild(rootContainerNode);

						rootShortNameNode = document.CreateElement(null, "SHORT-NAME", parent.NamespaceURI);
						rootShortNameNode.InnerText = (string)Reflector.CallMethod(container, "GetName", new object[0]);
						rootContainerNode.AppendChild(rootShortNameNode);

						string containerUuid = getUuid(container as ContainerBase, projectGuid);
						//only add uuid attribute if not empty
						if (!String.IsNullOrEmpty(containerUuid))
						{
							XmlAttribute uuidAttribut = document.CreateAttribute("UUID");
							uuidAttribut.InnerText = containerUuid;
							rootContainerNode.Attributes.Append(uuidAttribut);
						}

						if (!string.IsNullOrEmpty(((ContainerBase)container).Description))
						{
							ExportDescription(document, rootContainerNode, ((ContainerBase)container).Description);
						}

						IUserAttributeProvider attrProvider = container as IUserAttributeProvider;
						if (attrProvider != null)
						{
							ExportCustomAttributes(document, rootContainerNode, attrProvider.CustomStringAttributes);
							ExportCustomAttributes(document, rootContainerNode, attrProvider.CustomFileAttributes);
						}

						rootDefinitionRefNode = document.CreateElement(null, "DEFINITION-REF", parent.NamespaceURI);
						ImportExportBase.AppendDestAttribute(document, EnumDestType.CHOICE_CONTAINER_DEF, rootDefinitionRefNode);
						// The choice name is appended to the container's own definition ref,
						// giving "<container ref>/<choice>".
						rootDefinitionRefNode.InnerText = ImportExportBase.GetAttributeDefinitionRef(container) + "/" + choice.ToString();
						rootContainerNode.AppendChild(rootDefinitionRefNode);

					}
					catch (Exception ex)
					{
						// A failure is recorded as an error and export continues; nodes appended
						// before the exception stay in the document.
						InvokeMessageSend(new ErrExportChoiceContainer(attributeDefinitionRef, ex.Message));
					}
					// Only the child whose name equals the choice is used, and only its first
					// sub-container's parameters and references are written, directly into the
					// choice CONTAINER rather than as SUB-CONTAINERS.
					if (container.Containers.Length > 0)
					{
						foreach (IContainerHome lContainer in container.Containers)
						{
							string name = ((ContainerBase)lContainer).GetName();
							if (name.Equals((choice).ToString()) && container is ContainerBase
								&& lContainer.Containers.Length > 0)
							{
								ExportContainerBase(lContainer.Containers[0], document, rootContainerNode);
							}
						}
					}

					return;
				}

				// Read outside the try so the catch can name the failing definition ref.
				string attributeDefinitionRef2 = ImportExportBase.GetAttributeDefinitionRef(container);

				try
				{
					ContainerBase xmlContainer = container as ContainerBase;
					rootContainerNode = document.CreateElement(null, "CONTAINER", parent.NamespaceURI);
					parent.AppendChild(rootContainerNode);

					rootShortNameNode = document.CreateElement(null, "SHORT-NAME", parent.NamespaceURI);
					// The short name is obtained by calling GetName through reflection.
					rootShortNameNode.InnerText = (string)Reflector.CallMethod(container, "GetName", new object[0]);
					rootContainerNode.AppendChild(rootShortNameNode);

					string containerUuid = getUuid(xmlContainer, projectGuid);
					//only add uuid attribute if not empty
					if (!String.IsNullOrEmpty(containerUuid))
					{
						XmlAttribute uuidAttribut = document.CreateAttribute("UUID");
						uuidAttribut.InnerText = containerUuid;
						rootContainerNode.Attributes.Append(uuidAttribut);
					}

					if (!string.IsNullOrEmpty(((ContainerBase)container).Description))
					{
						ExportDescription(document, rootContainerNode, ((ContainerBase)container).Description);
					}

					if (xmlContainer.CustomStringAttributes != null && xmlContainer.CustomStringAttributes.Count > 0)
					{
						ExportCustomAttributes(document, rootContainerNode, xmlContainer.CustomStringAttributes);
					}

					if (xmlContainer.CustomFileAttributes != null && xmlContainer.CustomFileAttributes.Count > 0)
					{
						ExportCustomAttributes(document, rootContainerNode, xmlContainer.CustomFileAttributes);
					}

					rootDefinitionRefNode = document.CreateElement(null, "DEFINITION-REF", parent.NamespaceURI);
					// Regular containers use the PARAM_CONF_CONTAINER_DEF destination, unlike the
					// CHOICE_CONTAINER_DEF used above.
					ImportExportBase.AppendDestAttribute(document, EnumDestType.PARAM_CONF_CONTAINER_DEF, rootDefinitionRefNode);
					rootDefinitionRefNode.InnerText = attributeDefinitionRef2;
					rootContainerNode.AppendChild(rootDefinitionRefNode);
				}
				catch (Exception ex)
				{
					InvokeMessageSend(new ErrExportContainer(attributeDefinitionRef2, ex.Message));
				}

				// Parameters and references are appended after DEFINITION-REF and before
				// SUB-CONTAINERS, which is the element order this produces.
				if (container is ContainerBase)
				{
					ExportContainerBase(container, document, rootContainerNode);
				}

				// Every child, including multi-value ones that flatten their own children, is
				// written into one SUB-CONTAINERS element by recursion.
				if (container.Containers.Length > 0)
				{
					XmlElement subcontainers = document.CreateElement(null, "SUB-CONTAINERS",
															parent.NamespaceURI);
					rootContainerNode.AppendChild(subcontainers);

					foreach (IContainerHome lContainer in container.Containers)
					{
						ExportContainerAndSubcontainer(document, subcontainers, lContainer, projectGuid);
					}
				}
			}
			else if (container != null && container.Containers != null)
			{
				// Children of a multi-value container are exported into the caller's parent
				// element, so they appear as siblings there.
				foreach (IContainerHome subContainer in container.Containers)
				{
					ExportContainerAndSubcontainer(document, parent, subContainer, projectGuid);
				}
			}
		}

		/// <summary>
		/// Export the container and its parameters and references.
		/// </summary>
		/// <param name="container"></param>
		/// <param name="sdpc"></param>
		/// <param name="xmlContainer"></param>
		private static void ExportContainerBase(IContainerHome container, XmlDocument sdpc, XmlElement xmlContainer)
		{
			// ImportExportBase splits the container's property descriptors into plain parameters
			// and reference parameters.
			PropertyDescriptorCollection properties = ((ContainerBase)container).GetProperties();

			#region Parameter-Values
			PropertyDescriptorCollection parameters = ImportExportBase.GetParameters(properties);
			XmlElement paraValue = sdpc.CreateElement(null, "PARAMETER-VALUES", xmlContainer.NamespaceURI);

			if (parameters.Count > 0)
			{
				ExportParameters(parameters, (ContainerBase)container, paraValue, sdpc);

				// PARAMETER-VALUES is attached only when at least one value was written, so
				// containers without exportable parameters get no empty element.
				if (paraValue.HasChildNodes)
				{
					xmlContainer.AppendChild(paraValue);
				}
			}
			#endregion

			#region Reference-Values
			PropertyDescriptorCollection refParameters = ImportExportBase.GetRefParameters(properties);
			// The variable is reused for a new REFERENCE-VALUES element, which is likewise
			// attached only if it gained children.
			paraValue = sdpc.CreateElement(null, "REFERENCE-VALUES", xmlContainer.NamespaceURI);

			if (refParameters.Count > 0)
			{
				ExportRefParameters(refParameters, (ContainerBase)container, paraValue, sdpc);

				if (paraValue.HasChildNodes)
				{
					xmlContainer.AppendChild(paraValue);
				}
			}
			#endregion
		}

		/// <summary>
		/// Export the parameters of a container.
		/// </summary>
		/// <param name="parameters"></param>
		/// <param name="container"></param>
		/// <param name="xmlParameters"></param>
		/// <param name="document"></param>
		private static void ExportParameters(PropertyDescriptorCollection parameters, ContainerBase container, XmlElement xmlParameters, XmlDocument document)
		{
			foreach (PropertyDescriptor property in parameters)
			{
				// A null property value is treated as an empty string, which the type checks below
				// then skip.
				object oValue = property.GetValue(container) == null ? string.Empty : property.GetValue(container);
				DefinitionRefAttribute definitionRef = property.Attributes[typeof(DefinitionRefAttribute)] as DefinitionRefAttribute;
				ParameterTypeAttribute parameterType = property.Attributes[typeof(ParameterTypeAttribute)] as ParameterTypeAttribute;

				// Properties without a ParameterTypeAttribute are not exported.
				if (parameterType != null)
				{
					XmlElement rootNode = null;
					XmlElement definitionRefNode = null;
					XmlElement valueNode = null;
					List<object> values = new List<object>();

					// A generic value is treated as a list and each item gets its own entry with
					// the same DEFINITION-REF; e.g. a list holding 1 and 2 for an INTEGER
					// parameter writes two INTEGER-VALUE elements.
					if (oValue.GetType().IsGenericType)
					{
						for (int index = 0; index < ((IList)oValue).Count; index++)
						{
							values.Add(((IList)oValue)[index]);
						}
					}
					else
					{
						values.Add(oValue);
					}

					try
					{
						foreach (object parameterValue in values)
						{
							switch (parameterType.ParameterType)
							{
								case EnumParameterType.BOOLEAN:
									bool bValue = false;
									// TryParse accepts "True" or "false" in any case; output is
									// always lowercase, so true becomes "True" and then "true".
									if (bool.TryParse(parameterValue.ToString(), out bValue))
									{
										definitionRefNode = document.CreateElement(null, "DEFINITION-REF", xmlParameters.NamespaceURI);
										definitionRefNode.InnerText = definitionRef.Text;
										valueNode = document.CreateElement(null, "VALUE", xmlParameters.NamespaceURI);
										ImportExportBase.AppendDestAttribute(document, EnumDestType.BOOLEAN_PARAM_DEF, definitionRefNode);
										valueNode.InnerText = bValue.ToString().ToLower();
										rootNode = document.CreateElement(null, "BOOLEAN-VALUE", xmlParameters.NamespaceURI);
									}
									break;
								case EnumParameterType.ENUM:
									// Enumeration, function name, linker symbol and string values
									// are written verbatim and skipped when empty.
									if (!string.IsNullOrEmpty(parameterValue.ToString()))
									{
										definitionRefNode = document.CreateElement(null, "DEFINITION-REF", xmlParameters.NamespaceURI);
										definitionRefNode.InnerText = definitionRef.Text;
										ImportExportBase.AppendDestAttribute(document, EnumDestType.ENUMERATION_PARAM_DEF, definitionRefNode);
										valueNode = document.CreateElement(null, "VALUE", xmlParameters.NamespaceURI);
										valueNode.InnerText = parameterValue.ToString();
										rootNode = document.CreateElement(null, "ENUMERATION-VALUE", xmlParameters.NamespaceURI);
									}
									break;
								case EnumParameterType.FLOAT:
									double fValue = 0.0;
									// Double.TryParse(string) uses the current culture; text that
									// does not parse writes nothing for this item, and formatting
									// of the written value is left to ConvertDoubleToString.
									if (Double.TryParse(parameterValue.ToString(), out fValue))
									{
										definitionRefNode = document.CreateElement(null, "DEFINITION-REF", xmlParameters.NamespaceURI);
										definitionRefNode.InnerText = definitionRef.Text;
										ImportExportBase.AppendDestAttribute(document, EnumDestType.FLOAT_PARAM_DEF, definitionRefNode);
										valueNode = document.CreateElement(null, "VALUE", xmlParameters.NamespaceURI);
										valueNode.InnerText = ImportExportBase.ConvertDoubleToString(fValue);
										rootNode = document.CreateElement(null, "FLOAT-VALUE", xmlParameters.NamespaceURI);
									}
									break;
								case EnumParameterType.FUNCTION_NAME:
									if (!string.IsNullOrEmpty(parameterValue.ToString()))
									{
										definitionRefNode = document.CreateElement(null, "DEFINITION-REF", xmlParameters.NamespaceURI);
										definitionRefNode.InnerText = definitionRef.Text;
										ImportExportBase.AppendDestAttribute(document, EnumDestType.FUNCTION_NAME_DEF, definitionRefNode);
										valueNode = document.CreateElement(null, "VALUE", xmlParameters.NamespaceURI);
										valueNode.InnerText = parameterValue.ToString();
										rootNode = document.CreateElement(null, "FUNCTION-NAME-VALUE", xmlParameters.NamespaceURI);
									}
									break;
								case EnumParameterType.INTEGER:
									long iValue = 0;
									// Text outside the Int64 range or not an integer fails to
									// parse and writes nothing; "42" is written as "42".
									if (Int64.TryParse(parameterValue.ToString(), out iValue))
									{
										definitionRefNode = document.CreateElement(null, "DEFINITION-REF", xmlParameters.NamespaceURI);
										definitionRefNode.InnerText = definitionRef.Text;
										ImportExportBase.AppendDestAttribute(document, EnumDestType.INTEGER_PARAM_DEF, definitionRefNode);
										valueNode = document.CreateElement(null, "VALUE", xmlParameters.NamespaceURI);
										valueNode.InnerText = iValue.ToString();
										rootNode = document.CreateElement(null, "INTEGER-VALUE", xmlParameters.NamespaceURI);
									}
									break;
								case EnumParameterType.LINKER_SYMBOL:
									if (!string.IsNullOrEmpty(parameterValue.ToString()))
									{
										definitionRefNode = document.CreateElement(null, "DEFINITION-REF", xmlParameters.NamespaceURI);
										definitionRefNode.InnerText = definitionRef.Text;
										ImportExportBase.AppendDestAttribute(document, EnumDestType.LINKER_SYMBOL_DEF, definitionRefNode);
										valueNode = document.CreateElement(null, "VALUE", xmlParameters.NamespaceURI);
										valueNode.InnerText = parameterValue.ToString();
										rootNode = document.CreateElement(null, "LINKER-SYMBOL-VALUE", xmlParameters.NamespaceURI);
									}
									break;
								case EnumParameterType.STRING:
									if (!string.IsNullOrEmpty(parameterValue.ToString()))
									{
										definitionRefNode = document.CreateElement(null, "DEFINITION-REF", xmlParameters.NamespaceURI);
										definitionRefNode.InnerText = definitionRef.Text;
										ImportExportBase.AppendDestAttribute(document, EnumDestType.STRING_PARAM_DEF, definitionRefNode);
										valueNode = document.CreateElement(null, "VALUE", xmlParameters.NamespaceURI);
										valueNode.InnerText = parameterValue.ToString();
										rootNode = document.CreateElement(null, "STRING-VALUE", xmlParameters.NamespaceURI);
									}
									break;
								case EnumParameterType.SYMBOLIC_REF:
									if (!string.IsNullOrEmpty(parameterValue.ToString()))
									{
										rootNode = document.CreateElement(null, "STRING-VALUE", xmlParameters.NamespaceURI);
										valueNode = document.CreateElement(null, "VALUE", xmlParameters.NamespaceURI);
										valueNode.InnerText = parameterValue.ToString();
									}
									break;
								// Reference kinds are written by ExportRefParameters, so they
								// produce no parameter entry here.
								case EnumParameterType.CHOICE_REF:
								case EnumParameterType.FOREIGN_REF:
								case EnumParameterType.UNKNOWN:
								default:
									break;
							}
							// A parameter element is written only when root, definition ref and
							// value nodes all exist.
							if (rootNode != null && definitionRefNode != null && valueNode != null)
							{
								rootNode.AppendChild(definitionRefNode);
								rootNode.AppendChild(valueNode);
								xmlParameters.AppendChild(rootNode);

								if (string.IsNullOrEmpty(oValue.ToString()))
								{
									InvokeMessageSend(new WarnNullEmptyParameterValue(definitionRef.Text));
								}
							}
						}
					}
					catch (Exception ex)
					{
						// One exception stops the remaining items of this property only; the loop
						// goes on with the next property.
						InvokeMessageSend(new ErrExportParameterValue(definitionRef.Text, ex.Message));
					}
				}

			}
		}

		/// <summary>
		/// Export the reference parameters of a container.
		/// </summary>
		/// <param name="parameters"></param>
		/// <param name="container"></param>
		/// <param name="xmlParameters"></param>
		/// <param name="sdpc"></param>
		private static void ExportRefParameters(PropertyDescriptorCollection parameters, ContainerBase container, XmlElement xmlParameters, XmlDocument sdpc)
		{
			foreach (PropertyDescriptor property in parameters)
			{
				object oValue = property.GetValue(container) == null ? string.Empty : property.GetValue(container);
				DefinitionRefAttribute definitionRef = property.Attributes[typeof(DefinitionRefAttribute)] as DefinitionRefAttribute;
				ParameterTypeAttribute parameterType = property.Attributes[typeof(ParameterTypeAttribute)] as ParameterTypeAttribute;
				DestinationRefAttribute destinationRef = property.Attributes[typeof(DestinationRefAttribute)] as DestinationRefAttribute;

				if (parameterType != null)
				{
					try
					{
						// List items are passed to CreateReferenceValue as they are, without
						// resolving them to container paths.
						if (oValue.GetType().IsGenericType)
						{
							for (int index = 0; index < ((IList)oValue).Count; index++)
							{
								CreateReferenceValue(sdpc, xmlParameters, parameterType.ParameterType, ((IList)oValue)[index], definitionRef, destinationRef);
							}
						}
						else
						{
							// A single value is looked up as a reference target in the container's
							// root; when the target is a ContainerBase its absolute path replaces
							// the stored value, otherwise the value's own text is used.
							object obj = container.Root.GetReferenceTarget(oValue.ToString());
							ContainerBase cont = obj as ContainerBase;
							if (cont != null)
							{
								bool fullContainerName = true;
								oValue = cont.GetQualifiedName(fullContainerName);

								// The prefix is the root's ARPath, or its qualified name with a
								// leading slash added when missing; e.g. root "ECUC/Can" and
								// container path "CanGeneral" give "/ECUC/Can/CanGeneral".
								if (!string.IsNullOrEmpty(cont.Root.ARPath))
								{
									oValue = cont.Root.ARPath + "/" + oValue;
								}
								else if (cont.Root.QualifiedName.StartsWith("/"))
								{
									oValue = cont.Root.QualifiedName + "/" + oValue;
								}
								else
								{
									oValue = "/" + cont.Root.QualifiedName + "/" + oValue;
								}


							}

							CreateReferenceValue(sdpc, xmlParameters, parameterType.ParameterType, oValue, definitionRef, destinationRef);
						}
					}
					catch (Exception ex)
					{
						// Reference errors are keyed by the property name, unlike parameter
						// errors, which use the definition ref.
						InvokeMessageSend(new ErrExportReferencerValue(property.Name, ex.Message));
					}
				}
			}
		}

		/// <summary>
		/// Try to convert the parameters and create the xml structur.
		/// </summary>
		/// <param name="document"></param>
		/// <param name="xmlParameters"></param>
		/// <param name="parameterType"></param>
		/// <param name="value"></param>
		/// <param name="defRefAttr"></param>
		/// <param name="destRefAttr"></param>
		private static void CreateReferenceValue(XmlDocument document, XmlElement xmlParameters, EnumParameterType parameterType, object value, DefinitionRefAttribute defRefAttr, DestinationRefAttribute destRefAttr)
		{
			// Without a document or a parent element nothing is written.
			if (document == null || xmlParameters == null)
			{
				return;
			}

			XmlElement root = null;
			XmlElement definitionRef = null;
			XmlElement valueRef = null;

			// Choice, plain and symbolic references point at a CONTAINER destination; foreign and
			// instance references take their destination type from the DestinationRefAttribute
			// text. Every kind is skipped when the value text is empty, and parameter types that
			// are not references fall through and write nothing.
			switch (parameterType)
			{
				case EnumParameterType.CHOICE_REF:

					if (!string.IsNullOrEmpty(value.ToString()))
					{
						definitionRef = document.CreateElement(null, "DEFINITION-REF", xmlParameters.NamespaceURI);
						definitionRef.InnerText = defRefAttr.Text;
						ImportExportBase.AppendDestAttribute(document, EnumDestType.CHOICE_REFERENCE_PARAM_DEF, definitionRef);
						valueRef = document.CreateElement(null, "VALUE-REF", xmlParameters.NamespaceURI);
						valueRef.InnerText = value.ToString();
						ImportExportBase.AppendValueDestAttribute(document, "CONTAINER", valueRef);
						root = document.CreateElement(null, "REFERENCE-VALUE", xmlParameters.NamespaceURI);
					}
					break;

				case EnumParameterType.FOREIGN_REF:
					if (!string.IsNullOrEmpty(value.ToString()))
					{
						definitionRef = document.CreateElement(null, "DEFINITION-REF", xmlParameters.NamespaceURI);
						definitionRef.InnerText = defRefAttr.Text;
						ImportExportBase.AppendDestAttribute(document, EnumDestType.FOREIGN_REFEREMCE_PARAM_DEF, definitionRef);
						valueRef = document.CreateElement(null, "VALUE-REF", xmlParameters.NamespaceURI);
						valueRef.InnerText = value.ToString();
						ImportExportBase.AppendValueDestAttribute(document, destRefAttr.Text, valueRef);
						root = document.CreateElement(null, "REFERENCE-VALUE", xmlParameters.NamespaceURI);
					}
					break;

				case EnumParameterType.INSTANCE_REF:
					if (!string.IsNullOrEmpty(value.ToString()))
					{
						definitionRef = document.CreateElement(null, "DEFINITION-REF", xmlParameters.NamespaceURI);
						definitionRef.InnerText = defRefAttr.Text;
						ImportExportBase.AppendDestAttribute(document, EnumDestType.INSTANCE_REFERENCE_PARAM_DEF, definitionRef);
						// Instance references nest the VALUE-REF inside VALUE-IREF and use
						// INSTANCE-REFERENCE-VALUE as the outer element, unlike the
						// REFERENCE-VALUE used by the other kinds.
						valueRef = document.CreateElement(null, "VALUE-IREF", xmlParameters.NamespaceURI);

						XmlElement referenceValueIRef = document.CreateElement(null, "VALUE-REF", xmlParameters.NamespaceURI);
						referenceValueIRef.InnerText = value.ToString();
						ImportExportBase.AppendValueDestAttribute(document, destRefAttr.Text, referenceValueIRef);
						valueRef.AppendChild(referenceValueIRef);

						root = document.CreateElement(null, "INSTANCE-REFERENCE-VALUE", xmlParameters.NamespaceURI);
					}
					break;

				case EnumParameterType.REF:
					if (!string.IsNullOrEmpty(value.ToString()))
					{
						definitionRef = document.CreateElement(null, "DEFINITION-REF", xmlParameters.NamespaceURI);
						definitionRef.InnerText = defRefAttr.Text;
						ImportExportBase.AppendDestAttribute(document, EnumDestType.REFERENCE_PARAM_DEF, definitionRef);
						valueRef = document.CreateElement(null, "VALUE-REF", xmlParameters.NamespaceURI);
						valueRef.InnerText = value.ToString();
						ImportExportBase.AppendValueDestAttribute(document, "CONTAINER", valueRef);
						root = document.CreateElement(null, "REFERENCE-VALUE", xmlParameters.NamespaceURI);
					}
					break;

				case EnumParameterType.SYMBOLIC_REF:
					if (!string.IsNullOrEmpty(value.ToString()))
					{
						definitionRef = document.CreateElement(null, "DEFINITION-REF", xmlParameters.NamespaceURI);
						definitionRef.InnerText = defRefAttr.Text;
						ImportExportBase.AppendDestAttribute(document, EnumDestType.SYMBOLIC_NAME_REFERENCE_PARAM_DEF, definitionRef);
						valueRef = document.CreateElement(null, "VALUE-REF", xmlParameters.NamespaceURI);
						valueRef.InnerText = value.ToString();
						ImportExportBase.AppendValueDestAttribute(document, "CONTAINER", valueRef);
						root = document.CreateElement(null, "REFERENCE-VALUE", xmlParameters.NamespaceURI);
					}
					break;
			}

			// As with parameters, only a complete set of root, definition ref and value ref is
			// appended.
			if (root != null && definitionRef != null && valueRef != null)
			{
				root.AppendChild(definitionRef);
				root.AppendChild(valueRef);
				xmlParameters.AppendChild(root);

				if (string.IsNullOrEmpty(value.ToString()))
				{
					InvokeMessageSend(new WarnNullEmptyReferenceValue(defRefAttr.Text));
				}
			}
		}


		private static void InvokeMessageSend(BaseMessage message)
		{
			// The message is stored in the current module's result before counting, so it is kept
			// even when the severity turns out to be unknown.
			result.Messages.Add(message);

			// Only Error and Warning raise a counter; Trace, Info, SevereError, SystemError and
			// Question are stored without being counted, and any other severity throws
			// ArgumentOutOfRangeException.
			switch (message.Severity)
			{
				case Severity.Error:
					result.Errors++;
					break;
				case Severity.Warning:
					result.Warnings++;
					break;
				case Severity.Trace:
				case Severity.Info:
				case Severity.SevereError:
				case Severity.SystemError:
				case Severity.Question:
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}
	}
}
