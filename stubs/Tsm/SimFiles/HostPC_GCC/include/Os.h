/*
 * Stand-in for Os.h, the operating system interface of the Target Simulation Module (TSM): only what the generated
 * application frame (AppFrm_generated.c) uses. The simulator that loads the VPU defines it.
 */
#ifndef OS_H
#define OS_H

#include "Platform_Types.h"

#ifndef STATUSTYPEDEFINED
#define STATUSTYPEDEFINED
#define E_OK 0x00u
typedef unsigned char StatusType;
#endif

/* Ends the running task. */
extern StatusType TerminateTask(void);

#endif /* OS_H */
