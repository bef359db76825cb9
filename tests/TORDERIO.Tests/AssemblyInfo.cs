// Windows Forms on Mono is not thread-safe: run test collections one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
