/*
 * Defines ad enums: Gender with explicit codes, where Unknown is 0 and so is the default value,
 * and a NativeAdType with a single member.
 */
namespace GoogleMobileAds.Api {
    public enum Gender {
        Unknown = 0,
        Male = 1,
        Female = 2
    }

    public enum NativeAdType {
        CustomTemplate
    }
}
