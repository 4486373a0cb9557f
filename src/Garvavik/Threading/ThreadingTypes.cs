/*
 * Callback shapes for a worker thread system: objects that run or abort threaded work, completion
 * events for whole workloads, index ranges or finished workers, and dispatch delegates with or
 * without an argument and a return value.
 */
namespace Garvavik.Threading
{
	public interface IThreadWorkerObject
	{
		void ExecuteThreadedWork();
		void AbortThreadedWork();
	}

	public delegate void MultithreadedWorkloadComplete<T>(T[] workLoad);
	public delegate void MultithreadedWorkloadPackageComplete<T>(T[] workLoad, int firstIndex, int lastIndex);
	public delegate void ThreadDispatchDelegate();
	public delegate void ThreadDispatchDelegateArg(object arg);
	public delegate object ThreadDispatchDelegateArgReturn(object arg);
	public delegate object ThreadDispatchDelegateReturn();
	public delegate void ThreadPoolSchedulerEvent(IThreadWorkerObject[] finishedObjects);
	public delegate void ThreadedWorkCompleteEvent(IThreadWorkerObject finishedObject);
}

namespace Garvavik.Threading.Internal
{
	/// <summary>
	/// Each executor receives one workload item, optionally with its index in the workload and an
	/// extra argument passed through unchanged.
	/// </summary>
	public delegate void ThreadWorkloadExecutorArgIndexed<T>(T workload, int workloadIndex, object extraArgument);
	public delegate void ThreadWorkloadExecutorArg<T>(T workload, object extraArgument);
	public delegate void ThreadWorkloadExecutorIndexed<T>(T workload, int workloadIndex);
	public delegate void ThreadWorkloadExecutor<T>(T workload);
}
