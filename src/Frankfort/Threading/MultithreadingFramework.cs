/*
 * Callback signatures for the threading framework: parameterless or single-object dispatch calls,
 * with or without a returned object, plus completion notices for a whole workload array or one
 * index range of it, and scheduler events that report finished worker objects.
 */
namespace Frankfort.Threading {
	public delegate void ThreadDispatchDelegate();
	public delegate void ThreadDispatchDelegateArg(object arg);
	public delegate object ThreadDispatchDelegateReturn();
	public delegate object ThreadDispatchDelegateArgReturn(object arg);

	public delegate void MultithreadedWorkloadComplete<T>(T[] workLoad);
	/// <summary>
	/// firstIndex and lastIndex mark the slice of the workload array that this notice covers.
	/// </summary>
	public delegate void MultithreadedWorkloadPackageComplete<T>(T[] workLoad, int firstIndex, int lastIndex);

	public delegate void ThreadPoolSchedulerEvent(IThreadWorkerObject[] finishedObjects);
	public delegate void ThreadedWorkCompleteEvent(IThreadWorkerObject finishedObject);
}
