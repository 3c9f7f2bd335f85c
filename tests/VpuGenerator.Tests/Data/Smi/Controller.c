/* The model "Controller" the SMI file describes: a duty cycle from speed and load. */
#include "Controller.h"

ExtU_Controller Controller_U;
ExtY_Controller Controller_Y;

#ifdef CONTROLLER_LIMIT
float32 Controller_Limit = CONTROLLER_LIMIT;
#endif

void Controller_Output0(void)
{
    Controller_Y.Duty[0] = Controller_U.Load * (float32)Controller_U.Speed;
}

void Controller_Update0(void)
{
}

void Controller_Output1(void)
{
    Controller_Y.Duty[1] = Controller_Y.Duty[0] / 2.0f;
    Controller_Y.Duty[2] = Controller_U.Load;
}

void Controller_Update1(void)
{
}
