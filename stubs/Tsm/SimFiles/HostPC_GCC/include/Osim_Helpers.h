/*
 * Stand-in for Osim_Helpers.h of the Target Simulation Module (TSM), which the generated idealized bus interface
 * (IdIf.c) includes; the generated code uses nothing it declares.
 */
#ifndef OSIM_HELPERS_H
#define OSIM_HELPERS_H

#include "Platform_Types.h"

#endif /* OSIM_HELPERS_H */
