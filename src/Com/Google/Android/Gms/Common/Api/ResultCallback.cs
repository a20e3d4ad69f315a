using global::System;
using global::System.Collections.Generic;
using global::System.Linq;

namespace Com.Google.Android.Gms.Common.Api
{
    /// <summary>
    /// <para>A callback used to return results from requests to the system.</para>
    /// </summary>
    /// <java-name>
    /// com/google/android/gms/common/api/ResultCallback
    /// </java-name>
    public interface ResultCallback<R>
        where R : Result
    {
        /// <summary>
        /// <para>Called when an asynchronous request completes.</para>
        /// </summary>
        /// <java-name>
        /// onResult
        /// </java-name>
        void onResult(R arg_Result_1);
    }
}
