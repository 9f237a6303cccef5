// Tests boot the game, its engine and servers: one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
