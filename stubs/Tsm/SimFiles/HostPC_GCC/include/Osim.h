/*
 * Stand-in for Osim.h of the Target Simulation Module (TSM): the simulation frame's interface to the VPU application.
 * Only the declarations the generated application frame (AppFrm_generated.c) uses; the simulator that loads the VPU
 * defines them.
 */
#ifndef OSIM_H
#define OSIM_H

#include "Platform_Types.h"
#include "Osim_Types.h"

/* The identifier of the VPU's application in the simulator. */
extern uint32 Osim_ApplicationId;

/* The current simulation time in seconds. */
extern float64 Osim_CurrentSimulationTime;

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
