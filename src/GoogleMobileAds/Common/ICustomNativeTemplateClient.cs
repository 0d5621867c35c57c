#if UNITY_ANDROID || UNITY_IOS
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    public interface ICustomNativeTemplateClient
    {
        // Gets the string id of this template.
        string GetTemplateId();

        // Gets the bytes for the image for the given key.
        byte[] GetImageByteArray(string key);

        // Gets a list of the names of the available assets.
        List<string> GetAvailableAssetNames();

        // Gets the text for the asset with the given key.
        string GetText(string key);

        // Performs the click action for the ad for the given asset name.
        void PerformClick(string assetName);

        // Records an impression with Google, if not done automatically.
        void RecordImpression();
    }
}
#endif
