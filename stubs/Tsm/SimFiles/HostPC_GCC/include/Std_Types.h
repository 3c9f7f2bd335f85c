/*
 * Stand-in for the Target Simulation Module's runtime header Std_Types.h
 * (HostPC target, GCC): the AUTOSAR standard types and symbols the generated code uses.
 */

#ifndef STD_TYPES_H
#define STD_TYPES_H

#include "Platform_Types.h"

typedef uint8 Std_ReturnType;

#define E_OK 0u
#define E_NOT_OK 1u

#define STD_ON 1u
#define STD_OFF 0u

#endif /* STD_TYPES_H */
