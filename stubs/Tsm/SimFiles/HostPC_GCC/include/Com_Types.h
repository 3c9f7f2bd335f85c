/*
 * Stand-in for the AUTOSAR Com types Com_Types.h of the Target Simulation Module (TSM): the types and symbols that
 * the generated Com module (Com.h/Com.c) uses, including the ids with which it reports development errors.
 */

#ifndef COM_TYPES_H
#define COM_TYPES_H

#include "ComStack_Types.h"

/* The handle id of a signal or group signal. */
typedef uint16 Com_SignalIdType;

/* The handle id of a signal group. */
typedef uint16 Com_SignalGroupIdType;

/* The status of the Com module. */
typedef enum
{
    COM_UNINIT,
    COM_INIT
} Com_StatusType;

/* The configuration passed to Com_Init (its content is not used). */
typedef struct Com_ConfigType Com_ConfigType;

/* The result of a service that is not available. */
#define COM_SERVICE_NOT_AVAILABLE 0x80u

/* Module and instance id of the Com module for Det_ReportError. */
#define COM_MODULE_ID 50u
#define COM_INSTANCE_ID 0u

/* Development errors. */
#define COM_E_PARAM 0x01u
#define COM_E_UNINIT 0x02u

/* Service ids of the development errors. */
#define COMServiceId_SendSignal 0x0Au
#define COMServiceId_ReceiveSignal 0x0Bu
#define COMServiceId_UpdateShadowSignal 0x0Cu
#define COMServiceId_ReceiveShadowSignal 0x0Du
#define COMServiceId_SendSignalGroup 0x0Eu
#define COMServiceId_ReceiveSignalGroup 0x0Fu
#define COMServiceId_InvalidateSignal 0x10u
#define COMServiceId_InvalidateShadowSignal 0x11u
#define COMServiceId_InvalidateSignalGroup 0x12u
#define COMServiceId_TriggerTransmit 0x13u
#define COMServiceId_TriggerIPDUSend 0x14u
#define COMServiceId_MainFunctionRx 0x15u
#define COMServiceId_MainFunctionTx 0x16u
#define COMServiceId_TxConfirmation 0x17u
#define COMServiceId_RxIndication 0x18u

#endif /* COM_TYPES_H */
