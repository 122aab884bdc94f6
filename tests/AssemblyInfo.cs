using Xunit;

// The add-in keeps global state (the language, the data folder, the stand-in's dialogs): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
