using Xunit;

// The program's forms and its import state are static and single-threaded: test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
