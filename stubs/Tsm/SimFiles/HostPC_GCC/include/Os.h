/*
 * Stand-in for Os.h, the operating system interface of the Target Simulation Module (TSM): only what the generated
 * application frame (AppFrm_generated.c) and the ECU state manager (the default application mode of EcuM_Cfg.h) use.
 * The simulator that loads the VPU defines it.
 */
#ifndef OS_H
#define OS_H

#include "Platform_Types.h"

#ifndef STATUSTYPEDEFINED
#define STATUSTYPEDEFINED
#define E_OK 0u
typedef unsigned char StatusType;
#endif

/* The application modes of the operating system; OSDEFAULTAPPMODE is the one it starts in by default. */
typedef uint8 AppModeType;
#define OSDEFAULTAPPMODE ((AppModeType)0)

/* Ends the running task. */
extern StatusType TerminateTask(void);

#endif /* OS_H */
