using Xunit;

// The controls are WinForms controls: the tests create forms one after another on one thread, never at once.
[assembly: CollectionBehavior( DisableTestParallelization = true )]
