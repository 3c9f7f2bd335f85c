/*
 * Stand-in for xcp_prot.h, the XCP service of the Target Simulation Module (TSM): only what the generated application
 * frame (AppFrm_generated.c) calls for a model with an A2L variable description. The simulator defines it.
 */
#ifndef XCP_PROT_H
#define XCP_PROT_H

#include "Platform_Types.h"

/* Samples the data acquisition lists of an XCP event channel (the index of the task). */
extern void DSXCP_service(uint16 eventChannel);

#endif /* XCP_PROT_H */
