/*
 * Stand-in for PduR_FrIf.h of the basic software: the PDU router's interface to the FlexRay interface, which the
 * generated idealized bus interface (IdIf.c) calls for the PDUs of its FlexRay controllers. The PDU router (and its
 * configuration, which defines the target PDU names) is part of the ECU's basic software.
 */
#ifndef PDUR_FRIF_H
#define PDUR_FRIF_H

#include "IdIf_Types.h"

/* Indicates a received PDU. */
extern void PduR_FrIfRxIndication(uint16 RxPduId, const EB_IdCAN_PduMsg *PduInfoPtr);

/* Confirms a transmitted PDU. */
extern void PduR_FrIfTxConfirmation(uint16 TxPduId);

#endif /* PDUR_FRIF_H */
