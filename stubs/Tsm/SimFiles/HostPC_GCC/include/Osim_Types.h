/*
 * Stand-in for Osim_Types.h of the Target Simulation Module (TSM): the types of the simulation frame's interface that
 * the generated frame code (Osim_VpuPorts.h) uses.
 */
#ifndef OSIM_TYPES_H
#define OSIM_TYPES_H

#include "Platform_Types.h"

/* The index of a scalar VPU port (OSIM_VPU_PORT_<port>). */
typedef uint16 Osim_VpuPortIndex;

/* The descriptor of a vector VPU port (OSIM_VPU_PORT_VECTOR_<port>). */
typedef uint16 Osim_VpuPortVectorDescriptor;

/* The data type of the values of a vector VPU port. */
typedef uint8 Osim_DataType;

#endif /* OSIM_TYPES_H */
