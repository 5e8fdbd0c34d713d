using Xunit;

// The tests share the static Settings, Session and Installer and the machine's registry, so they run one
// at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
