*GRAVELLY_SAND, Gravelly sand
45, 0,0, 0,3
135, 0,0, 0,3
