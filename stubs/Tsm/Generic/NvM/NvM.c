/*
 * Stands in for the generic implementation of the NVRAM manager (NvM) of the Target Simulation Module (TSM),
 * configured by the generated NvM_Cfg.h: the NV block data store NvM_NvBlockData, which holds the NV data of all
 * NVRAM blocks one after the other (the variable the NvM code generator describes in the A2L file), and NvM_Init, which
 * the generated EcuM init lists (EcuM_InitList.c) call.
 */

#include "NvM.h"
#include "NvM_Cfg.h"

/* The NV data of the NVRAM blocks, in the order of their block descriptors. */
uint8 NvM_NvBlockData[NVM_TOTAL_NUM_OF_NV_BLOCK_BYTES];

void NvM_Init(void)
{
    /* The NV block data store is the non-volatile memory: it keeps its contents over a restart of the ECU, and the
       stand-in has no job queues to reset. */
}
