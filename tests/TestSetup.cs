using Xunit;

// The engine stand-in, the managers and the network keep static state, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
