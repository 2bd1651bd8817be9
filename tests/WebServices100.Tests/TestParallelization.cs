// Test classes run one after another: under Mono, the service hosts of classes run side by side
// starve each other, and a call then waits tens of seconds or is aborted mid-request.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
