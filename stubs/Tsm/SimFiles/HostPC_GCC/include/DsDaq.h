/*
 * Stand-in for DsDaq.h, the data acquisition service of the Target Simulation Module (TSM): only what the generated
 * application frame (AppFrm_generated.c) calls for a model with a TRC variable description. The simulator defines it.
 */
#ifndef DSDAQ_H
#define DSDAQ_H

#include "Platform_Types.h"

/* Samples the data acquisition of a service (task index + 1) of an application at a simulation time. */
extern void DsDaq_Service(uint32 applicationId, uint32 serviceNumber, float64 simulationTime);

#endif /* DSDAQ_H */
