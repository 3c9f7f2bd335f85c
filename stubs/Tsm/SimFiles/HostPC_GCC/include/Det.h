/*
 * Stand-in for the AUTOSAR development error tracer header Det.h of the Target Simulation Module (TSM): the function
 * with which the generated modules (e.g. Com) report development errors, and the initialization the ECU state manager
 * calls. The Det's generic implementation (Generic/Det/Det.c) defines them.
 */

#ifndef DET_H
#define DET_H

#include "Std_Types.h"

/* Initializes the development error tracer: no error recorded, the error counter zero. */
void Det_Init(void);

/* Reports a development error. */
void Det_ReportError(uint16 ModuleId, uint8 InstanceId, uint8 ApiId, uint8 ErrorId);

#endif /* DET_H */
