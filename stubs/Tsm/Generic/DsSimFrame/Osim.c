/*
 * Stands in for the generic implementation of the simulation frame (DsSimFrame) of the Target Simulation Module (TSM),
 * the Osim runtime: the simulation time and the simulator's controls of the VPU (the variables the SimFrame code
 * generator describes in the A2L file), and the store of the VPU port values behind Osim_Get/SetVpuPortValue(s),
 * sized by the generated Osim_VpuPorts.h. While the VPU's ports (or the VPU completely) are disconnected, the values
 * the VPU writes to its ports are dropped: the ports keep their values.
 */

#include "Osim.h"
#include "Osim_VpuPorts.h"

/* The number of elements of the port value store (at least one). */
#define OSIM_VPU_PORT_STORE_SIZE ((OSIM_NUMBER_OF_VPU_PORTS > 0) ? OSIM_NUMBER_OF_VPU_PORTS : 1)

uint32 Osim_ApplicationId;
float64 Osim_CurrentSimulationTime;
uint8 Osim_StartupVpu;
uint8 Osim_ResetVpu;
uint8 Osim_DisconnectBuses;
uint8 Osim_DisconnectVpuPorts;
uint8 Osim_DisconnectVpuCompletely;
float64 Osim_VpuPortValues[OSIM_VPU_PORT_STORE_SIZE];

/* Gets whether the VPU's writes reach its ports. */
static boolean Osim_VpuPortsConnected(void)
{
    return (Osim_DisconnectVpuPorts == 0u) && (Osim_DisconnectVpuCompletely == 0u);
}

/* Gets the number of a vector port's elements a transfer of arraySize values reads or writes. */
static uint32 Osim_NumberOfElements(Osim_VpuPortVectorDescriptor port, uint32 arraySize)
{
    uint32 count = (arraySize < port.arraySize) ? arraySize : port.arraySize;
    if (port.index >= OSIM_NUMBER_OF_VPU_PORTS)
    {
        return 0u;
    }

    return (port.index + count > OSIM_NUMBER_OF_VPU_PORTS) ? (uint32)(OSIM_NUMBER_OF_VPU_PORTS - port.index) : count;
}

float64 Osim_GetVpuPortValue(Osim_VpuPortIndex port)
{
    return (port < OSIM_NUMBER_OF_VPU_PORTS) ? Osim_VpuPortValues[port] : 0.0;
}

void Osim_SetVpuPortValue(Osim_VpuPortIndex port, float64 value)
{
    if ((port < OSIM_NUMBER_OF_VPU_PORTS) && Osim_VpuPortsConnected())
    {
        Osim_VpuPortValues[port] = value;
    }
}

void Osim_GetVpuPortValues(Osim_VpuPortVectorDescriptor port, void *values, uint32 arraySize, Osim_DataType dataType)
{
    uint32 count = Osim_NumberOfElements(port, arraySize);
    uint32 i;
    for (i = 0u; i < count; i++)
    {
        float64 value = Osim_VpuPortValues[port.index + i];
        switch (dataType)
        {
        case Osim_DataType_boolean: ((boolean *)values)[i] = (value != 0.0) ? TRUE : FALSE; break;
        case Osim_DataType_uint8: ((uint8 *)values)[i] = (uint8)value; break;
        case Osim_DataType_uint16: ((uint16 *)values)[i] = (uint16)value; break;
        case Osim_DataType_uint32: ((uint32 *)values)[i] = (uint32)value; break;
        case Osim_DataType_sint8: ((sint8 *)values)[i] = (sint8)value; break;
        case Osim_DataType_sint16: ((sint16 *)values)[i] = (sint16)value; break;
        case Osim_DataType_sint32: ((sint32 *)values)[i] = (sint32)value; break;
        case Osim_DataType_float32: ((float32 *)values)[i] = (float32)value; break;
        case Osim_DataType_float64: ((float64 *)values)[i] = value; break;
        default: break;
        }
    }
}

void Osim_SetVpuPortValues(Osim_VpuPortVectorDescriptor port, const void *values, uint32 arraySize, Osim_DataType dataType)
{
    uint32 count = Osim_VpuPortsConnected() ? Osim_NumberOfElements(port, arraySize) : 0u;
    uint32 i;
    for (i = 0u; i < count; i++)
    {
        float64 *value = &Osim_VpuPortValues[port.index + i];
        switch (dataType)
        {
        case Osim_DataType_boolean: *value = ((const boolean *)values)[i]; break;
        case Osim_DataType_uint8: *value = ((const uint8 *)values)[i]; break;
        case Osim_DataType_uint16: *value = ((const uint16 *)values)[i]; break;
        case Osim_DataType_uint32: *value = ((const uint32 *)values)[i]; break;
        case Osim_DataType_sint8: *value = ((const sint8 *)values)[i]; break;
        case Osim_DataType_sint16: *value = ((const sint16 *)values)[i]; break;
        case Osim_DataType_sint32: *value = ((const sint32 *)values)[i]; break;
        case Osim_DataType_float32: *value = ((const float32 *)values)[i]; break;
        case Osim_DataType_float64: *value = ((const float64 *)values)[i]; break;
        default: break;
        }
    }
}
