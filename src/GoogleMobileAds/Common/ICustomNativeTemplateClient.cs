using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // This is the interface that the backend-specific CustomNativeTemplate
    // classes will implement so that shared logic can invoke CustomNativeTemplate
    // methods.
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        /// <summary>
        /// Image and text assets are looked up by key, and GetAvailableAssetNames lists the keys
        /// that exist.
        /// </summary>
        byte[] GetImageByteArray(string key);

        List<String> GetAvailableAssetNames();

        string GetText(String key);

        void PerformClick(String assetName);

        void RecordImpression();
    }
}
