/* The interface of the model "Controller" the SMI file describes. */
#include "Platform_Types.h"

typedef struct
{
    uint16 Speed;
    float32 Load;
} ExtU_Controller;

typedef struct
{
    float32 Duty[3];
} ExtY_Controller;

extern ExtU_Controller Controller_U;
extern ExtY_Controller Controller_Y;

extern void Controller_Output0(void);
extern void Controller_Update0(void);
extern void Controller_Output1(void);
extern void Controller_Update1(void);
