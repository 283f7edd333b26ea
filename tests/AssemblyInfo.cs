// the game keeps its state in statics: one test at a time
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
