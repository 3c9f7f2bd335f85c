/*
 * Stands in for the generic implementation of the development error tracer (Det) of the Target Simulation Module
 * (TSM), configured by the generated Det_Cfg.h: records the reported errors in the buffer ga_DetError* and counts them
 * in Det_ErrorCounter (the variables the Det code generator describes in the A2L file).
 */

#include "Det.h"
#include "Det_Cfg.h"

#if (DET_USEPRINTF == STD_ON)
#include <stdio.h>
#include "Osim_Messages.h"
#endif

#if (DET_COUNTERRORS == STD_ON)
/* The number of errors reported since the initialization (it stops at 0xFFFF). */
uint16 Det_ErrorCounter;
#endif

#if (DET_BUFFERSIZE > 0)
/* The reported errors: the first DET_BUFFERSIZE - 1 in the order of their report; when they are full, the last entry
   holds the latest error reported since. */
uint16 ga_DetErrorModules[DET_BUFFERSIZE];
uint8 ga_DetErrorInstances[DET_BUFFERSIZE];
uint8 ga_DetErrorApis[DET_BUFFERSIZE];
uint8 ga_DetErrorErrors[DET_BUFFERSIZE];

/* The number of entries in use. */
static uint16 Det_NumberOfRecordedErrors;
#endif

void Det_Init(void)
{
#if (DET_COUNTERRORS == STD_ON)
    Det_ErrorCounter = 0u;
#endif
#if (DET_BUFFERSIZE > 0)
    uint16 i;
    for (i = 0u; i < DET_BUFFERSIZE; i++)
    {
        ga_DetErrorModules[i] = 0u;
        ga_DetErrorInstances[i] = 0u;
        ga_DetErrorApis[i] = 0u;
        ga_DetErrorErrors[i] = 0u;
    }

    Det_NumberOfRecordedErrors = 0u;
#endif
}

void Det_ReportError(uint16 ModuleId, uint8 InstanceId, uint8 ApiId, uint8 ErrorId)
{
#if (DET_COUNTERRORS == STD_ON)
    if (Det_ErrorCounter < 0xFFFFu)
    {
        Det_ErrorCounter++;
    }
#endif
#if (DET_BUFFERSIZE > 0)
    uint16 entry = Det_NumberOfRecordedErrors;
    if (entry < DET_BUFFERSIZE)
    {
        Det_NumberOfRecordedErrors++;
    }
    else
    {
        entry = DET_BUFFERSIZE - 1u;
    }

    ga_DetErrorModules[entry] = ModuleId;
    ga_DetErrorInstances[entry] = InstanceId;
    ga_DetErrorApis[entry] = ApiId;
    ga_DetErrorErrors[entry] = ErrorId;
#endif
#if (DET_USEPRINTF == STD_ON)
    char text[96];
    snprintf(text, sizeof(text), "Det_ReportError(): module %u, instance %u, API %u, error %u", (unsigned)ModuleId, (unsigned)InstanceId, (unsigned)ApiId, (unsigned)ErrorId);
    Osim_LogFileMessage(0u, 0u, text);
#endif
}
