/*
 * Stand-in for Osim_BusProtocols.h of the Target Simulation Module (TSM): the simulation frame's bus service that the
 * generated idealized bus interface (IdIf.c) transmits through, and the protocols it simulates. The simulator that
 * loads the VPU defines it.
 */
#ifndef OSIM_BUSPROTOCOLS_H
#define OSIM_BUSPROTOCOLS_H

#include "IdIf_Types.h"

/* The protocols an idealized bus controller simulates. */
#define LIN 0u
#define FlexRay 1u

/* The kind of a transmission over an idealized bus. */
#define EB_IDCAN_Result_Idealized 1u

/* A transmission request for the bus. */
typedef struct
{
    uint8 Kind;                                 /* EB_IDCAN_Result_Idealized */
    uint16 EB_IDCAN_BUSIF_VPU_MessageId_;       /* PDU */
    const uint8 *EB_IDCAN_BusIfVPU_Buffer_;     /* data */
    uint8 EB_IDCAN_BUSIF_VPU_Length_;           /* length of the data in bytes */
    uint8 EB_IDCAN_BusIfVPU_FIDelayStruct_;     /* injected delay */
    uint8 EB_IDCAN_BusIfVPU_FIJitterStruct_;    /* injected jitter */
    uint8 EB_IDCAN_BUSIF_VPU_ControllerId_;     /* controller */
} eb_sIdCAN_BusTriggerRec;

/* Transmits a PDU over the bus the controller is connected to. */
extern EB_RT_BUSIF *EB_IDCAN_Idealized_BusTransmit(eb_sIdCAN_BusTriggerRec trigger);

#endif /* OSIM_BUSPROTOCOLS_H */
