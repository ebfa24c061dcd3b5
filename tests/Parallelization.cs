// The parts keep static state (the licence product lists, the engine stand-in's store, WinForms),
// so the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
