*MUCKY_CLAY, Mucky clay
0, 0,0, 0,2, 1,-0.5
0, 0.5,1, 0,2, 0.5,-1
