using Xunit;

// The tests open windows and share the plug-in's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
