/*
 * Turns a reference destination type into the dash-separated upper-case form used in exported XML.
 * The string overload returns an input that exactly equals an EnumRefValueDest member name as it
 * stands. Any other input is split into camel-case or all-capitals words by a regular expression,
 * and the words are joined upper-cased with dashes. The enum overload is a fixed table from member
 * to text.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

using torneTec.Common.EcuConfigBaseServices;

namespace torneTec.CmnEcuConfigBaseServices
{
  public class EnumRefValueDestConverter
  {
    public static string ConvertType(string destinationType)
    {
      // Null or empty input falls back to the I_SIGNAL_TO_I_PDU_MAPPING member, which gives
      // "I-SIGNAL-TO-I-PDU-MAPPING".
      if (string.IsNullOrEmpty(destinationType))
      {
        return ConvertType(EnumRefValueDest.I_SIGNAL_TO_I_PDU_MAPPING);
      }

      string[] names = Enum.GetNames(typeof(EnumRefValueDest));

      // First check fast if legacy and current enum names do match exactly
      foreach (string name in names)
      {
        // An exact, case-sensitive match of a member name is returned unchanged, underscores
        // included: "ECU_INSTANCE" comes back as "ECU_INSTANCE", not with dashes.
        if (name.Equals(destinationType))
        {
          return destinationType;
        }
      }

      // Normalize given enum name to dash separated upper case version and re-check 
      StringBuilder stringBuilder = new StringBuilder();
      // Three alternatives. The first is a run of capitals that ends before a capital-lowercase
      // word, at the end of the string or before a dash, with the run backtracking to fit. The
      // second is a capital followed by characters that are neither capitals nor digits, and the
      // third is a run of digits. Characters that no alternative accepts, such as a dash after a
      // capital run or leading lowercase letters, are skipped. Example: "ISignalToIPduMapping"
      // splits into I, Signal, To, I, Pdu, Mapping, because "IS" cannot be followed by a
      // capital-lowercase word and backs off to "I".
      MatchCollection collection = Regex.Matches(destinationType, "(([A-Z]+)((?=[A-Z][a-z]+)|$|(?=-)))|([A-Z][^A-Z0-9]+)|[0-9]+");

      for (int i = 0; i < collection.Count; i++)
      {
        // A dash goes before every match except the first, a single digit, and a match that itself
        // ends in '-'. Example: "Can2Cluster" gives CAN2-CLUSTER, while "Can12Cluster" gives
        // CAN-12-CLUSTER because the two-digit match gets a dash.
        if ((collection[i].Length > 1 || !char.IsDigit(collection[i].Value[0])) && i > 0 && !collection[i].Value[collection[i].Value.Length - 1].Equals('-'))
        {
          stringBuilder.Append("-");
        }
        // ToUpperInvariant makes the result independent of the current culture.
        stringBuilder.Append(collection[i].Value.ToUpperInvariant());
      }

      // Joined example: I-SIGNAL-TO-I-PDU-MAPPING. "ECU-Instance" gives ECU-INSTANCE, because the
      // skipped dash is put back by the loop.
      return stringBuilder.ToString();
    }

    /// <summary>
    /// Each listed member maps to its own name with underscores replaced by dashes.
    /// </summary>
    public static string ConvertType(EnumRefValueDest enumRefValueDest)
    {
      switch (enumRefValueDest)
      {
        case EnumRefValueDest.ADC:
          return "ADC";
        case EnumRefValueDest.ACTUATOR_HW:
          return "ACTUATOR-HW";
        case EnumRefValueDest.APPLICATION_SOFTWARE_COMPONENT_TYPE:
          return "APPLICATION-SOFTWARE-COMPONENT-TYPE";
        case EnumRefValueDest.ARRAY_TYPE:
          return "ARRAY-TYPE";
        case EnumRefValueDest.BOOLEAN_TYPE:
          return "BOOLEAN-TYPE";
        case EnumRefValueDest.BSW_BEHAVIOR:
          return "BSW-BEHAVIOR";
        case EnumRefValueDest.BSW_IMPLEMENTATION:
          return "BSW-IMPLEMENTATION";
        case EnumRefValueDest.BSW_MODULE_DESCRIPTION:
          return "BSW-MODULE-DESCRIPTION";
        case EnumRefValueDest.BSW_MODULE_ENTRY:
          return "BSW-MODULE-ENTRY";
        case EnumRefValueDest.CCU:
          return "CCU";
        case EnumRefValueDest.CALPRM_COMPONENT_TYPE:
          return "CALPRM-COMPONENT-TYPE";
        case EnumRefValueDest.CALPRM_INTERFACE:
          return "CALPRM-INTERFACE";
        case EnumRefValueDest.CAN_CLUSTER:
          return "CAN-CLUSTER";
        case EnumRefValueDest.CHAR_TYPE:
          return "CHAR-TYPE";
        case EnumRefValueDest.CLIENT_SERVER_INTERFACE:
          return "CLIENT-SERVER-INTERFACE";
        case EnumRefValueDest.CLOCK:
          return "CLOCK";
        case EnumRefValueDest.COMMUNICATION_CLUSTER:
          return "COMMUNICATION-CLUSTER";
        case EnumRefValueDest.COMMUNICATION_PERIPHERAL:
          return "COMMUNICATION-PERIPHERAL";
        case EnumRefValueDest.COMMUNICATION_TRANSCEIVER:
          return "COMMUNICATION-TRANSCEIVER";
        case EnumRefValueDest.COMPLEX_DEVICE_DRIVER_COMPONENT_TYPE:
          return "COMPLEX-DEVICE-DRIVER-COMPONENT-TYPE";
        case EnumRefValueDest.COMPOSITION_TYPE:
          return "COMPOSITION-TYPE";
        case EnumRefValueDest.COMPU_METHOD:
          return "COMPU-METHOD";
        case EnumRefValueDest.CONSTANT_SPECIFICATION:
          return "CONSTANT-SPECIFICATION";
        case EnumRefValueDest.DAC:
          return "DAC";
        case EnumRefValueDest.DATA_CONSTR:
          return "DATA-CONSTR";
        case EnumRefValueDest.DCM_I_PDU:
          return "DCM-I-PDU";
        case EnumRefValueDest.DIGITAL_IO:
          return "DIGITAL-IO";
        case EnumRefValueDest.DISCRETE_ECU_ELECTRONICS:
          return "DISCRETE-ECU-ELECTRONICS";
        case EnumRefValueDest.DISPLAY_HW:
          return "DISPLAY-HW";
        case EnumRefValueDest.ECU:
          return "ECU";
        case EnumRefValueDest.ECU_ABSTRACTION_COMPONENT_TYPE:
          return "ECU-ABSTRACTION-COMPONENT-TYPE";
        case EnumRefValueDest.ECU_CONFIGURATION:
          return "ECU-CONFIGURATION";
        case EnumRefValueDest.ECU_INSTANCE:
          return "ECU-INSTANCE";
        case EnumRefValueDest.ECU_PARAMETER_DEFINITION:
          return "ECU-PARAMETER-DEFINITION";
        case EnumRefValueDest.ECU_SW_COMPOSITION:
          return "ECU-SW-COMPOSITION";
        case EnumRefValueDest.FLEXRAY_CLUSTER:
          return "FLEXRAY-CLUSTER";
        case EnumRefValueDest.FRAME:
          return "FRAME";
        case EnumRefValueDest.GATEWAY:
          return "GATEWAY";
        case EnumRefValueDest.HW_CONTAINER:
          return "HW-CONTAINER";
        case EnumRefValueDest.I_PDU_GROUP:
          return "I-PDU-GROUP";
        case EnumRefValueDest.I_PDU_PORT:
          return "I-PDU-PORT";
        case EnumRefValueDest.I_PDU_TRIGGERING:
          return "I-PDU-TRIGGERING";
        case EnumRefValueDest.I_SIGNAL:
          return "I-SIGNAL";
        case EnumRefValueDest.I_SIGNAL_TO_I_PDU_MAPPING:
          return "I-SIGNAL-TO-I-PDU-MAPPING";
        case EnumRefValueDest.I_SIGNAL_TRIGGERING:
          return "I-SIGNAL-TRIGGERING";
        case EnumRefValueDest.IMPLEMENTATION:
          return "IMPLEMENTATION";
        case EnumRefValueDest.INTEGER_TYPE:
          return "INTEGER-TYPE";
        case EnumRefValueDest.INTERNAL_BEHAVIOR:
          return "INTERNAL-BEHAVIOR";
        case EnumRefValueDest.LIN_CLUSTER:
          return "LIN-CLUSTER";
        case EnumRefValueDest.MODE_DECLARATION_GROUP:
          return "MODE-DECLARATION-GROUP";
        case EnumRefValueDest.MODULE_CONFIGURATION:
          return "MODULE-CONFIGURATION";
        case EnumRefValueDest.MODULE_DEF:
          return "MODULE-DEF";
        case EnumRefValueDest.MULTIPLEXED_I_PDU:
          return "MULTIPLEXED-I-PDU";
        case EnumRefValueDest.N_PDU:
          return "N-PDU";
        case EnumRefValueDest.NM_PDU:
          return "NM-PDU";
        case EnumRefValueDest.OPAQUE_TYPE:
          return "OPAQUE-TYPE";
        case EnumRefValueDest.OSCILLATOR:
          return "OSCILLATOR";
        case EnumRefValueDest.PWD:
          return "PWD";
        case EnumRefValueDest.PWM:
          return "PWM";
        case EnumRefValueDest.PERIPHERAL:
          return "PERIPHERAL";
        case EnumRefValueDest.PHYSICAL_DIMENSION:
          return "PHYSICAL-DIMENSION";
        case EnumRefValueDest.POWER_DRIVER_HW_ELEMENT:
          return "POWER-DRIVER-HW-ELEMENT";
        case EnumRefValueDest.POWER_SUPPLY_HW_ELEMENT:
          return "POWER-SUPPLY-HW-ELEMENT";
        case EnumRefValueDest.PROCESSING_UNIT:
          return "PROCESSING-UNIT";
        case EnumRefValueDest.PROVIDED_MEMORY_SEGMENT:
          return "PROVIDED-MEMORY-SEGMENT";
        case EnumRefValueDest.PROVIDED_NV_MEMORY_SEGMENT:
          return "PROVIDED-NV-MEMORY-SEGMENT";
        case EnumRefValueDest.REAL_TYPE:
          return "REAL-TYPE";
        case EnumRefValueDest.RECORD_TYPE:
          return "RECORD-TYPE";
        case EnumRefValueDest.SENDER_RECEIVER_INTERFACE:
          return "SENDER-RECEIVER-INTERFACE";
        case EnumRefValueDest.SENSOR_ACTUATOR_SOFTWARE_COMPONENT_TYPE:
          return "SENSOR-ACTUATOR-SOFTWARE-COMPONENT-TYPE";
        case EnumRefValueDest.SENSOR_HW:
          return "SENSOR-HW";
        case EnumRefValueDest.SERVICE_COMPONENT_TYPE:
          return "SERVICE-COMPONENT-TYPE";
        case EnumRefValueDest.SIGNAL_I_PDU:
          return "SIGNAL-I-PDU";
        case EnumRefValueDest.STRING_TYPE:
          return "STRING-TYPE";
        case EnumRefValueDest.SUBSTITUTION_FRAME:
          return "SUBSTITUTION-FRAME";
        case EnumRefValueDest.SW_ADDR_METHOD:
          return "SW-ADDR-METHOD";
        case EnumRefValueDest.SW_AXIS_TYPE:
          return "SW-AXIS-TYPE";
        case EnumRefValueDest.SW_BASE_TYPE:
          return "SW-BASE-TYPE";
        case EnumRefValueDest.SW_CALPRM:
          return "SW-CALPRM";
        case EnumRefValueDest.SW_CLASS:
          return "SW-CLASS";
        case EnumRefValueDest.SW_CLASS_INSTANCE:
          return "SW-CLASS-INSTANCE";
        case EnumRefValueDest.SW_CODE_SYNTAX:
          return "SW-CODE-SYNTAX";
        case EnumRefValueDest.SW_RECORD_LAYOUT:
          return "SW-RECORD-LAYOUT";
        case EnumRefValueDest.SW_SERVICE:
          return "SW-SERVICE";
        case EnumRefValueDest.SW_VARIABLE:
          return "SW-VARIABLE";
        case EnumRefValueDest.SWC_IMPLEMENTATION:
          return "SWC-IMPLEMENTATION";
        case EnumRefValueDest.SYSTEM:
          return "SYSTEM";
        case EnumRefValueDest.SYSTEM_SIGNAL:
          return "SYSTEM-SIGNAL";
        case EnumRefValueDest.SYSTEM_SIGNAL_GROUP:
          return "SYSTEM-SIGNAL-GROUP";
        case EnumRefValueDest.TIMER:
          return "TIMER";
        case EnumRefValueDest.UNIT:
          return "UNIT";
        case EnumRefValueDest.WATCH_DOG:
          return "WATCH-DOG";
        // Any member without a case returns null rather than throwing.
        default:
          return null;
      }
    }
  }
}
