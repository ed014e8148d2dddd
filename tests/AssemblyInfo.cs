using Xunit;

// The window tests share the serial device map, the port list and the device stand-in.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
