/* A small model: a counter and a gain. */
extern int Model_Counter;
extern double Model_Gain;
void Model_Step(void);
