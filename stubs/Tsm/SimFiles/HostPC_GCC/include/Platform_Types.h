/*
 * Stand-in for the Target Simulation Module's runtime header Platform_Types.h
 * (HostPC target, GCC): the AUTOSAR platform types the generated code uses.
 */

#ifndef PLATFORM_TYPES_H
#define PLATFORM_TYPES_H

typedef unsigned char boolean;

typedef signed char sint8;
typedef signed short sint16;
typedef signed int sint32;
typedef signed long long sint64;

typedef unsigned char uint8;
typedef unsigned short uint16;
typedef unsigned int uint32;
typedef unsigned long long uint64;

typedef float float32;
typedef double float64;

#ifndef TRUE
#define TRUE 1u
#endif

#ifndef FALSE
#define FALSE 0u
#endif

#endif /* PLATFORM_TYPES_H */
