/*
 * Builds the port layout of the simulation frame from the port declarations. A first pass gives
 * each port a running access index into one flat value space, where a scalar takes one slot and a
 * vector takes as many slots as its size. A second pass derives the defines for generated code:
 * one per scalar, and per vector a whole-vector define, one define per element and one variable.
 */
using System;
using System.Collections.Generic;

using torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.SimFrameCodeGenerator.Internal.ModuleView
{
    internal class TargetBaseVpuPortsConfiguration : ITargetBaseVpuPortsConfiguration
    {
        public TargetBaseVpuPortsConfiguration(IDsSimFrame configuration)
        {
            NumOfVpuPorts = 0;
            VpuPortDefines = new List<IVpuPortDefine>();
            VpuPortVariables = new List<IVpuPortVariable>();
            VpuPorts = new List<IVpuPort>();
            foreach (IDsSimFramePortDeclaration port in configuration.DsSimFramePortDeclaration)
            {
                // The access index is the slot count before this port; for scalar A, vector B of
                // size 3 and scalar C, the indexes are 0, 1 and 4, and NumOfVpuPorts ends at 5.
                uint vpuPortAccessIndex = NumOfVpuPorts;
                uint? arraySize;
                double[] initialValues;
                if (port.DsSimFramePortTypeSettings.ChoiceDsSimFramePortTypeSettings == EnumDsSimFramePortTypeSettings.DsSimFramePortTypeScalar)
                {
                    // Only the first entry of the scalar settings list is read, so that list must
                    // not be empty.
                    IDsSimFramePortTypeScalar portSettings = port.DsSimFramePortTypeSettings.DsSimFramePortTypeScalar[0];

                    arraySize = null;

                    initialValues = new double[] { portSettings.DsSimFramePortTypeScalarInitialValue };

                    NumOfVpuPorts = NumOfVpuPorts + 1;
                }
                else 
                {
                    // Any type choice other than scalar is treated as a vector.
                    IDsSimFramePortTypeVector portSettings = port.DsSimFramePortTypeSettings.DsSimFramePortTypeVector[0];

                    long? loSize = portSettings.DsSimFramePortTypeVectorArraySize;

                    // A vector without a size is skipped entirely: no port is added and the
                    // counter does not move. A size of zero gives an empty value array and leaves
                    // the counter unchanged.
                    if (loSize == null)
                    {
                        continue;
                    }

                    arraySize = (uint)portSettings.DsSimFramePortTypeVectorArraySize.Value;

                    initialValues = new double[arraySize.Value];
                    // Missing initial values are padded with 0 and configured values beyond the
                    // size are ignored, so the array length always equals the size.
                    for (int i = 0; i < arraySize; i++)
                    {
                        if (portSettings.DsSimFramePortTypeVectorInitialValue.Count > i)
                        {
                            initialValues[i] = (double)portSettings.DsSimFramePortTypeVectorInitialValue[i];
                        }
                        else 
                        {
                            initialValues[i] = 0;
                        }
                    }
                    
                    NumOfVpuPorts = NumOfVpuPorts + arraySize.Value;
                }

                // The port category is cast numerically to the transmission function enum, so the
                // two enums must share underlying values. Direction Out blocks receiving and In
                // blocks sending; any other direction allows both. Each build gets a fresh Guid.
                VpuPort newVpuPort = new VpuPort()
                {
                    Name = port.GetName(),
                    Id = Guid.NewGuid(),
                    TransmissionFunction = (torneTec.Veos.Common.Libraries.BuilderTypes.Topology.VpuPortTransmissionFunction)port.DsSimFramePortCategory,
                    CanReceive = port.DsSimFramePortDirection != EnumDsSimFramePortDirection.Out ? true : false,
                    CanSend = port.DsSimFramePortDirection != EnumDsSimFramePortDirection.In ? true : false,
                    ArraySize = arraySize,
                    AccessIndex = vpuPortAccessIndex,
                    InitialValues = initialValues,
                    MetaData = new VpuPortMetaData()
                    {
                        Description = port.DsSimFramePortDescription ?? string.Empty,
                        Origin = port.DsSimFramePortOrigin ?? string.Empty,
                        Unit = port.DsSimFramePortUnit ?? string.Empty,
                    }
                };

                VpuPorts.Add(newVpuPort);
            }

            foreach (IVpuPort vpuPort in VpuPorts)
            {
                if (vpuPort.ArraySize.HasValue == true)
                {
                    // For a vector P at index 3 of size 2 this adds P with index {3, 2}, then P_0
                    // at 3 and P_1 at 4, each taking its getter and setter flags from the port
                    // direction.
                    VpuPortDefines.Add(new VpuPortDefine()
                    {
                        Name = vpuPort.Name,
                        Index = "{" + vpuPort.AccessIndex + ", " + vpuPort.ArraySize.Value + "}",
                        IsVector = true,
                        GenerateGetter = vpuPort.CanReceive,
                        GenerateSetter = vpuPort.CanSend,
                    });

                    for (uint i = 0; i < vpuPort.ArraySize.Value; i++)
                    {
                        VpuPortDefines.Add(new VpuPortDefine()
                        {
                            Name = vpuPort.Name + "_" + i,
                            Index = ((uint)(vpuPort.AccessIndex + i)).ToString(),
                            IsVector = false,
                            GenerateGetter = vpuPort.CanReceive,
                            GenerateSetter = vpuPort.CanSend,
                        });
                    }

                    VpuPortVariables.Add(new VpuPortVariable()
                    {
                        Name = vpuPort.Name,
                        Define = vpuPort.Name,
                    });
                }
                else 
                {
                    // A scalar gets a single define whose index is its access index as text, and
                    // no variable entry.
                    VpuPortDefines.Add(new VpuPortDefine()
                    {
                        Name = vpuPort.Name,
                        Index = vpuPort.AccessIndex.ToString(),
                        IsVector = false,
                        GenerateGetter = vpuPort.CanReceive,
                        GenerateSetter = vpuPort.CanSend,
                    });
                }
            }
        }

        #region ITargetBaseVpuPortsConfiguration Members

        public uint NumOfVpuPorts { get; private set; }

        public IList<IVpuPortDefine> VpuPortDefines { get; private set; }

        public IList<IVpuPortVariable> VpuPortVariables { get; private set; }

        public IList<IVpuPort> VpuPorts { get; private set; }

        #endregion
    }
}
