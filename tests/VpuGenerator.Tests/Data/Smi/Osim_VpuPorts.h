/* The port macros of the VPU's ports (written by the frame code generator of a later build step). */
#define Osim_GetVpuPortValue_Speed() Osim_GetVpuPortValue(0)
#define Osim_GetVpuPortValue_Load() Osim_GetVpuPortValue(1)
#define Osim_SetVpuPortValue_Duty_0(value) Osim_SetVpuPortValue(2, (value))
#define Osim_SetVpuPortValue_Duty_1(value) Osim_SetVpuPortValue(3, (value))
#define Osim_SetVpuPortValue_Duty_2(value) Osim_SetVpuPortValue(4, (value))
