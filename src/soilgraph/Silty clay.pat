*SILTY_CLAY, Silty clay
0, 0,0, 0,2
0, 0,1, 1,2, 0.2,-0.8
