/*
 * Stand-in for Dem.h of the diagnostic event manager (Dem) implementation of the Target Simulation Module (TSM):
 * the init functions the generated EcuM init lists (EcuM_InitList.c) call. The Dem implementation defines them.
 */
#ifndef DEM_H
#define DEM_H

#include "Std_Types.h"

extern void Dem_PreInit(void);
extern void Dem_Init(void);

#endif /* DEM_H */
