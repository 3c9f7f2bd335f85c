/*
 * Stand-in for NvM_Cbk.h of the NVRAM manager (NvM) implementation of the Target Simulation Module (TSM):
 * the types the generated NvM callbacks (NvM_Cbk.c) use. The NvM implementation defines the rest.
 */
#ifndef NVM_CBK_H
#define NVM_CBK_H

#include "Std_Types.h"

/* Identifies an NVRAM block (NvmNvramBlockIdentifier). */
typedef uint16 NvM_BlockIdType;

/* Result of the last job of a block. */
typedef uint8 NvM_RequestResultType;

#endif /* NVM_CBK_H */
