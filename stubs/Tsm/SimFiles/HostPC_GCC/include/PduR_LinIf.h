/*
 * Stand-in for PduR_LinIf.h of the basic software: the PDU router's interface to the LIN interface, which the
 * generated idealized bus interface (IdIf.c) calls for the PDUs of its LIN controllers. The PDU router (and its
 * configuration, which defines the target PDU names) is part of the ECU's basic software.
 */
#ifndef PDUR_LINIF_H
#define PDUR_LINIF_H

#include "IdIf_Types.h"

/* Indicates a received PDU. */
extern void PduR_LinIfRxIndication(uint16 RxPduId, const EB_IdCAN_PduMsg *PduInfoPtr);

/* Confirms a transmitted PDU. */
extern void PduR_LinIfTxConfirmation(uint16 TxPduId);

#endif /* PDUR_LINIF_H */
