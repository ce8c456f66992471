// The engine's trace file and display controls are shared by all tests: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
