/*
 * Turns the raw simulation frame configuration into the typed views used by the code generators.
 * PilBoardSpecification validates the PIL settings in its constructor, converting the baud rate
 * enumeration to a number and the serial port id to a byte, so invalid values fail at
 * construction. SimFrameConfiguration builds the target base, VPU port and startup views, and adds
 * a board specification only for a PIL target board other than the host PC.
 */
using System;
using System.Linq;
using torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Properties;

namespace torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Internal.ModuleView
{
   internal class PilBoardSpecification : IPilBoardSpecification
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="PilBoardSpecification" /> class.
      /// </summary>
      /// <param name="pilConfiguration">The PIL configuration.</param>
      public PilBoardSpecification(IDsSimFramePilSimulation pilConfiguration)
      {
         if (pilConfiguration == null)
         {
            throw new ArgumentNullException(nameof(pilConfiguration));
         }

         // The board name is copied unchecked. The baud rate and port are converted by the helpers
         // below, whose exceptions propagate out of the constructor.
         this.TargetBoardName = pilConfiguration.DsSimFramePilTargetBoard;
         this.SerialBaudRate = GetSerialBaudRate(pilConfiguration.DsSimFramePilSerialBaudRate);
         this.CommunicationPort = GetCommunicationPort(pilConfiguration.DsSimFramePilSerialPortId);
      }

      private byte GetCommunicationPort(long dsSimFramePilSerialPortId)
      {
         // Accepts 0 through 255. An id of 3 becomes byte 3, while 256 or -1 throws
         // ArgumentException with the value in the message.
         if (dsSimFramePilSerialPortId > byte.MaxValue || dsSimFramePilSerialPortId < 0)
         {
            throw new ArgumentException(dsSimFramePilSerialPortId + " exceeds the valid range of data.");
         }

         return Convert.ToByte(dsSimFramePilSerialPortId);
      }

      private ulong GetSerialBaudRate(EnumDsSimFramePilSerialBaudRate dsSimFramePilSerialBaudRate)
      {
         // Only the five listed rates map to numbers, e.g. b115200 to 115200; any other
         // enumeration value throws ArgumentException.
         switch (dsSimFramePilSerialBaudRate)
         {
            case EnumDsSimFramePilSerialBaudRate.b9600:
               return 9600;
            case EnumDsSimFramePilSerialBaudRate.b19200:
               return 19200;
            case EnumDsSimFramePilSerialBaudRate.b38400:
               return 38400;
            case EnumDsSimFramePilSerialBaudRate.b57600:
               return 57600;
            case EnumDsSimFramePilSerialBaudRate.b115200:
               return 115200;
            default:
               throw new ArgumentException(dsSimFramePilSerialBaudRate + " is not a valid serial communication baud rate.");
         }
      }

      public string TargetBoardName { get; private set; }

      public ulong SerialBaudRate { get; private set; }

      public byte CommunicationPort { get; private set; }
   }

   /// <summary>
   /// Provides access to conflated layer spanning configurations.
   /// </summary>
   internal class SimFrameConfiguration : ISimFrameConfiguration
   {
      private const string HostPcTargetBoardName = "HostPC";

      #region Construction

      /// <summary>Initializes a new instance of the <see cref="SimFrameConfiguration" /> class.</summary>
      /// <param name="configuration">The configuration.</param>
      public SimFrameConfiguration(IDsSimFrame configuration)
      {
         this.TargetBaseConfiguration = new TargetBaseConfiguration(configuration.DsSimFrameGeneral);
         this.TargetBaseVpuPortsConfiguration = new TargetBaseVpuPortsConfiguration(configuration);
         this.StartupBehavior = new TargetBaseStartupBehavior(configuration);

         this.PilBoardSpecification = null;
         // Only the first PIL simulation entry is used. With no entry, PilBoardSpecification stays
         // null.
         if (configuration.DsSimFrameGeneral.DsSimFramePilSimulation.Any())
         {
            var pilConfig = configuration.DsSimFrameGeneral.DsSimFramePilSimulation.First();

            // The comparison ignores case, so HostPC, hostpc and HOSTPC all mean simulation on the
            // host and produce no board specification.
            if (!string.Equals(pilConfig.DsSimFramePilTargetBoard, HostPcTargetBoardName, StringComparison.InvariantCultureIgnoreCase))
            {
               this.PilBoardSpecification = new PilBoardSpecification(pilConfig);
            }
         }
      }

      #endregion

      /// <summary>
      /// Gets the target base communication configuration.
      /// </summary>
      public ITargetBaseVpuPortsConfiguration TargetBaseVpuPortsConfiguration { get; private set; }

      /// <summary>
      /// Gets the target base configuration.
      /// </summary>
      public ITargetBaseConfiguration TargetBaseConfiguration { get; private set; }

      public ITargetBaseStartupBehavior StartupBehavior { get; private set; }

      /// <summary>
      /// Callers can test this before using PilBoardSpecification, which is null for host PC runs
      /// or when no PIL entry exists.
      /// </summary>
      public bool HasPilBoardSpecification => this.PilBoardSpecification != null;
      public IPilBoardSpecification PilBoardSpecification { get; private set; }
   }
}
