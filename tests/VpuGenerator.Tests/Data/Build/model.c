#include "Model.h"

int Model_Counter;
double Model_Gain = 2.0;

#ifdef MODEL_EXTRA
int Model_Extra = 1;
#endif

void Model_Step(void)
{
    Model_Counter += (int)Model_Gain;
}
