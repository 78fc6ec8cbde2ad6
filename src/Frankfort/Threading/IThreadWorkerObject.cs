/*
 * Contract for work objects that can run threaded and be aborted.
 */
namespace Frankfort.Threading {
	public interface IThreadWorkerObject {
		void ExecuteThreadedWork();
		void AbortThreadedWork();
	}
}
