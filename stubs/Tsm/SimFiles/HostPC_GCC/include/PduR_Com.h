/*
 * Stand-in for the AUTOSAR PDU router header PduR_Com.h of the Target Simulation Module (TSM): the function with which
 * the generated Com module sends an I-PDU.
 */

#ifndef PDUR_COM_H
#define PDUR_COM_H

#include "ComStack_Types.h"

/* Sends an I-PDU. */
Std_ReturnType PduR_ComTransmit(PduIdType ComTxPduId, const PduInfoType* PduInfoPtr);

#endif /* PDUR_COM_H */
