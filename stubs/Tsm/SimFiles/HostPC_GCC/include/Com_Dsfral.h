/*
 * Stand-in for Com_Dsfral.h of the Target Simulation Module (TSM): packs signal values into the data of an I-PDU and
 * unpacks them (little endian: LE, big endian: BE; start bit and size in bits) for the generated Com module.
 */

#ifndef COM_DSFRAL_H
#define COM_DSFRAL_H

#include "Platform_Types.h"

/* Writes a value into the data of an I-PDU. */
void Dsfral_PackLE(uint8* data, uint64 value, uint16 startBit, uint8 bitSize);
void Dsfral_PackBE(uint8* data, uint64 value, uint16 startBit, uint8 bitSize);

/* Reads a value from the data of an I-PDU. */
uint64 Dsfral_ReadLE(const uint8* data, uint16 startBit, uint8 bitSize);
uint64 Dsfral_ReadBE(const uint8* data, uint16 startBit, uint8 bitSize);

/* Reads a value from the data of an I-PDU into a variable. */
#define Dsfral_UnpackLE(data, target, startBit, bitSize) ((target) = Dsfral_ReadLE((data), (startBit), (bitSize)))
#define Dsfral_UnpackBE(data, target, startBit, bitSize) ((target) = Dsfral_ReadBE((data), (startBit), (bitSize)))

#endif /* COM_DSFRAL_H */
