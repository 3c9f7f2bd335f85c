/*
 * Stand-in for EcuM.h of the ECU state manager (EcuM) implementation of the Target Simulation Module (TSM):
 * the types the generated EcuM files (EcuM_InitList.c, the users in EcuM_Cfg.h) use. The EcuM implementation
 * defines the rest.
 */
#ifndef ECUM_H
#define ECUM_H

#include "Std_Types.h"

/* The post-build configuration of the EcuM, passed to the driver init lists. */
typedef struct EcuM_ConfigType_Tag EcuM_ConfigType;

/* Identifies an EcuM user (EcuMUser). */
typedef uint8 EcuM_UserType;

#endif /* ECUM_H */
