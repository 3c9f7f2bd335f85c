/*
 * Stand-in for Dem_Cbk.h of the diagnostic event manager (Dem) implementation of the Target Simulation Module (TSM):
 * the types the generated Dem callbacks (DemCallback.h/.c) use. The Dem implementation defines the rest.
 */
#ifndef DEM_CBK_H
#define DEM_CBK_H

#include "Std_Types.h"

/* Identifies a diagnostic event (DemEventID). */
typedef uint16 Dem_EventIdType;

#endif /* DEM_CBK_H */
