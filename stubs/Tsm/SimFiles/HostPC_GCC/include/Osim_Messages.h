/*
 * Stand-in for Osim_Messages.h of the Target Simulation Module (TSM): the simulation frame's message service that the
 * generated frame code (Osim_States.c) calls. The simulator that loads the VPU defines it.
 */
#ifndef OSIM_MESSAGES_H
#define OSIM_MESSAGES_H

#include "Platform_Types.h"

/* Writes a message of a module to the simulation log file. */
extern void Osim_LogFileMessage(uint16 moduleNumber, uint16 messageNumber, const char *text);

#endif /* OSIM_MESSAGES_H */
