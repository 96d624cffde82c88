// The tests share one process, one database, the registry and Mono's configuration system, which
// is not safe to load from several threads at once: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
