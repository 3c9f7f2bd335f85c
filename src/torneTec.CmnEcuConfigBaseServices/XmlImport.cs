using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Xml;
using torneTec.CmnEcuConfigBaseServices.Messages;
using torneTec.CmnEcuConfigBaseServices.ValueConverter;

namespace torneTec.CmnEcuConfigBaseServices
{
	/// <summary>
	/// Imports module configurations from xml.
	/// </summary>
	public class XmlImport
	{
		/// <summary>
		/// Import all or some elements of <see cref="Module"/>.
		/// </summary>
		/// <param name="moduleDocument">Xml document that contains parameters to import.</param>
		/// <param name="moduleClass">The object of an autosar module that should be changed.</param>
		/// <returns>Result of import.</returns>
		public static EnumImportExportResult Import(XmlDocument moduleDocument, IModule moduleClass)
		{
			// A moduleClass that is not a Module arrives as null, so the call returns Error
			// without reading the document.
			return Import(moduleDocument, moduleClass as Module);
		}

		/// <summary>
		/// Import all or some elements of <see cref="Module"/>.
		/// </summary>
		/// <param name="moduleDocument">Xml document that contains parameters to import.</param>
		/// <param name="moduleClass">The object of an autosar module that should be changed.</param>
		/// <returns>Result of import.</returns>
		public static EnumImportExportResult Import(XmlDocument moduleDocument, Module moduleClass)
		{
			// Only the first MODULE-CONFIGURATION whose DEFINITION-REF text equals
			// DefinitionReference exactly, case included, is imported. Later matches are ignored,
			// and Error is returned when none matches.
			if (null == moduleDocument || null == moduleClass) return EnumImportExportResult.Error;
		    XmlNodeList moduleList = moduleDocument.GetElementsByTagName("MODULE-CONFIGURATION");
		    foreach (XmlNode module in moduleList)
		    {
                //ignore default name space defined as empty namespace because search select all nodes including "ActiveEcuData" ...
		        XmlNode refName = module["DEFINITION-REF"];

		        if (refName != null)
		        {
		            if (refName.InnerText == moduleClass.DefinitionReference)
		                return Import(module, moduleClass);
		        }
		    }
		    return EnumImportExportResult.Error;
		}

		/// <summary>
		/// Import all or some elements of <see cref="Module"/>.
		/// </summary>
		/// <param name="module">Xml node that contains parameters to import.</param>
		/// <param name="moduleClass">The object of an autosar module that should be changed.</param>
		/// <returns>Result of import.</returns>
		public static EnumImportExportResult Import(XmlNode module, IModule moduleClass)
		{
			return Import(module, moduleClass as Module);
		}
		
		/// <summary>
		/// Import all or some elements of <see cref="Module"/>.
		/// </summary>
		/// <param name="module">Xml node that contains parameters to import.</param>
		/// <param name="moduleClass">The object of an autosar module that should be changed.</param>
		/// <returns>Result of import.</returns>
		public static EnumImportExportResult Import(XmlNode module, Module moduleClass)
		{
			if (null == module || null == moduleClass) return EnumImportExportResult.Error;

			// The result must be created before any helper runs, because InvokeMessageSend adds
			// every message and count to this object.
			result = new ImportExportResult();
			// A node without a namespace leaves the module's previous NamespaceURI in place, and
			// the version below is taken from that.
			if (!string.IsNullOrEmpty(module.NamespaceURI))
			{
				moduleClass.NamespaceURI = module.NamespaceURI;
			}
			
			// store imported version for using it later
			AutosarVersion = new VersionNumber(moduleClass.NamespaceURI);
			
			// extracts and stores the schema instance namespace
			if (null != module.OwnerDocument.DocumentElement.Attributes["xmlns:xsi"])
				moduleClass.SchemaInstanceNamespace = module.OwnerDocument.DocumentElement.Attributes["xmlns:xsi"].Value;
			// extracts and stores the schema location
			if (null != module.OwnerDocument.DocumentElement.Attributes["xsi:schemaLocation"])
				moduleClass.SchemaLocation = module.OwnerDocument.DocumentElement.Attributes["xsi:schemaLocation"].Value;

            moduleClass.QualifiedName = ImportExportBase.GetArPackageName(module);
			moduleClass.ARPath = moduleClass.QualifiedName;
            // The module node must have a SHORT-NAME child; a missing one throws here.
            moduleClass.SetName(module["SHORT-NAME"].InnerText);
			
			moduleClass.Description = ReadDescription(module);
			
			// A missing UUID attribute leaves the previous AutosarUuid unchanged.
			if ((null != module.Attributes) && (null != module.Attributes["UUID"]))
			{
				moduleClass.AutosarUuid = module.Attributes["UUID"].Value;
			}
			
			XmlNode definitionRef = module["MODULE-DESCRIPTION-REF"];
			// Unlike the UUID, ImplementationRef is reset to null when MODULE-DESCRIPTION-REF is
			// absent.
			moduleClass.ImplementationRef = null != definitionRef ? definitionRef.InnerText : null;

            // not used so far
			string definitionRefString = module["DEFINITION-REF"].InnerText.ToLower();

            importCustomAttributes(module, moduleClass);

			if (null != module["CONTAINERS"])
			{
				foreach (XmlNode container in module["CONTAINERS"])
				{
					// The map is rebuilt for each container because the recursive import may
					// replace it through the ref parameter.
					Dictionary<string, PropertyInfo> defRefs = ImportExportBase.GetDefinitionRefProperties(moduleClass);
					ImportContainerAndSubcontainer(container, moduleClass, ref defRefs);
				}
			}

			// set the result 
            moduleClass.ImportExportResult = result;

			return moduleClass.ImportExportResult.Result;
		}

