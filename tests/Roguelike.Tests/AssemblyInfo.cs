using Xunit;

// The services are static singletons and the tests that run a Game share one window: run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
