using Xunit;

// The tests share process-wide state (open forms, message-box hooks, the user's preference and registry
// files), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
