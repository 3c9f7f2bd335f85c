#include "NvM_Cbk.h"
Std_ReturnType Rte_Call_Block2_JobFinished(uint8 id, NvM_RequestResultType result);
Std_ReturnType Rte_Call_Block3_JobFinished(uint8 id, NvM_RequestResultType result);
