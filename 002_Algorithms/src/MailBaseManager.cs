using Proto_JavaNet;
