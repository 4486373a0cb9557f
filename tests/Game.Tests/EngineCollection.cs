using Xunit;

/// <summary>Tests that drive the engine stand-in's shared state run one at a time.</summary>
[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection
{
}
