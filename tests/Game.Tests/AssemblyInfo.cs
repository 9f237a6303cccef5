// The engine stand-in and the game keep static state, as in one Unity process: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
