/*
 * Stand-in for the AUTOSAR Com callback header Com_Cbk.h of the Target Simulation Module (TSM): the functions of the
 * generated Com module that the lower layer (PDU router) calls.
 */

#ifndef COM_CBK_H
#define COM_CBK_H

#include "ComStack_Types.h"

/* An I-PDU was received. */
void Com_RxIndication(PduIdType RxPduId, const PduInfoType* PduInfoPtr);

/* An I-PDU was sent. */
void Com_TxConfirmation(PduIdType TxPduId);

/* Copies the signals of an I-PDU into its data. */
Std_ReturnType Com_TriggerTransmit(PduIdType TxPduId, PduInfoType* PduInfoPtr);

#endif /* COM_CBK_H */
