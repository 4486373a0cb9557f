// Stands in for the Unity engine's navigation: an agent that holds its path state. No mesh is
// baked and nothing is steered.
namespace UnityEngine
{
    public enum NavMeshPathStatus { PathComplete = 0, PathPartial = 1, PathInvalid = 2 }
    public enum ObstacleAvoidanceType
    {
        NoObstacleAvoidance = 0, LowQualityObstacleAvoidance = 1, MedQualityObstacleAvoidance = 2,
        GoodQualityObstacleAvoidance = 3, HighQualityObstacleAvoidance = 4,
    }

    public sealed class NavMeshPath { }
    public class NavMeshObstacle : Behaviour { }

    public class NavMeshAgent : Behaviour
    {
        public bool isStopped { get; set; }
        public void Stop() { isStopped = true; }
        /// <summary>No path is held, so there is none to clear.</summary>
        public void ResetPath() { }
    }
}
