/*
 * Maps each parameter-definition kind to the XML element name used in the exported description.
 * For the reference kinds, the name depends on XmlExport.AutosarVersion, which is compared as a
 * string against "3.0.0".
 */
using System;

using torneTec.Common.EcuConfigBaseServices;

namespace torneTec.CmnEcuConfigBaseServices
{
  public class EnumDestTypeConverter
  {
    /// <summary>
    /// Returns null for any value without a case, so callers get no name rather than an exception.
    /// </summary>
    public static string ConvertType(EnumDestType enumDestType)
    {
      switch (enumDestType)
      {
        case EnumDestType.MODULE_DEF:
          return "MODULE-DEF";
        // Choice containers and plain parameter containers export under the same container element
        // name.
        case EnumDestType.CHOICE_CONTAINER_DEF:
        case EnumDestType.PARAM_CONF_CONTAINER_DEF:
          return "PARAM-CONF-CONTAINER-DEF";
        case EnumDestType.BOOLEAN_PARAM_DEF:
          return "BOOLEAN-PARAM-DEF";
        case EnumDestType.DERIVED_BOOLEAN_PARAM_DEF:
          return "DERIVED-BOOLEAN-PARAM-DEF";
        case EnumDestType.DERIVED_ENUMERATION_PARAM_DEF:
          return "DERIVED-ENUMERATION-PARAM-DEF";
        case EnumDestType.DERIVED_FLOAT_PARAM_DEF:
          return "DERIVED-FLOAT-PARAM-DEF";
        case EnumDestType.DERIVED_INTEGER_PARAM_DEF:
          return "DERIVED-INTEGER-PARAM-DEF";
        case EnumDestType.DERIVED_STRING_PARAM_DEF:
          return "DERIVED-STRING-PARAM-DEF";
        case EnumDestType.ENUMERATION_PARAM_DEF:
          return "ENUMERATION-PARAM-DEF";
        case EnumDestType.FLOAT_PARAM_DEF:
          return "FLOAT-PARAM-DEF";
        case EnumDestType.FUNCTION_NAME_DEF:
          return "FUNCTION-NAME-DEF";
        case EnumDestType.INTEGER_PARAM_DEF:
          return "INTEGER-PARAM-DEF";     
        case EnumDestType.LINKER_SYMBOL_DEF:
          return "LINKER-SYMBOL-DEF";
        case EnumDestType.STRING_PARAM_DEF:
          return "STRING-PARAM-DEF";       
        case EnumDestType.CHOICE_REFERENCE_PARAM_DEF:
          // A version sorting before "3.0.0", such as "2.1.4", selects the short form
          // CHOICE-REFERENCE-DEF. A null version, or one at or after "3.0.0", selects the -PARAM-
          // form. String.CompareTo compares text with culture rules, not numbers.
          if (XmlExport.AutosarVersion!=null && XmlExport.AutosarVersion.CompareTo("3.0.0")<0)
            return "CHOICE-REFERENCE-DEF";
          else
            return "CHOICE-REFERENCE-PARAM-DEF";
        // The same version rule applies to the foreign, instance, plain and symbolic-name
        // reference kinds.
        case EnumDestType.FOREIGN_REFEREMCE_PARAM_DEF:
          if (XmlExport.AutosarVersion != null && XmlExport.AutosarVersion.CompareTo("3.0.0") < 0)
            return "FOREIGN-REFERENCE-DEF";
          else
            return "FOREIGN-REFERENCE-PARAM-DEF"; 
        case EnumDestType.INSTANCE_REFERENCE_PARAM_DEF:
          if (XmlExport.AutosarVersion != null && XmlExport.AutosarVersion.CompareTo("3.0.0") < 0)
            return "INSTANCE-REFERENCE-DEF";
          else
            return "INSTANCE-REFERENCE-PARAM-DEF";
        case EnumDestType.REFERENCE_PARAM_DEF:
          if (XmlExport.AutosarVersion != null && XmlExport.AutosarVersion.CompareTo("3.0.0") < 0)
            return "REFERENCE-DEF";
          else
            return "REFERENCE-PARAM-DEF";
        case EnumDestType.SYMBOLIC_NAME_REFERENCE_PARAM_DEF:
          if (XmlExport.AutosarVersion != null && XmlExport.AutosarVersion.CompareTo("3.0.0") < 0)
            return "SYMBOLIC-NAME-REFERENCE-DEF";
          else
            return "SYMBOLIC-NAME-REFERENCE-PARAM-DEF";

        default:
          return null;
      }
    }
  }
}
