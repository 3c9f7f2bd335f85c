/*
 * Stand-in for NvM.h of the NVRAM manager (NvM) implementation of the Target Simulation Module (TSM):
 * the init function the generated EcuM init lists (EcuM_InitList.c) call. The NvM implementation defines it.
 */
#ifndef NVM_H
#define NVM_H

#include "Std_Types.h"

extern void NvM_Init(void);

#endif /* NVM_H */
