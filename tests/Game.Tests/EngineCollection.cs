using Xunit;

// The engine stand-in and the game keep static state (the scene, singletons, the Lua state), and
// the start-chain tests reset it: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Tests that drive the engine stand-in's shared state run one at a time.</summary>
[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection
{
}
