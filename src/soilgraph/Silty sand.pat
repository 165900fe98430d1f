*SILTY_SAND, Silty sand
0, 0,0, 0.5,1, 0,-1
