*MEDIUM_SAND, Medium sand
0, 0,0, 1,1.5, 0,-2
0, 1,0.75, 1,1.5, 0,-2