        /// <summary>
        /// Reads tagged string and file values from ADMIN-DATA/SDGS/SDG into the provider's
        /// attribute lists. Either argument being null makes it a no-op.
        /// </summary>
        private static void importCustomAttributes(XmlNode xmlModuleOrContainer, IUserAttributeProvider userAttributeProvider)
        {
            if (null == userAttributeProvider) return;
            if (null == xmlModuleOrContainer) return;

            XmlNamespaceManager ns = new XmlNamespaceManager(xmlModuleOrContainer.OwnerDocument.NameTable);
            // XPath has no default namespace, so element names are bound to the node's own
            // namespace through the "ns" prefix. Unprefixed names would match only elements
            // without a namespace.
            ns.AddNamespace("ns", xmlModuleOrContainer.NamespaceURI);

            // na dann wollen wir doch mal sehen, ob wir eine User Attribute finden

            XmlNodeList customStringNodes = xmlModuleOrContainer.SelectNodes("./ns:ADMIN-DATA/ns:SDGS/ns:SDG[@GID='edve:taggedStringValue']", ns);

            foreach (XmlNode customStringNode in customStringNodes)
            {
                // find SD node
                XmlNode singleData = customStringNode["SD"];
                // Only the first SD of each SDG is read, and that SD must carry a GID attribute,
                // which becomes the attribute name.
                if (null != singleData)
                {
                    // find the GID attribute which holds the user attribute name
                    string name = singleData.Attributes["GID"].InnerText;

                    // extract the SD node value which is the user attribute content
                    string value = singleData.InnerText;

                    // add new user attribute and attribute content to the module
                    userAttributeProvider.CustomStringAttributes.Add(new CustomStringAttribute(userAttributeProvider.Root, name, value));
                }
            }

            // na dann wollen wir doch mal sehen, ob wir eine File Attribute finden

            XmlNodeList customFileNodes = xmlModuleOrContainer.SelectNodes("./ns:ADMIN-DATA/ns:SDGS/ns:SDG[@GID='edve:taggedFileUri']", ns);

            foreach (XmlNode customFileNode in customFileNodes)
            {
                // find SD node
                XmlNode singleData = customFileNode["SD"];
                if (null != singleData)
                {
                    // find the GID attribute which holds the attribute name
                    string name = singleData.Attributes["GID"].InnerText;

                    // extract the SD node value which is the user attribute content
                    string value = singleData.InnerText;

                    // add new user attribute and attribute content to the module
                    userAttributeProvider.CustomFileAttributes.Add(new CustomFileAttribute(userAttributeProvider.Root, name, value));
                }
            }

        }

