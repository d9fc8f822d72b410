using Xunit;

// The engine stand-in and the Lua VM are process-wide, as in the engine: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
