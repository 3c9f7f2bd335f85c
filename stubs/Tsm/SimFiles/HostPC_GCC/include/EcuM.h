/*
 * Stand-in for EcuM.h of the ECU state manager (EcuM) implementation of the Target Simulation Module (TSM): the types
 * and states the generated EcuM files (EcuM_InitList.c, EcuM_Cfg.h) use, the driver init lists they define, and the
 * services the simulator abstraction (Sab_Cfg.h: EcuM_Init, EcuM_Shutdown), the operating system and the EcuM users
 * call. The EcuM's generic implementation (Generic/EcuM/EcuM.c) defines the services.
 */
#ifndef ECUM_H
#define ECUM_H

#include "Std_Types.h"

/* The post-build configuration of the EcuM, passed to the driver init lists. */
typedef struct EcuM_ConfigType_Tag EcuM_ConfigType;

/* Identifies an EcuM user (EcuMUser). */
typedef uint8 EcuM_UserType;

/* The states of the EcuM (EcuM_CurrentState); ECUM_DEFAULT_SHUTDOWN_TARGET is ECUM_STATE_SLEEP,
   ECUM_STATE_OFF or ECUM_STATE_RESET. */
#define ECUM_STATE_STARTUP_ONE 0x11u
#define ECUM_STATE_STARTUP_TWO 0x12u
#define ECUM_STATE_APP_RUN 0x32u
#define ECUM_STATE_APP_POST_RUN 0x33u
#define ECUM_STATE_SLEEP 0x50u
#define ECUM_STATE_OFF 0x80u
#define ECUM_STATE_RESET 0x90u

/* The driver init lists (EcuM_InitList.c). */
void EcuM_AL_DriverInitZero(void);
void EcuM_AL_DriverInitOne(const EcuM_ConfigType *ConfigPtr);
void EcuM_AL_DriverInitTwo(const EcuM_ConfigType *ConfigPtr);
void EcuM_AL_DriverInitThree(const EcuM_ConfigType *ConfigPtr);

/* Starts the ECU: runs the init lists and enters RUN. */
void EcuM_Init(void);

/* Runs the state machine; to be called every EcuMMainFunctionPeriod. */
void EcuM_MainFunction(void);

/* Shuts the ECU down: enters the shutdown target (ECUM_DEFAULT_SHUTDOWN_TARGET). */
void EcuM_Shutdown(void);

/* Places and releases a user's request for RUN and POST_RUN; E_NOT_OK for an unknown user. */
Std_ReturnType EcuM_RequestRUN(EcuM_UserType user);
Std_ReturnType EcuM_ReleaseRUN(EcuM_UserType user);
Std_ReturnType EcuM_RequestPOST_RUN(EcuM_UserType user);
Std_ReturnType EcuM_ReleasePOST_RUN(EcuM_UserType user);

#endif /* ECUM_H */
