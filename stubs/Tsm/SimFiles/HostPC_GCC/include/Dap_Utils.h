/*
 * Stand-in for Dap_Utils.h of the Target Simulation Module (TSM): the helpers of the data access points that the
 * generated Dap_Cfg.c uses, and the simulation frame's VPU port interface its access functions call. The simulator
 * that loads the VPU defines them.
 */
#ifndef DAP_UTILS_H
#define DAP_UTILS_H

#include "Platform_Types.h"
#include "Osim.h"

/* Copies count values of a vector signal from source to destination (Dap_CopyValues_<Platform_Types name>). */
extern void Dap_CopyValues_boolean(const boolean *source, boolean *destination, uint32 count);
extern void Dap_CopyValues_uint8(const uint8 *source, uint8 *destination, uint32 count);
extern void Dap_CopyValues_uint16(const uint16 *source, uint16 *destination, uint32 count);
extern void Dap_CopyValues_uint32(const uint32 *source, uint32 *destination, uint32 count);
extern void Dap_CopyValues_sint8(const sint8 *source, sint8 *destination, uint32 count);
extern void Dap_CopyValues_sint16(const sint16 *source, sint16 *destination, uint32 count);
extern void Dap_CopyValues_sint32(const sint32 *source, sint32 *destination, uint32 count);
extern void Dap_CopyValues_float32(const float32 *source, float32 *destination, uint32 count);
extern void Dap_CopyValues_float64(const float64 *source, float64 *destination, uint32 count);

#endif /* DAP_UTILS_H */
