*CLAY, Clay
0, 0,0, 0,1.5
