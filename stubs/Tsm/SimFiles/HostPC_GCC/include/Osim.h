/*
 * Stand-in for Osim.h of the Target Simulation Module (TSM): the simulation frame's interface to the VPU application
 * (the generated application frame AppFrm_generated.c, the generated frame code) and to the simulator that loads the
 * VPU. A VPU with the simulation frame (DsSimFrame) gets them from the frame's generic implementation
 * (Generic/DsSimFrame/Osim.c); otherwise the simulator defines them.
 */
#ifndef OSIM_H
#define OSIM_H

#include "Platform_Types.h"
#include "Osim_Types.h"

/* The identifier of the VPU's application in the simulator. */
extern uint32 Osim_ApplicationId;

/* The current simulation time in seconds. */
extern float64 Osim_CurrentSimulationTime;

/* The simulator's controls of the VPU (0: off or connected, 1: on or disconnected): power on, reset, the VPU's buses,
   its ports, and the VPU completely (ports and buses). */
extern uint8 Osim_StartupVpu;
extern uint8 Osim_ResetVpu;
extern uint8 Osim_DisconnectBuses;
extern uint8 Osim_DisconnectVpuPorts;
extern uint8 Osim_DisconnectVpuCompletely;

/* The values of the VPU port elements (index OSIM_VPU_PORT_<port>), through which the simulator exchanges them. */
extern float64 Osim_VpuPortValues[];

/* Reads and writes the value of a scalar VPU port (index OSIM_VPU_PORT_<port>). */
extern float64 Osim_GetVpuPortValue(Osim_VpuPortIndex port);
extern void Osim_SetVpuPortValue(Osim_VpuPortIndex port, float64 value);

/* Reads and writes the values of a vector VPU port. */
extern void Osim_GetVpuPortValues(Osim_VpuPortVectorDescriptor port, void *values, uint32 arraySize, Osim_DataType dataType);
extern void Osim_SetVpuPortValues(Osim_VpuPortVectorDescriptor port, const void *values, uint32 arraySize, Osim_DataType dataType);

/* The port macros Osim_GetVpuPortValue_<port>() and Osim_SetVpuPortValue_<port>(value), if the frame code generator
   wrote them for the VPU's ports. */
#if defined(__has_include)
#if __has_include("Osim_VpuPorts.h")
#include "Osim_VpuPorts.h"
#endif
#endif

#endif /* OSIM_H */
