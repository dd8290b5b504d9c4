using Xunit;

// Later tests drive Windows Forms and the static state of the SDK (token, urls).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
