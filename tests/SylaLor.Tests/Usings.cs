global using Xunit;

// The tests share the app and the address setting, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
