using global::System;
using global::System.Collections.Generic;
using global::System.Linq;

namespace Com.Google.Android.Gms.Common.Api
{
    /// <summary>
    /// <para>Result objects are used to provide details about an operation's result. Results may be specialized by subinterfaces of Result, that should be used to define and access additional data provided by an API's operation. For example, an upload operation may specify an UploadResult to provide details about the outcome of an upload, such as the URL where the uploaded contents are available.</para><para>Result provides the minimal interface necessary for an operation result. APIs may work with objects that are specializations of this type, such as java.util.concurrent.Future. APIs that use this convention should document the error handling behavior to describe how error conditions are reported (e.g. the outcome of Future.get()). The behavior should be consistent for all operations. This allows results to be used interchangeably and allows API users to exploit commonality in error handling. Alternatively, APIs may work with ResultCallback and subtypes, which handle error cases with additional methods.</para><para>Result implementations should provide getters for data relevant to the result, rather than publicizing the underlying implementation.</para>
    /// </summary>
    /// <java-name>
    /// com/google/android/gms/common/api/Result
    /// </java-name>
    public interface Result
    {
        /// <summary>
        /// <para>Returns the Status from the result of the operation performed.</para>
        /// </summary>
        /// <returns>
        /// <para>the Status of the result </para>
        /// </returns>
        /// <java-name>
        /// getStatus
        /// </java-name>
        global::Com.Google.Android.Gms.Common.Api.Status getStatus();
    }
}
