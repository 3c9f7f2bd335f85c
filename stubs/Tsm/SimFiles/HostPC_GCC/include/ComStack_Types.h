/*
 * Stand-in for the AUTOSAR communication stack types ComStack_Types.h of the Target Simulation Module (TSM):
 * the I-PDU types that the generated Com module (Com.h/Com.c) and its callers use.
 */

#ifndef COMSTACK_TYPES_H
#define COMSTACK_TYPES_H

#include "Std_Types.h"

/* The handle id of an I-PDU. */
typedef uint16 PduIdType;

/* The length of an I-PDU in bytes. */
typedef uint16 PduLengthType;

/* The data of an I-PDU. */
typedef struct
{
    uint8* SduDataPtr;
    PduLengthType SduLength;
} PduInfoType;

#endif /* COMSTACK_TYPES_H */
