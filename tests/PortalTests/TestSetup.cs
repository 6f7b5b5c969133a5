using Xunit;

// The tool keeps one config file and one set of gates per process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
