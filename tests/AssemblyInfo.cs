// The engine stand-in is global, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
