using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Represents a client capable of a custom native template ad. 
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Mirrors AdMob CustomNativeTemplateAd.getTemplateId() method.
        /// </summary>
        /// <returns>The ad template's ID.</returns>
        string GetTemplateId();

        /// <summary>
        /// Mirrors AdMob CustomNativeTemplateAd.getImage method.
        /// </summary>
        /// <returns>The image stored in a byte-array.</returns>
        /// <param name="key">The key for the image.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Mirrors AdMob CustomNativeTemplateAd.getAvailableNames method.
        /// </summary>
        /// <returns>The names of all assets available.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Mirrors AdMob CustomNativeTemplateAd.getText method.
        /// </summary>
        /// <returns>The text associated with the given key.</returns>
        /// <param name="key">The key for the string value.</param>
        string GetText(string key);

        /// <summary>
        /// Mirrors AdMob CustomNativeTemplateAd.performClick method.
        /// </summary>
        /// <param name="assetName">Asset name to be clicked.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Mirrors AdMob CustomNativeTemplateAd.recordImpression method.
        /// </summary>
        void RecordImpression();
    }
}
