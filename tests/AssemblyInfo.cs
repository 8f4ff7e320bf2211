using Xunit;

// The engine stand-in, the event bus and the tracing singleton are process-wide: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
