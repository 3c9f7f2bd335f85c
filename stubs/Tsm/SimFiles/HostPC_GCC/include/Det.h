/*
 * Stand-in for the AUTOSAR development error tracer header Det.h of the Target Simulation Module (TSM): the function
 * with which the generated Com module reports development errors.
 */

#ifndef DET_H
#define DET_H

#include "Std_Types.h"

/* Reports a development error. */
void Det_ReportError(uint16 ModuleId, uint8 InstanceId, uint8 ApiId, uint8 ErrorId);

#endif /* DET_H */
