/*
 * Stand-in for Osim_Types.h of the Target Simulation Module (TSM): the types of the simulation frame's interface that
 * the generated frame code (Osim_VpuPorts.h, Dap_Cfg.c) uses.
 */
#ifndef OSIM_TYPES_H
#define OSIM_TYPES_H

#include "Platform_Types.h"

/* The index of a scalar VPU port (OSIM_VPU_PORT_<port>). */
typedef uint16 Osim_VpuPortIndex;

/* The descriptor of a vector VPU port (OSIM_VPU_PORT_VECTOR_<port> = {index of the first element, array size}). */
typedef struct
{
    Osim_VpuPortIndex index;
    uint16 arraySize;
} Osim_VpuPortVectorDescriptor;

/* The data type of the values of a vector VPU port (Osim_DataType_<Platform_Types name>). */
typedef uint8 Osim_DataType;

#define Osim_DataType_boolean ((Osim_DataType)0)
#define Osim_DataType_uint8 ((Osim_DataType)1)
#define Osim_DataType_uint16 ((Osim_DataType)2)
#define Osim_DataType_uint32 ((Osim_DataType)3)
#define Osim_DataType_sint8 ((Osim_DataType)4)
#define Osim_DataType_sint16 ((Osim_DataType)5)
#define Osim_DataType_sint32 ((Osim_DataType)6)
#define Osim_DataType_float32 ((Osim_DataType)7)
#define Osim_DataType_float64 ((Osim_DataType)8)

#endif /* OSIM_TYPES_H */
