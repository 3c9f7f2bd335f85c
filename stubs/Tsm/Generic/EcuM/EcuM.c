/*
 * Stands in for the generic implementation of the ECU state manager (EcuM) of the Target Simulation Module (TSM),
 * configured by the generated EcuM_Cfg.h: EcuM_Init starts the ECU through the generated driver init lists
 * (EcuM_InitList.c) and enters RUN; EcuM_MainFunction keeps it in RUN for the self-request period, while users request
 * RUN, or always in minimal mode, then in POST_RUN while users request it, then shuts it down to the shutdown target.
 * Its state, next mode, requests and application mode are the variables the EcuM code generator describes in the A2L.
 */

#include "EcuM.h"
#include "EcuM_Cfg.h"
#include "Os.h"
#if (ECUM_INCLUDE_DET == STD_ON) || (ECUM_DEV_ERROR_DETECT == STD_ON)
#include "Det.h"
#endif

/* The modes EcuM_NextMode names. */
#define ECUM_MODE_POST_RUN 1u
#define ECUM_MODE_RUN 2u
#define ECUM_MODE_SHUTDOWN 3u
#define ECUM_MODE_STARTUP 5u

/* The identifiers with which the EcuM reports its development errors (an unknown user). */
#define ECUM_MODULE_ID 10u
#define ECUM_SID_REQUEST_RUN 0x03u
#define ECUM_SID_RELEASE_RUN 0x04u
#define ECUM_SID_REQUEST_POST_RUN 0x0Au
#define ECUM_SID_RELEASE_POST_RUN 0x0Bu
#define ECUM_E_INVALID_PAR 0x0Au

/* The number of elements of the per-user arrays (at least one). */
#define ECUM_USER_ARRAY_SIZE ((ECUM_NUMBER_OF_USERS > 0) ? ECUM_NUMBER_OF_USERS : 1)

uint32 EcuM_CurrentState = ECUM_STATE_OFF;
uint32 EcuM_NextMode;
uint32 EcuM_CurrentNumberOfRunRequests;
uint32 EcuM_RunRequests[ECUM_USER_ARRAY_SIZE];
uint32 EcuM_CurrentNumberOfPostRunRequests;
uint32 EcuM_PostRunRequests[ECUM_USER_ARRAY_SIZE];
uint32 EcuM_OsApplicationMode;

/* The main function cycles RUN is still held for after entering it. */
static uint32 EcuM_SelfRunRequestTimer;

static void EcuM_EnterRun(void)
{
    EcuM_CurrentState = ECUM_STATE_APP_RUN;
    EcuM_NextMode = ECUM_MODE_RUN;
    EcuM_SelfRunRequestTimer = ECUM_RUN_SELF_REQUEST_PERIOD;
}

static Std_ReturnType EcuM_SetRequest(uint32 *requests, uint32 *numberOfRequests, EcuM_UserType user, uint32 requested, uint8 serviceId)
{
    if (user >= ECUM_NUMBER_OF_USERS)
    {
#if (ECUM_DEV_ERROR_DETECT == STD_ON)
        Det_ReportError(ECUM_MODULE_ID, 0u, serviceId, ECUM_E_INVALID_PAR);
#endif
        return E_NOT_OK;
    }

    if (requests[user] != requested)
    {
        requests[user] = requested;
        *numberOfRequests = requested ? *numberOfRequests + 1u : *numberOfRequests - 1u;
    }

    return E_OK;
}

void EcuM_Init(void)
{
    uint32 user;
#if (ECUM_INCLUDE_DET == STD_ON)
    Det_Init();
#endif
    EcuM_CurrentState = ECUM_STATE_STARTUP_ONE;
    EcuM_NextMode = ECUM_MODE_STARTUP;
    EcuM_AL_DriverInitZero();
    EcuM_AL_DriverInitOne((const EcuM_ConfigType *)0);
    EcuM_OsApplicationMode = ECUM_DEFAULT_APP_MODE;

    EcuM_CurrentState = ECUM_STATE_STARTUP_TWO;
    EcuM_AL_DriverInitTwo((const EcuM_ConfigType *)0);
    EcuM_AL_DriverInitThree((const EcuM_ConfigType *)0);

    for (user = 0u; user < ECUM_USER_ARRAY_SIZE; user++)
    {
        EcuM_RunRequests[user] = 0u;
        EcuM_PostRunRequests[user] = 0u;
    }

    EcuM_CurrentNumberOfRunRequests = 0u;
    EcuM_CurrentNumberOfPostRunRequests = 0u;
    EcuM_EnterRun();
}

void EcuM_MainFunction(void)
{
    if (EcuM_CurrentState == ECUM_STATE_APP_RUN)
    {
        if (EcuM_SelfRunRequestTimer > 0u)
        {
            EcuM_SelfRunRequestTimer--;
        }
#if (ECUM_MINIMALMODE == STD_OFF)
        else if (EcuM_CurrentNumberOfRunRequests == 0u)
        {
            EcuM_CurrentState = ECUM_STATE_APP_POST_RUN;
            EcuM_NextMode = ECUM_MODE_POST_RUN;
        }
#endif
    }
    else if (EcuM_CurrentState == ECUM_STATE_APP_POST_RUN)
    {
        if (EcuM_CurrentNumberOfRunRequests > 0u)
        {
            EcuM_EnterRun();
        }
        else if (EcuM_CurrentNumberOfPostRunRequests == 0u)
        {
            EcuM_Shutdown();
        }
    }
}

void EcuM_Shutdown(void)
{
    EcuM_NextMode = ECUM_MODE_SHUTDOWN;
    EcuM_CurrentState = ECUM_DEFAULT_SHUTDOWN_TARGET;
}

Std_ReturnType EcuM_RequestRUN(EcuM_UserType user)
{
    return EcuM_SetRequest(EcuM_RunRequests, &EcuM_CurrentNumberOfRunRequests, user, 1u, ECUM_SID_REQUEST_RUN);
}

Std_ReturnType EcuM_ReleaseRUN(EcuM_UserType user)
{
    return EcuM_SetRequest(EcuM_RunRequests, &EcuM_CurrentNumberOfRunRequests, user, 0u, ECUM_SID_RELEASE_RUN);
}

Std_ReturnType EcuM_RequestPOST_RUN(EcuM_UserType user)
{
    return EcuM_SetRequest(EcuM_PostRunRequests, &EcuM_CurrentNumberOfPostRunRequests, user, 1u, ECUM_SID_REQUEST_POST_RUN);
}

Std_ReturnType EcuM_ReleasePOST_RUN(EcuM_UserType user)
{
    return EcuM_SetRequest(EcuM_PostRunRequests, &EcuM_CurrentNumberOfPostRunRequests, user, 0u, ECUM_SID_RELEASE_POST_RUN);
}
