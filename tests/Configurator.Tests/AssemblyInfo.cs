using Xunit;

// The form tests share the screen, port 80 and /dev/ttyUSB9.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
