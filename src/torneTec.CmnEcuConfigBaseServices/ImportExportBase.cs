/*
 * Reflection and XML helpers shared by the import and export of configuration modules. Properties
 * of module and container classes are sorted by their attributes into parameters, reference
 * parameters and sub-containers, mostly keyed by their lower-cased definition reference. Text read
 * from XML is turned into typed values such as booleans, doubles with INF/NaN spellings, sized
 * integers and enums. These values are written through Reflector or added to list parameters, and
 * doubles can also be turned back into text. Definition-reference strings are split at their last
 * "/". DEST attributes are written only when XmlExport.AutosarVersion is at least "2.0.0".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace torneTec.CmnEcuConfigBaseServices
{
  public class ImportExportBase
  {
    public ImportExportBase()
    {
    }

    public static string GetArPackageName(XmlNode xmlModule)
    {
      // Starts from the module's SHORT-NAME, which must exist, and walks up the ancestors,
      // prepending each enclosing AR-PACKAGE short name. For example, module "Can" inside package
      // "Ecuc" inside package "AUTOSAR" under TOP-LEVEL-PACKAGES yields "/AUTOSAR/Ecuc/Can".
      string packageName = xmlModule["SHORT-NAME"].InnerText;
      for (XmlNode node = xmlModule.ParentNode; node != null; node = node.ParentNode)
      {
        string shortName = string.Empty;
        if (node.Name == "AR-PACKAGE" && node["SHORT-NAME"] != null)
        {
          if ((shortName = node["SHORT-NAME"].InnerText) != null)
          {
            packageName = shortName + "/" + packageName;
          }
        }
        // The leading "/" is added only when a TOP-LEVEL-PACKAGES ancestor is reached; without one
        // the path has no leading slash.
        if (node.Name == "TOP-LEVEL-PACKAGES")
        {
          packageName = "/" + packageName;
          break;
        }
      }
      return packageName;
    }

    public static PropertyDescriptorCollection GetParameters(PropertyDescriptorCollection properties)
    {
      // Keeps the properties marked with a PropertyTypeAttribute of PARAMETER, in input order, in
      // a new collection; the input collection is not changed.
      List<PropertyDescriptor> parameters = new List<PropertyDescriptor>();
      foreach (PropertyDescriptor property in properties)
      {
        foreach (Attribute attribute in property.Attributes)
        {
          PropertyTypeAttribute propertyType = attribute as PropertyTypeAttribute;
          if (propertyType != null && propertyType.PropertyType == EnumPropertyType.PARAMETER)
          {
            parameters.Add(property);
          }
        }
      }
      return new PropertyDescriptorCollection(parameters.ToArray());
    }

    public static PropertyDescriptorCollection GetRefParameters(PropertyDescriptorCollection properties)
    {
      // Same filter as GetParameters, but for properties marked REF_PARAMETER.
      List<PropertyDescriptor> parameters = new List<PropertyDescriptor>();
      foreach (PropertyDescriptor property in properties)
      {
        foreach (Attribute attribute in property.Attributes)
        {
          PropertyTypeAttribute propertyType = attribute as PropertyTypeAttribute;
          if (propertyType != null && propertyType.PropertyType == EnumPropertyType.REF_PARAMETER)
          {
            parameters.Add(property);
          }
        }
      }
      return new PropertyDescriptorCollection(parameters.ToArray());
    }

    public static Dictionary<string, PropertyInfo> GetDefinitionRefProperties(object containerOrModule)
    {
      // Defaults to a full import, so every property carrying a definition reference is returned.
      return GetDefinitionRefProperties(containerOrModule, true);
    }

    public static Dictionary<string, PropertyInfo> GetDefinitionRefProperties(object containerOrModule, bool fullImport)
    {
      Dictionary<string, PropertyInfo> properties = new Dictionary<string, PropertyInfo>();
      List<string> importedNames = new List<string>();
      // For a Module, a partial import is limited to the property names declared on its
      // ImplementedInterface plus the texts of that interface's DoImportAttribute entries.
      Module module = containerOrModule as Module;
      if (module != null)
      {
        foreach (PropertyInfo interfaceProperty in module.ImplementedInterface.GetProperties())
        {
          importedNames.Add(interfaceProperty.Name);
        }
        foreach (object doImport in module.ImplementedInterface.GetCustomAttributes(typeof(DoImportAttribute), false))
        {
          importedNames.Add(((DoImportAttribute)doImport).Text);
        }
      }
      else
      {
        // Objects that are not modules have no interface to restrict by, so they are always
        // imported fully.
        fullImport = true;
      }

      foreach (PropertyInfo property in containerOrModule.GetType().GetProperties())
      {
        if (fullImport || importedNames.Contains(property.Name))
        {
          Attribute[] attributes = Attribute.GetCustomAttributes(property, typeof(DefinitionRefAttribute));
          if (attributes != null)
          {
            foreach (Attribute attribute in attributes)
            {
              DefinitionRefAttribute definitionRef = attribute as DefinitionRefAttribute;
              if (definitionRef != null)
              {
                // Keys are lower-cased definition-reference texts; Dictionary.Add throws if two
                // properties share the same lower-cased reference.
                properties.Add(definitionRef.Text.ToLower(), property);
              }
            }
          }
        }
      }
      return properties;
    }

    public static string GetAttributeDefinitionRef(object instance)
    {
      Type type = instance.GetType();
      // For a generic wrapper type, the definition reference is read from its first generic
      // argument instead of the wrapper itself.
      if (instance.GetType().IsGenericType)
      {
        Type[] arguments = instance.GetType().GetGenericArguments();
        type = arguments[0];
      }
      DefinitionRefAttribute[] attributes = (DefinitionRefAttribute[])type.GetCustomAttributes(typeof(DefinitionRefAttribute), false);
      // A reference is returned only when exactly one DefinitionRefAttribute is present; none
      // yields an empty string.
      if (attributes != null && attributes.Length == 1)
      {
        return attributes[0].Text;
      }
      return "";
    }

    public static List<string> GetSupportedConfigVariants(Module module)
    {
      List<string> variants = new List<string>();
      // Reads only attributes declared directly on the module's runtime type, not inherited ones;
      // a module without them gives an empty list.
      SupportedConfigVariantAttribute[] attributes = (SupportedConfigVariantAttribute[])module.GetType().GetCustomAttributes(typeof(SupportedConfigVariantAttribute), false);
      foreach (SupportedConfigVariantAttribute attribute in attributes)
      {
        variants.Add(attribute.ConfigVariant);
      }
      return variants;
    }

    public static Dictionary<string, MemberInfo> GetContainers(object module)
    {
      Dictionary<string, MemberInfo> containers = new Dictionary<string, MemberInfo>();
      foreach (MemberInfo member in module.GetType().GetProperties())
      {
        PropertyTypeAttribute propertyType = (PropertyTypeAttribute)Attribute.GetCustomAttribute(member, typeof(PropertyTypeAttribute));
        // Only properties marked CONTAINER are collected. Each one must also carry a
        // DefinitionRefAttribute, whose lower-cased text becomes its key.
        if (propertyType != null && propertyType.PropertyType == EnumPropertyType.CONTAINER)
        {
          DefinitionRefAttribute definitionRef = (DefinitionRefAttribute)Attribute.GetCustomAttribute(member, typeof(DefinitionRefAttribute));
          containers.Add(definitionRef.Text.ToLower(), member);
        }
      }
      return containers;
    }

    public static string GetLastDefinitionRefPart(string definitionRef)
    {
      if (string.IsNullOrEmpty(definitionRef))
      {
        return null;
      }
      // A "/" at position 0 or 1 is not treated as a separator, so "/Can" comes back unchanged
      // while "/AUTOSAR/Can/CanGeneral" gives "CanGeneral". Text without any "/" is also returned
      // unchanged.
      int index = definitionRef.LastIndexOf("/");
      if (index > 1 && index < definitionRef.Length)
      {
        definitionRef = definitionRef.Remove(0, index + 1);
      }
      return definitionRef;
    }

    public static string GetWithoutLastDefinitionRefPart(string definitionRef)
    {
      if (string.IsNullOrEmpty(definitionRef))
      {
        return null;
      }
      // Uses the same index rule as GetLastDefinitionRefPart, so "/AUTOSAR/Can/CanGeneral" gives
      // "/AUTOSAR/Can".
      int index = definitionRef.LastIndexOf("/");
      if (index > 1 && index < definitionRef.Length)
      {
        definitionRef = definitionRef.Substring(0, index);
      }
      return definitionRef;
    }

    [Obsolete("Use the method with type parameter instead.")]
    public static object GetCustomerAttribute(PropertyInfo property, Type propertyAttribute)
    {
      // Inherited attributes are included; the first match is returned, or null when there is
      // none.
      object[] attributes = property.GetCustomAttributes(propertyAttribute, true);
      if (attributes != null && attributes.Length > 0)
      {
        return attributes[0];
      }
      return null;
    }

    public static TAttribute GetCustomerAttribute<TAttribute>(PropertyInfo property) where TAttribute : Attribute
    {
      object[] attributes = property.GetCustomAttributes(typeof(TAttribute), true);
      // With no match, default(TAttribute) is null because TAttribute is an attribute class.
      if (attributes.Length <= 0)
      {
        return default(TAttribute);
      }
      return (TAttribute)attributes[0];
    }

    public static bool IsMultiplicity(PropertyDescriptor property)
    {
      LowerMultiplicityAttribute lower = property.Attributes[typeof(LowerMultiplicityAttribute)] as LowerMultiplicityAttribute;
      UpperMultiplicityAttribute upper = property.Attributes[typeof(UpperMultiplicityAttribute)] as UpperMultiplicityAttribute;
      bool isMultiplicity = false;
      // The bounds are compared as text. Lower "1" with upper "5" is a multiplicity, while
      // "0".."1" and "1".."1" are not. An upper bound of "inf" counts even when the lower bound is
      // missing.
      if (lower != null && upper != null && lower.Text != upper.Text && upper.Text != "1")
      {
        isMultiplicity = true;
      }
      else if (upper != null && upper.Text == "inf")
      {
        isMultiplicity = true;
      }
      return isMultiplicity;
    }

    public static bool SetParameter(object moduleContainer, PropertyDescriptor parameter, EnumParameterType parameterType, string value)
    {
      bool success = true;
      // Any parse or reflection exception, such as bad boolean text or an unknown enum name, is
      // caught and reported as false instead of being thrown.
      try
      {
        switch (parameterType)
        {
          case EnumParameterType.BOOLEAN:
            Reflector.SetProperty(moduleContainer, parameter.Name, bool.Parse(value));
            break;
          case EnumParameterType.FLOAT:
            Reflector.SetProperty(moduleContainer, parameter.Name, ConvertToDouble(value));
            break;
          case EnumParameterType.INTEGER:
            success = SetIntegerParameter(moduleContainer, parameter.Name, value);
            break;
          case EnumParameterType.STRING:
          case EnumParameterType.LINKER_SYMBOL:
          case EnumParameterType.FUNCTION_NAME:
            Reflector.SetProperty(moduleContainer, parameter.Name, value);
            break;
          case EnumParameterType.ENUM:
            // The property's current value supplies the enum type. The field is looked up by the
            // exact, case-sensitive name in value. Unboxing to int works only for enums whose
            // underlying type is int; otherwise it throws and the method returns false.
            object currentValue = Reflector.GetProperty(moduleContainer, parameter.Name);
            Enum enumInstance = (Enum)Activator.CreateInstance(currentValue.GetType());
            FieldInfo field = currentValue.GetType().GetField(value);
            int enumValue = (int)field.GetValue(enumInstance);
            object newValue = Enum.ToObject(currentValue.GetType(), enumValue);
            Reflector.SetProperty(moduleContainer, parameter.Name, newValue);
            break;
          default:
            // Parameter types without a conversion are left unset and reported as failures.
            success = false;
            break;
        }
      }
      catch
      {
        success = false;
      }
      return success;
    }

    public static bool SetIntegerParameter(object container, string name, string valueString)
    {
      bool success = false;
      PropertyInfo property = container.GetType().GetProperty(name);
      if (property != null)
      {
        object value;
        // Nullable integer properties are unwrapped, so an int? property is parsed as int.
        if (property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
        {
          success = ConvertIntegerParameter(property.PropertyType.GetGenericArguments()[0], valueString, out value);
        }
        else
        {
          success = ConvertIntegerParameter(property.PropertyType, valueString, out value);
        }
        // The property is written only when its type is one of the supported integer types. Parse
        // exceptions are not caught here and reach the caller.
        if (success)
        {
          Reflector.SetProperty(container, name, value);
        }
      }
      return success;
    }

    private static bool ConvertIntegerParameter(Type propertyType, string valueString, out object value)
    {
      // Only int, uint, short, ushort, long and ulong are supported. Out-of-range text throws, so
      // "70000" fails for short.
      if (propertyType == typeof(int))
      {
        value = int.Parse(valueString);
        return true;
      }
      if (propertyType == typeof(uint))
      {
        value = uint.Parse(valueString);
        return true;
      }
      if (propertyType == typeof(short))
      {
        value = short.Parse(valueString);
        return true;
      }
      if (propertyType == typeof(ushort))
      {
        value = ushort.Parse(valueString);
        return true;
      }
      if (propertyType == typeof(long))
      {
        value = long.Parse(valueString);
        return true;
      }
      if (propertyType == typeof(ulong))
      {
        value = ulong.Parse(valueString);
        return true;
      }
      value = null;
      return false;
    }

    public static double ConvertToDouble(string value)
    {
      // Upper-casing makes the special spellings case-insensitive, so "inf", "Infinity" and "nan"
      // all match.
      value = value.ToUpperInvariant();
      switch (value)
      {
        case "-INF":
        case "-INFINITY":
          return double.NegativeInfinity;
        case "+INF":
        case "+INFINITY":
          return double.PositiveInfinity;
        case "INFINITY":
        case "INF":
          return double.PositiveInfinity;
        case "NAN":
          return double.NaN;
        default:
          // Other text is parsed with the invariant culture, so "1.5" reads the same whatever the
          // machine's locale.
          return Convert.ToDouble(value, NumberFormatInfo.InvariantInfo);
      }
    }

    public static string ConvertDoubleToString(double value)
    {
      // Produces the spellings that ConvertToDouble reads back: "NaN", "-INF" and "INF". Finite
      // values are written in invariant culture, so 0.1 gives "0.1".
      if (double.IsNaN(value))
      {
        return "NaN";
      }
      if (value == double.NegativeInfinity)
      {
        return "-INF";
      }
      if (value == double.PositiveInfinity)
      {
        return "INF";
      }
      return value.ToString(CultureInfo.InvariantCulture);
    }

    public static void AddListParameter(object container, PropertyInfo parameter, object value, Guid sourceId)
    {
      AddListParameter(container, parameter.Name, value, sourceId);
    }

    public static void AddListParameter(object container, string parameterName, object value, Guid sourceId)
    {
      PropertyInfo property = container.GetType().GetProperty(parameterName);
      object propertyValue = property.GetValue(container, null);
      // The named property must hold an object implementing IParametersInternal. Its reported
      // value type decides how value, taken through ToString, is parsed before it is added with
      // sourceId.
      IParametersInternal parameters = propertyValue as IParametersInternal;
      Type valueType = parameters.GetParameterValueType();
      if (valueType.Equals(typeof(string)))
      {
        parameters.Add(value as string, sourceId);
        return;
      }
      if (valueType.Equals(typeof(bool)))
      {
        parameters.Add(bool.Parse(value.ToString()), sourceId);
        return;
      }
      if (valueType.Equals(typeof(int)))
      {
        parameters.Add(int.Parse(value.ToString()), sourceId);
        return;
      }
      if (valueType.Equals(typeof(uint)))
      {
        parameters.Add(uint.Parse(value.ToString()), sourceId);
        return;
      }
      if (valueType.Equals(typeof(long)))
      {
        parameters.Add(long.Parse(value.ToString()), sourceId);
        return;
      }
      if (valueType.Equals(typeof(ulong)))
      {
        parameters.Add(ulong.Parse(value.ToString()), sourceId);
        return;
      }
      if (valueType.Equals(typeof(short)))
      {
        parameters.Add(short.Parse(value.ToString()), sourceId);
        return;
      }
      if (valueType.Equals(typeof(ushort)))
      {
        parameters.Add(ushort.Parse(value.ToString()), sourceId);
        return;
      }
      if (valueType.Equals(typeof(double)))
      {
        // Doubles go through ConvertToDouble so INF and NaN spellings are accepted in lists too.
        double doubleValue = ConvertToDouble(value.ToString());
        parameters.Add(doubleValue, sourceId);
        return;
      }
      if (valueType.IsEnum)
      {
        // Enum.Parse accepts member names or numeric text and is case-sensitive. A value type that
        // matches none of the branches is not added at all.
        object enumValue = Enum.Parse(valueType, value.ToString());
        parameters.Add(enumValue, sourceId);
      }
    }

    public static string GetShortName(ContainerBase container)
    {
      object[] attributes = null;
      // As with definition references, generic containers take their ShortNameAttribute from the
      // first generic argument.
      if (container.GetType().IsGenericType)
      {
        Type argumentType = container.GetType().GetGenericArguments()[0];
        attributes = argumentType.GetCustomAttributes(typeof(ShortNameAttribute), false);
        if (attributes != null && attributes.Length > 0)
        {
          return ((ShortNameAttribute)attributes[0]).Text;
        }
      }
      else
      {
        attributes = container.GetType().GetCustomAttributes(typeof(ShortNameAttribute), false);
        if (attributes != null && attributes.Length > 0)
        {
          return ((ShortNameAttribute)attributes[0]).Text;
        }
      }
      // Without a ShortNameAttribute, the container's own GetName result is used.
      return container.GetName();
    }

    public static void AppendDestAttribute(XmlDocument document, EnumDestType destType, XmlElement appendElement)
    {
      // The version check is a plain string comparison, so "2.1.0" passes and "1.0.0" does not;
      // with no version set, no DEST attribute is written.
      if (XmlExport.AutosarVersion != null && XmlExport.AutosarVersion.CompareTo("2.0.0") >= 0)
      {
        XmlAttribute destAttribute = document.CreateAttribute("DEST");
        destAttribute.InnerText = EnumDestTypeConverter.ConvertType(destType);
        appendElement.Attributes.Append(destAttribute);
      }
    }

    public static void AppendValueDestAttribute(XmlDocument document, string destType, XmlElement appendElement)
    {
      if (XmlExport.AutosarVersion != null && XmlExport.AutosarVersion.CompareTo("2.0.0") >= 0)
      {
        XmlAttribute destAttribute = document.CreateAttribute("DEST");
        // Same version rule as AppendDestAttribute, but the DEST text comes from converting a
        // reference-value destination string.
        destAttribute.InnerText = EnumRefValueDestConverter.ConvertType(destType);
        appendElement.Attributes.Append(destAttribute);
      }
    }
  }
}
