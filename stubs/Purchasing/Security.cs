// Stand-in for Unity Purchasing's receipt validation: reads the stand-in store's receipt (JSON
// naming the product and transaction) and throws IAPSecurityException for one it cannot read.
// GooglePlayTangle and AppleTangle are stand-in data: they hold no key and nothing decodes them.
using System;
using System.Text.Json;

namespace UnityEngine.Purchasing.Security
{
    public class IAPSecurityException : Exception { }

    public interface IPurchaseReceipt
    {
        string productID { get; }
        string transactionID { get; }
    }

    class StandInReceipt : IPurchaseReceipt
    {
        public string productID { get; set; }
        public string transactionID { get; set; }
    }

    public class CrossPlatformValidator
    {
        public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId) { }

        public IPurchaseReceipt[] Validate(string unityIAPReceipt)
        {
            try
            {
                JsonElement root = JsonDocument.Parse(unityIAPReceipt).RootElement;
                return new IPurchaseReceipt[]
                {
                    new StandInReceipt
                    {
                        productID = root.GetProperty("ProductId").GetString(),
                        transactionID = root.GetProperty("TransactionID").GetString(),
                    }
                };
            }
            catch (Exception) { throw new IAPSecurityException(); }
        }
    }

    public static class GooglePlayTangle { public static byte[] Data() { return new byte[0]; } }
    public static class AppleTangle { public static byte[] Data() { return new byte[0]; } }
}
