#include "Model.h"

void Task0(void)
{
    Model_Step();
}
