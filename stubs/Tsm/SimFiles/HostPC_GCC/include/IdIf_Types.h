/*
 * Stand-in for IdIf_Types.h of the Target Simulation Module (TSM): the types and symbols of the idealized bus
 * interface that the generated IdIf.h/IdIf.c use (PDU information, result of a transmission, failure injection
 * switch values, module number of its log messages).
 */
#ifndef IDIF_TYPES_H
#define IDIF_TYPES_H

#include "Std_Types.h"

/* The information of a PDU handed between the idealized bus interface and the PDU router. */
typedef struct
{
    const uint8 *SduPtr;                      /* data of a received PDU */
    const uint8 *EB_IDCAN_BUSIF_VPU_SduPtr_;  /* data of a PDU to transmit */
    uint8 EB_IDCAN_BUSIF_VPU_SduDlc_;         /* length of the data in bytes */
} EB_IdCAN_PduMsg;

/* The result of a transmission: no text if it succeeded, else the error message text. */
typedef const char EB_RT_BUSIF;

extern EB_RT_BUSIF EB_sIdCAN_ErrorMessageText[];

#define EB_RT_BUSIF_OK ((EB_RT_BUSIF *)0)
#define EB_RT_BUSIF_NOT_OK (EB_sIdCAN_ErrorMessageText)

/* Values of the failure injection switches of the controllers and PDUs. */
#define BUSIF_STD_ON 1u
#define BUSIF_STD_OFF 0u

/* The module number of the idealized bus interface's log file messages. */
#define EB_IDCAN_Code_ModuleNumber_ 1360u

#endif /* IDIF_TYPES_H */
