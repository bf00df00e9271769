// The tests share the engine stand-in and the framework singletons: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
