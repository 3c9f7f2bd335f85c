int Broken_Value = ;
