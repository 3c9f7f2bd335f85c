/*
 * Stand-in for Com_Util.h of the Target Simulation Module (TSM): the helper functions of the generated Com module.
 */

#ifndef COM_UTIL_H
#define COM_UTIL_H

#include "Platform_Types.h"

/* Copies length bytes from source to destination. */
void Com_CopyArray(const uint8* source, uint8* destination, uint16 length);

#endif /* COM_UTIL_H */