        /// <summary>
        /// Imports one CONTAINER element into the matching property of module, then its parameters,
        /// references and sub-containers recursively. defRefs maps lower-cased definition refs to
        /// properties of module and may be replaced for the caller.
        /// </summary>
        private static void ImportContainerAndSubcontainer(XmlNode xmlContainer, object module,
										   ref Dictionary<string, PropertyInfo> defRefs)
		{
			// Comments and whitespace nodes inside CONTAINERS or SUB-CONTAINERS are skipped.
			if (xmlContainer.NodeType == XmlNodeType.Element)
			{
                string containerUUID = null;

				// Keys of defRefs are lower-case, so the lookup uses the lower-cased ref while
				// messages keep the original spelling.
				string definitionRefLower = xmlContainer["DEFINITION-REF"].InnerText.ToLower();

				//store definition ref for later use (in round trip both cases are supported
				string definitionRef = xmlContainer["DEFINITION-REF"].InnerText;

				string containerName = xmlContainer["SHORT-NAME"].InnerText;
				
				string description = ReadDescription(xmlContainer);

			    if ((null != xmlContainer.Attributes) && (null != xmlContainer.Attributes["UUID"]))
			    {
			        containerUUID = xmlContainer.Attributes["UUID"].Value;
			    }

			    object container = null;

				// When the ref has no direct entry, the short name is appended as a refined
				// container path. Example: ref "/Mod/Cont" with short name "Rx" is looked up as
				// "/mod/cont/rx".
				if (!defRefs.ContainsKey(definitionRefLower))
				{
					//the definitionref does not refer to a container directly
					//it i most properly a refiend container, e.g. a refined ComCallbackRx of the EcuC

					string newdefRefLower = definitionRefLower + "/" + containerName.ToLower();
					if (defRefs.ContainsKey(newdefRefLower))
					{
						container = Reflector.GetProperty(module, defRefs[newdefRefLower].Name);
					}
					else
						InvokeMessageSend(new WarnDefinitionRefContainerNotFound(definitionRef));
				}
				else
				{
					container = Reflector.GetProperty(module, defRefs[definitionRefLower].Name);
				}
					
				if (null != container)
				{
					string choiceContainer = string.Empty;
					// A generic property holds a collection, so a new element named after the
					// short name is added and imported into.
					if (container.GetType().IsGenericType)
						container = Reflector.CallMethod(container, "AddNew", containerName);

					// The resolved container must derive from ContainerBase; the casts below
					// depend on it.
					if (((ContainerBase) container).ContainerType == EnumContainerType.CHOICE_CONTAINER)
					{
						// From version 3.0.0 on, a choice container wraps the chosen container as
						// its first SUB-CONTAINERS/CONTAINER. Parsing continues on that inner
						// node, while containerName keeps the outer short name. A choice container
						// without an inner CONTAINER imports nothing further.
						if (AutosarVersion.CompareTo("3.0.0") >= 0)
						{
							((ContainerBase) container).AutosarUuid = containerUUID;

                            //choice container UUID's and short names are ignored so far
                            if (null != xmlContainer["SUB-CONTAINERS"])
                            {
                                xmlContainer = xmlContainer["SUB-CONTAINERS"]["CONTAINER"];
                                if (null == xmlContainer) return;

                                definitionRefLower = xmlContainer["DEFINITION-REF"].InnerText.ToLower();
                                definitionRef = xmlContainer["DEFINITION-REF"].InnerText;

                                description = ReadDescription(xmlContainer);

                                if ((null != xmlContainer.Attributes) && (null != xmlContainer.Attributes["UUID"]))
                                {
                                    containerUUID = xmlContainer.Attributes["UUID"].Value;
                                }
                            }

						}

						//sets the right choice value
						choiceContainer = ImportChoiceContainer(container, definitionRef, defRefs[definitionRefLower]);

						// An empty or null choice name means no chosen element could be resolved,
						// so the parameters, references and sub-containers of this node are
						// dropped.
						if (!string.IsNullOrEmpty(choiceContainer))
						{
							//the container of this element is the one the choice container
							// refers to, so we can set the parameter value
							object choiceContainerProperty = Reflector.GetProperty(container, choiceContainer);
							if (null != choiceContainerProperty)
							{
                                if (choiceContainerProperty.GetType().IsGenericType)
                                    choiceContainerProperty = Reflector.CallMethod(choiceContainerProperty, "AddNew", choiceContainer);

								// The map now describes the chosen element, so the reference
								// import below resolves refs against it.
								defRefs = ImportExportBase.GetDefinitionRefProperties(choiceContainerProperty);
								((ContainerBase)choiceContainerProperty).Description = description;
								((ContainerBase)choiceContainerProperty).AutosarUuid = containerUUID;

								ImportParameterValues(xmlContainer, choiceContainerProperty);
								ImportReferenceValues(xmlContainer, ref defRefs, choiceContainerProperty,
							                      choiceContainer);
								if (xmlContainer["SUB-CONTAINERS"] != null)
								{
									foreach (XmlNode subContainer in xmlContainer["SUB-CONTAINERS"])
									{
										// The map is rebuilt for every sub-container because the
										// previous recursive call may have replaced it.
										defRefs = ImportExportBase.GetDefinitionRefProperties(choiceContainerProperty);
										ImportContainerAndSubcontainer(subContainer, choiceContainerProperty, ref defRefs);
									}
								}
							}
						}
					}
					else
					{
						// The map is switched to this container's properties before references and
						// sub-containers are resolved against it.
						defRefs = ImportExportBase.GetDefinitionRefProperties(container);
						                                      
						Reflector.CallMethod(container, "SetName", containerName);
						((ContainerBase)container).Description = description;
						((ContainerBase) container).AutosarUuid = containerUUID;

						// Custom attributes are imported only for plain containers and modules,
						// not for choice containers.
						importCustomAttributes(xmlContainer, container as IUserAttributeProvider);

						ImportParameterValues(xmlContainer, container);
						ImportReferenceValues(xmlContainer, ref defRefs, container, choiceContainer);

						if (xmlContainer["SUB-CONTAINERS"] != null)
						{
							foreach (XmlNode subContainer in xmlContainer["SUB-CONTAINERS"])
							{
								defRefs = ImportExportBase.GetDefinitionRefProperties(container);
								ImportContainerAndSubcontainer(subContainer, container, ref defRefs);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the text of the first DESC/L-2 child, or null when either element is missing.
		/// </summary>
		private static string ReadDescription(XmlNode xmlContainer)
		{
			// read description
			string description = null;
			XmlNode xmlDescription = xmlContainer["DESC"];
			if (xmlDescription != null)
			{
				XmlNode xmlL2 = xmlDescription["L-2"];
				if (xmlL2 != null)
					description = xmlL2.InnerText;
			}
		    return description;
		}

		/// <summary>
		/// Parameters are resolved against a map built from container itself, independent of the
		/// caller's defRefs.
		/// </summary>
		private static void ImportParameterValues(XmlNode xmlContainer, object container)
		{
			if (xmlContainer["PARAMETER-VALUES"] == null)
				return;

			Dictionary<string, PropertyInfo> definitionRefs = ImportExportBase.GetDefinitionRefProperties(container);

			foreach (XmlNode xmlParameter in xmlContainer["PARAMETER-VALUES"])
			{
				if (xmlParameter.NodeType == XmlNodeType.Element)
				{
					string definitionRef = xmlParameter["DEFINITION-REF"].InnerText;
					string definitionRefLower = definitionRef.ToLower();

					if (definitionRefs.ContainsKey(definitionRefLower))
					{
						PropertyInfo property = definitionRefs[definitionRefLower];

						//The value can be empty, when it was empty in the xml file
						if (null != xmlParameter["VALUE"])
						{
							string value = xmlParameter["VALUE"].InnerText;
							// Set the value with the help of the reflection

							try
							{
								// Element names not listed below are ignored without any message.
								switch (xmlParameter.Name)
								{
									case "ENUMERATION-VALUE":
										// For a generic property type, such as a list of enum
										// values, the enum type is its first type argument.
										Type enumType = container.GetType().GetProperty(property.Name).PropertyType;
										if (enumType.IsGenericType)
											enumType = enumType.GetGenericArguments()[0];

										// CreateInstance yields the zero value of the enum. It
										// serves only as the instance argument for reading the
										// static field.
										Enum enumInstance = (Enum)Activator.CreateInstance(enumType);
										// The field lookup is case-sensitive, so VALUE must spell
										// the enum member exactly.
										FieldInfo enumField = enumType.GetField(value);
										if (null != enumField)
										{
											// Unboxing to int requires an int-based enum; any
											// other underlying type throws and is reported by the
											// catch below.
											int enumNumber = (int)enumField.GetValue(enumInstance);
											object enumValue = Enum.ToObject(enumType, enumNumber);

											// A property whose current value is an IList receives
											// an appended element; any other property is
											// overwritten.
											if (property.GetValue(container, null) is IList)
											{
												ImportExportBase.AddListParameter(container, property, enumValue, Guid.Empty);
											}
											else
											{
												Reflector.SetProperty(container, property.Name, enumValue);
											}
										}
										else
										{
											InvokeMessageSend(new ErrSetEnumParameterValue(definitionRef, value));
										}
										break;

									case "BOOLEAN-VALUE":
										// bool.Parse accepts only "true" or "false" in any case.
										// Values like "1" throw and end up as
										// ErrSetParameterValue.
										bool tmp = bool.Parse(value);

										if (property.GetValue(container, null) is IList)
										{
											ImportExportBase.AddListParameter(container, property, tmp, Guid.Empty);
										}
										else
										{
											Reflector.SetProperty(container, property.Name, tmp);
										}
										break;

									case "INTEGER-VALUE":
										// List elements are stored as the raw string, while single
										// values go through SetIntegerParameter, whose false
										// result is reported.
										if (property.GetValue(container, null) is IList)
										{
											ImportExportBase.AddListParameter(container, property, value, Guid.Empty);
										}
										else
										{
											bool result = ImportExportBase.SetIntegerParameter(container, property.Name, value);
											
											if (false == result)
											{
												InvokeMessageSend(new ErrSetParameterValue(definitionRef));
											}
										}
										break;

									case "FLOAT-VALUE":
										double floatValue = ImportExportBase.ConvertToDouble(value);

										if (property.GetValue(container, null) is IList)
										{
											ImportExportBase.AddListParameter(container, property, floatValue, Guid.Empty);
										}
										else
										{
											Reflector.SetProperty(container, property.Name, floatValue);
										}
										break;

									case "STRING-VALUE":
									case "FUNCTION-NAME-VALUE":
									case "LINKER-SYMBOL-VALUE":
										if (property.GetValue(container, null) is IList)
										{
											ImportExportBase.AddListParameter(container, property, value, Guid.Empty);
										}
										else
										{
											Reflector.SetProperty(container, property.Name, value);
										}
										break;
								}

							}
							catch 
							{
								// the exception is caught, because unexpected strings can occur in an arxml file
								InvokeMessageSend(new ErrSetParameterValue(definitionRef));
							}
						}
						else
						{
							//this is not an error, it is sometimes not necessary to define the parameter, because it has a default value
							InvokeMessageSend(new WarnImportEmptyParameterValue(definitionRef));
						}
					}
					else
					{
						InvokeMessageSend(new WarnDefinitionRefNotFound(definitionRef));
					}
				}
			}
		}

		/// <summary>
		/// Imports REFERENCE-VALUE and INSTANCE-REFERENCE-VALUE entries. defRefs can be replaced
		/// here when a reference is resolved through the choice element, and the caller sees the
		/// replaced map.
		/// </summary>
		private static void ImportReferenceValues(XmlNode xmlContainer, ref Dictionary<string, PropertyInfo> defRefs, object container,
		                                  string choiceContainer)
		{
			if (xmlContainer["REFERENCE-VALUES"] == null)
				return;

			foreach (XmlNode xmlRef in xmlContainer["REFERENCE-VALUES"])
			{
				PropertyInfo property = null;
				string reference = string.Empty;
				if (xmlRef.NodeType == XmlNodeType.Element)
				{
					string definitionRef = xmlRef["DEFINITION-REF"].InnerText.ToLower();
					string definitionRefOrig = xmlRef["DEFINITION-REF"].InnerText;

					if (xmlRef.Name == "REFERENCE-VALUE")
					{
						if (defRefs.ContainsKey(definitionRef))
						{
							property = defRefs[definitionRef];
							if (xmlRef["VALUE-REF"] != null)
							{
								try
								{
									// insert a Reference Value to "parameter" property named "actualParameterValues"
									reference = xmlRef["VALUE-REF"].InnerText;

                                    // Type.Equals is an exact match, so only a property declared
                                    // as IParameters<string> gets an appended element.
                                    if (property.PropertyType.Equals(typeof(IParameters<string>)))
                                    {
                                        ImportExportBase.AddListParameter(container, property, reference, Guid.Empty); 
                                    }
                                    else
                                    {
                                        Reflector.SetProperty(container, property.Name, reference);
                                    }
								}
								catch (Exception e)
								{
									InvokeMessageSend(new ErrSetReferenceValue(definitionRefOrig, e.Message));
								}
							}
						}
						else if (!string.IsNullOrEmpty(choiceContainer))
						{
							// the reference parameter may be placed in the choice container directly
							string moduleDefinitionRef = ImportExportBase.GetLastDefinitionRefPart(definitionRefOrig);
                            object propertyContainer = Reflector.GetProperty(container, choiceContainer);

							if (propertyContainer != null)
							{
								if (xmlRef["VALUE-REF"] != null)
								{
									try
									{
										reference = xmlRef["VALUE-REF"].InnerText;
                                        // This replacement stays in effect for the remaining
                                        // references in the loop and for the caller.
                                        defRefs = ImportExportBase.GetDefinitionRefProperties(propertyContainer);
										// A ref absent from the chosen element's map throws here
										// and is reported as
										// ErrSetReferenceValueInChoiceContainer.
										property = defRefs[definitionRef];
										if (null != property && property.PropertyType.Equals(typeof(IParametersInternal)))
										{
                                            // The target property is named by the last part of the
                                            // definition ref, not by property.Name.
                                            ImportExportBase.AddListParameter(propertyContainer, moduleDefinitionRef, reference, Guid.Empty);
										}
										else
										{
                                            Reflector.SetProperty(propertyContainer, moduleDefinitionRef, reference);
										}
									}
									catch (Exception)
									{
										InvokeMessageSend(new ErrSetReferenceValueInChoiceContainer());
									}
								}
							}
						}
						else
						{
							InvokeMessageSend(new WarnDefinitionRefNotFound(definitionRefOrig));
						}
					}
					else if (xmlRef.Name == "INSTANCE-REFERENCE-VALUE")
					{
						// An unknown instance reference ref is skipped without the warning that
						// plain references get.
						if (defRefs.ContainsKey(definitionRef))
						{
							property = defRefs[definitionRef];
							XmlNode innerRef = xmlRef["VALUE-IREF"];
							if (innerRef != null)
							{
								if (innerRef["VALUE-REF"] != null)
								{
									try
									{
										// insert a Reference Value to "parameter" property named "actualParameterValues"
										reference = innerRef["VALUE-REF"].InnerText;

										if (property.PropertyType.Equals(typeof(IParameters<string>)))
										{
											ImportExportBase.AddListParameter(container, property, reference, Guid.Empty);
										}
										else
										{
											Reflector.SetProperty(container, property.Name, reference);
										}
									}
									catch (Exception e)
									{
										InvokeMessageSend(new ErrSetReferenceValue(definitionRefOrig, e.Message));
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets the enum property "Choice" + propertyInfo.Name to the member named by the last part
		/// of definitionRef. Example: propertyInfo.Name "Bar" sets property "ChoiceBar". Returns
		/// null if no such member exists and empty if the failure happened before the name was
		/// extracted. In every other case it returns the member name, even when a later step failed
		/// and an error was reported.
		/// </summary>
		private static string ImportChoiceContainer(object container, string definitionRef, PropertyInfo propertyInfo)
		{
			if (null == propertyInfo) return null;

			string enumValue = string.Empty;
			try
			{
				// in reality it is not the definitionref of the choice  container which is exported to arxml but the definitionref of the chosen element otherwise you find this property in the arxml file:
				// <DEFINITION-REF DEST="ECUC-MODULE-DEF">/[!"node:name(../Module/*[not(self::*Enable) and (substring(name(), 1, 4) = 'Choi')])"!]</DEFINITION-REF>
				// furhter there is no enum type defined for the property you connect the container to. So let's use the property name of the defref and ignore Choice nor Optional for veriffying the correct enum type
				enumValue = ImportExportBase.GetLastDefinitionRefPart(definitionRef);

				// The container must expose an enum property with this exact name; otherwise the
				// code below throws and the error is reported.
				string choiceName = "Choice" + propertyInfo.Name;

				object choiceProperty = Reflector.GetProperty(container, choiceName);

                Enum instance = (Enum)Activator.CreateInstance(choiceProperty.GetType());
                if (null == instance) return null;

                FieldInfo fieldInfo = choiceProperty.GetType().GetField(enumValue);
				if (null == fieldInfo) return null;

				// Requires an int-based choice enum, as with enumeration parameters.
				int value = (int) fieldInfo.GetValue(instance);

				object enumObject = Enum.ToObject(choiceProperty.GetType(), value);
				if (null == enumObject) return null;

				Reflector.SetProperty(container, choiceName, enumObject);
			}
			catch (Exception e)
			{
				InvokeMessageSend(new ErrImportChoiceContainer(definitionRef, e.Message));
			}

			return enumValue;
		}

		/// <summary>
		/// Records a message in the current static result. Only Error and Warning raise the
		/// counters; severities not listed throw ArgumentOutOfRangeException.
		/// </summary>
		private static void InvokeMessageSend(BaseMessage message)
		{
			result.Messages.Add(message);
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

		/// <summary>
		/// Both fields are static, so each Import call overwrites them and all helpers read the
		/// values of the latest call.
		/// </summary>
		private static ImportExportResult result;
		private static VersionNumber AutosarVersion;
		
	}

	/// <summary>
	/// Set UUID value.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class UUIDAttribute : Attribute
	{
		private string uuid;

		/// <summary>
		/// Set UUID value.
		/// </summary>
		public UUIDAttribute(string uuid)
		{
			this.uuid = uuid;
		}

		/// <summary>
		/// The UUID of an ECF parameter or container.
		/// </summary>
		public string Text { get { return uuid; } }
	}

	/// <summary>
	/// Set short name value.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class ShortNameAttribute : Attribute
	{
		private string text;

		/// <summary>
		/// Set short name value.
		/// </summary>
		public ShortNameAttribute(string text)
		{
			this.text = text;
		}

		/// <summary>
		/// The short name value of an ECF parameter or container.
		/// </summary>
		public string Text { get { return text; } }
	}

	/// <summary>
	/// Set symbolic name value.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class SymbolicNameValueAttribute : Attribute
	{
		private bool useNameValue;

		/// <summary>
		/// Set symbolic name value.
		/// </summary>
		public SymbolicNameValueAttribute(bool useNameValue)
		{
			this.useNameValue = useNameValue;
		}

		/// <summary>
		/// The symbolic name value of an ECF parameter or container.
		/// </summary>
		public bool UseNameValue { get { return useNameValue; } }
	}

	/// <summary>
	/// Give container or parameter variant.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple=true)]
	public class SupportedConfigVariantAttribute : Attribute
	{
		private string configVariant;

		/// <summary>
		/// Set supported config variant.
		/// </summary>
		public SupportedConfigVariantAttribute(string configVariant)
		{
			this.configVariant = configVariant;
		}

		/// <summary>
		/// The supported config variant of an ECF parameter or container.
		/// </summary>
		public string ConfigVariant { get { return configVariant; } }
	}

	/// <summary>
	/// Set changeable boolean value of an ECF parameter or container.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class PostBuildChangeableAttribute : Attribute
	{
		private bool changeable;

		/// <summary>
		/// Set changeable value.
		/// </summary>
		public PostBuildChangeableAttribute(bool changeable)
		{
			this.changeable = changeable;
		}

		/// <summary>
		/// Returns true if the element is post build changeable, otherwise false.
		/// </summary>
		public bool Changeable { get { return changeable; } }
	}

	/// <summary>
	/// Set lower multiplicity of an ECF parameter or container.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class LowerMultiplicityAttribute : Attribute
	{
		private string text;

		/// <summary>
		/// Set lower multiplicity value.
		/// </summary>
		public LowerMultiplicityAttribute(string text)
		{
			this.text = text;
		}

		/// <summary>
		/// The lower multiplicity value of an ECF parameter or container.
		/// </summary>
		public string Text { get { return text; } }
	}

	/// <summary>
	/// Set the container type of an ECF container.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class ContainerTypeAttribute : Attribute
	{
		private EnumContainerType contType;

		/// <summary>
		/// Set type of an ECF container.
		/// </summary>
		public ContainerTypeAttribute(EnumContainerType contType)
		{
			this.contType = contType;
		}

		/// <summary>
		/// The type of an ECF container.
		/// </summary>
		public EnumContainerType ContainerType { get { return contType; } }
	}

	/// <summary>
	/// Set the property type of an ECF element.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class PropertyTypeAttribute : Attribute
	{
		private EnumPropertyType propType;

		/// <summary>
		/// Set property type of an ECF element.
		/// </summary>
		public PropertyTypeAttribute(EnumPropertyType propType)
		{
			this.propType = propType;
		}

		/// <summary>
		/// The property type of an ECF element.
		/// </summary>
		public EnumPropertyType PropertyType { get { return propType; } }
	}

	/// <summary>
	/// Set the parameter type of an ECF parameter.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class ParameterTypeAttribute : Attribute
	{
		private EnumParameterType paramType;

		/// <summary>
		/// Set type of an ECF parameter.
		/// </summary>
		public ParameterTypeAttribute(EnumParameterType paramType)
		{
			this.paramType = paramType;
		}

		/// <summary>
		/// The type of an ECF parameter.
		/// </summary>
		public EnumParameterType ParameterType { get { return paramType; } }
	}

	/// <summary>
	/// Set upper multiplicity of an ECF parameter or container.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class UpperMultiplicityAttribute : Attribute
	{
		private string text;

		/// <summary>
		/// Set upper multiplicity value.
		/// </summary>
		public UpperMultiplicityAttribute(string text)
		{
			this.text = text;
		}

		/// <summary>
		/// The upper multiplicity value of an ECF parameter or container.
		/// </summary>
		public string Text { get { return text; } }
	}

	/// <summary>
	/// Set origin.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class OriginAttribute : Attribute
	{
		private string text;

		/// <summary>
		/// Set origin value.
		/// </summary>
		public OriginAttribute(string text)
		{
			this.text = text;
		}

		/// <summary>
		/// The origin value of an ECF parameter or container.
		/// </summary>
		public string Text { get { return text; } }
	}

	/// <summary>
	/// Set a definition reference.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public class DefinitionRefAttribute : Attribute
	{
		private string text;

		/// <summary>
		/// Set definition reference value.
		/// </summary>
		public DefinitionRefAttribute(string text)
		{
			this.text = text;
		}

		/// <summary>
		/// The definition reference of an ECF parameter or container.
		/// </summary>
		public string Text { get { return text; } }
	}

	/// <summary>
	/// Set a definition reference to a refined class property.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public class RefinedDefinitionRefAttribute : Attribute
	{
		public RefinedDefinitionRefAttribute(string text)
		{
			Text = text;
		}

		public string Text { get; private set; }
	}

	/// <summary>
	/// Set destination.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public class DestinationRefAttribute : Attribute
	{
		private string text;

		/// <summary>
		/// Set destination.
		/// </summary>
		public DestinationRefAttribute(string text)
		{
			this.text = text;
		}

		public string Text { get { return text; } }
	}

	/// <summary>
	/// Set maximum value.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class MaxValueAttribute : Attribute
	{
		private string text;

		/// <summary>
		/// Set maximum value.
		/// </summary>
		public MaxValueAttribute(string text)
		{
			this.text = text;
		}

		public string Text { get { return text; } }
	}

	/// <summary>
	/// Set minimum value.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class MinValueAttribute : Attribute
	{
		private string text;

		/// <summary>
		/// Set minimum value.
		/// </summary>
		public MinValueAttribute(string text)
		{
			this.text = text;
		}

		public string Text { get { return text; } }
	}
	
	/// <summary>
	/// Attribute for set the name of an ChoiceContainer
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class ChoiceEnumerationNameAttribute : Attribute
	{
		private string text;

		public ChoiceEnumerationNameAttribute(string text)
		{
			this.text = text;
		}

		public string Text { get { return text; } }
	}

    /// <summary>
    /// Attribute with a text value for interfaces.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public class DoImportAttribute : Attribute
    {
        public DoImportAttribute(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }

}
