/*
 * Declares a result contract that exposes a Status, plus a typed callback for it.
 */
namespace Com.Google.Android.Gms.Common.Api{

	public interface Result{
		Status getStatus();
	}

	public interface ResultCallback<R> where R : Result {
		void onResult(R result);
	}

}
