*BEDROCK, Bedrock
45, 0,0, 0,3
0, 0,0, 0,3
