/*
 * Sells a fixed list of consumable store products through Unity IAP and turns each validated
 * purchase into in-game rewards. Start initializes the store once, OnInitialized keeps the
 * controller, product list and localized prices, and RequestBuyItem starts a purchase by index.
 * The store then calls ProcessPurchase, which validates the receipt, maps the purchased ID back to
 * its index in m_productIds and calls PurchaseComplete to apply that product's rewards on
 * UImanager, save, and log a Firebase event. That index is the shared product number across the
 * reward switch, the price array and the product list.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using UnityEngine.UI;

public class IAP_Manager : MonoBehaviour, IStoreListener//구매 성공결과 처리에 대한 컬백 인터페이스 상속
{
    //상품 ID목록
    static public string[] m_productIds = new string[] { "shop_sam_3300", "shop_sam_5500", "shop_sam_9900", "shop_sam_33000", "shop_sam_55000",
                                                          "shop_spc_0", "shop_spc_1", "shop_spc_2", "shop_spc_3",
                                                          "shop_ticket_1", "shop_ticket_2","shop_spc_4"};

    /// <summary>
    /// Set by the first instance whose Start runs; later instances find it non-null and skip store
    /// setup.
    /// </summary>
    static public IAP_Manager me = null;
    //상태 정보
    public string[] munit; //인앱 가격 저장

    //인앱 시스템
    public static IStoreController m_StoreController = null; // 스토어 컨트롤러
    public static IExtensionProvider m_ExtensionProvider = null; //확장 프로바이더
    /// <summary>
    /// Empty until OnInitialized replaces it with the store's product list, which RequestBuyItem
    /// indexes with the same numbers as m_productIds.
    /// </summary>
    public static Product[] m_List_Product = new Product[] { };
    /// <summary>
    /// -1 until a purchase is requested; ProcessPurchase overwrites it with the index of the
    /// product actually delivered.
    /// </summary>
    static public int cur_product_id = -1;//현재 선택된 리스트 window의 번호
    //--------함수들-----------
    //인앱 구매 요청
    public static bool RequestBuyItem(int index)
    {
        cur_product_id = index;
        // Any exception, such as a null controller before initialization or an index outside the
        // product list, is swallowed and reported as false; true only means the purchase flow
        // started, since rewards arrive later through ProcessPurchase.
        try
        {
            m_StoreController.InitiatePurchase(m_List_Product[index]);
            return true;
        }
        catch (System.Exception)
        {
        }
        return false;
    }

    /// <summary>
    /// Values of cur_product_id outside 0 to 11 match no case, so buy_flag stays false and nothing
    /// is saved or logged.
    /// </summary>
    public void PurchaseComplete()
    {
        // With this flag false the bonus term is multiplied by 1: product 0 adds 400 + 100 = 500
        // points, product 4 adds 6000 + 2000 = 8000.
        bool Has10timesPower = false;

        bool buy_flag = false;
        switch (cur_product_id)
        {
	        case 0:
                UImanager.Instance.iSamPoint += 400 + (100 * (Has10timesPower ? 2 : 1));
                UImanager.Instance.total_purchase += 3300;
                buy_flag = true;
                break;
            case 1:
                UImanager.Instance.iSamPoint += 600 + (200 * (Has10timesPower ? 2 : 1));
                UImanager.Instance.total_purchase += 5500;
                buy_flag = true;
                break;
            case 2:
                UImanager.Instance.iSamPoint += 1100 + (400 * (Has10timesPower ? 2 : 1));
                UImanager.Instance.total_purchase += 9900;
                buy_flag = true;
                break;
            case 3:
                UImanager.Instance.iSamPoint += 4000 + (1000 * (Has10timesPower ? 2 : 1));
                UImanager.Instance.total_purchase += 33000;
                buy_flag = true;
                break;
            case 4:
                UImanager.Instance.iSamPoint += 6000 + (2000 * (Has10timesPower ? 2 : 1));
                UImanager.Instance.total_purchase += 55000;
                buy_flag = true;
                break;
            case 5:
                UImanager.Instance.iBBong += 30;
                UImanager.Instance.iAuto += 20;
                UImanager.Instance.iHelper += 20;
                UImanager.Instance.iSamPoint += 500;

                UImanager.Instance.buy_once_starter_package();
                // This event is sent only when the offer came from the notice, on top of the
                // generic event logged by Send_FireBase.
                if (UImanager.Instance.Buy_Starter_InNotice)
                    Firebase.Analytics.FirebaseAnalytics.LogEvent("IAP_SUC_shop_spc_0_p");
                UImanager.Instance.buy_once_IAP_starter_package = 1;
                UImanager.Instance.total_purchase += 2200;
                UImanager.Instance.Close_InApp_1();
                buy_flag = true;
                break;
            case 6:
                // The level is set to 9, not raised by a step, so buying again changes nothing
                // further here.
                UImanager.Instance.iSaw_level = 9;
                UImanager.Instance.buy_InApp_Saw_Upgrade();
                UImanager.Instance.total_purchase += 5500;
                buy_flag = true;
                break;
            case 7:
                UImanager.Instance.iHelper_ad_bill_level = 9;
                UImanager.Instance.buy_InApp_bill_Upgrade();
                UImanager.Instance.total_purchase += 5500;
                buy_flag = true;
                break;
            case 8:
                UImanager.Instance.iSaw_level = 9;
                UImanager.Instance.iHelper_ad_bill_level = 9;
                UImanager.Instance.iSamPoint += 3000;
                UImanager.Instance.buy_once_full_package();
                if (UImanager.Instance.Buy_Set_Pack_InNotice)
                    Firebase.Analytics.FirebaseAnalytics.LogEvent("IAP_SUC_shop_spc_3_p");
                UImanager.Instance.buy_once_IAP_full_package = 1;
                UImanager.Instance.total_purchase += 22000;
                UImanager.Instance.Close_InApp_2();
                buy_flag = true;
                break;
            case 9:
                UImanager.Instance.Buy_Ticket_Count += 5;
                UImanager.Instance.Close_Buy_Ticket_Panel();
                UImanager.Instance.total_purchase += 3300;
                buy_flag = true;
                break;
            case 10:
                UImanager.Instance.Buy_Ticket_Count += 10;
                UImanager.Instance.Close_Buy_Ticket_Panel();
                UImanager.Instance.total_purchase += 5500;
                buy_flag = true;
                break;
            case 11:
                // Each upgrade is set to 9 only if below 9; one already at 9 is swapped for 1000
                // points, so with both at 9 the pack gives 1000 + 1000 + 3000 = 5000 points plus 5
                // tickets.
                if (UImanager.Instance.iSaw_level < 9)
                {
                    UImanager.Instance.iSaw_level = 9;
                    UImanager.Instance.buy_InApp_Saw_Upgrade();
                }
                else
                    UImanager.Instance.iSamPoint += 1000;
                if (UImanager.Instance.iHelper_ad_bill_level < 9)
                {
                    UImanager.Instance.iHelper_ad_bill_level = 9;
                    UImanager.Instance.buy_InApp_bill_Upgrade();
                }
                else
                    UImanager.Instance.iSamPoint += 1000;
                UImanager.Instance.iSamPoint += 3000;
                if (UImanager.Instance.Buy_Event_Item_InNotice)
                    Firebase.Analytics.FirebaseAnalytics.LogEvent("IAP_SUC_shop_spc_4_p");
                UImanager.Instance.Buy_Ticket_Count += 5;
                UImanager.Instance.total_purchase += 11000;
                UImanager.Instance.Close_InApp_Event();
                buy_flag = true;
                break;
        }

        if (buy_flag)
        {
            Debug.Log("1");
            // once_show limits Open_Get_Ax to the first successful purchase stored on this device.
            if (PlayerPrefs.GetInt("once_show", 0) == 0)
            {
                UImanager.Instance.Open_Get_Ax();
            }
            PlayerPrefs.SetInt("once_show", 1);
            UImanager.Instance.summer_event_buy = 1;
            UImanager.Instance.Update_Label();
            UImanager.Instance.Savefuc();
            Send_FireBase(cur_product_id);
            buy_flag = false;
        }
    }

    void Send_FireBase(int i)
    {
        // i must index m_productIds; PurchaseComplete only passes a number that matched one of its
        // cases.
        Firebase.Analytics.FirebaseAnalytics.LogEvent("IAP_SUC_" + m_productIds[i]); 
    }

    public void Start()
    {

        // Only the first instance sets up the store and survives scene loads; a later instance
        // leaves the static store state alone.
        if (me == null)
        {
            me = this;
            InitializeShop();//인앱 빌링 초기화
            DontDestroyOnLoad(gameObject);
		}
    }

    private bool IsInitialized()
    {
        // Both references are assigned together in OnInitialized, so either being null means setup
        // has not succeeded.
        return m_StoreController != null && m_ExtensionProvider != null;
    }

    private void InitializeShop() //인앱 결제 모듈 초기화
    {
        if (IsInitialized()) return;

        StandardPurchasingModule mod = StandardPurchasingModule.Instance();

        ConfigurationBuilder tmp_builder = null;
        try
        {
            tmp_builder = ConfigurationBuilder.Instance(mod);  //설정 빌더 초기화
            // Every ID is registered as consumable, mapped to the same ID on Google Play, so each
            // can be bought repeatedly.
            for (int i = 0; i < m_productIds.Length; ++i) //상품 목록을 갯수만큼 추가
                tmp_builder.AddProduct(m_productIds[i], ProductType.Consumable, new IDs()
		        {
                	{ m_productIds[i], GooglePlay.Name }
				});

            UnityPurchasing.Initialize(this, tmp_builder); //설정 빌더를 통해 스토어 초기화 시킴, 스토어 리스너도 등록시킴
        }
        catch (System.Exception e)
        {
            // Only errors thrown while building or starting setup land here; an asynchronous
            // failure goes to OnInitializeFailed instead.
            Debug.Log("err:" + ((mod==null)?"null" : "ok") + "-" + e.Message);
        }
    }
    //------------인앱 리스너 함수 구현-----------
    void IStoreListener.OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("인앱 초기화 실패");
    }

    void IStoreListener.OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller; 
        m_ExtensionProvider = extensions; //확장 프로바이더 등록
        // munit[i] and RequestBuyItem both rely on products.all listing items in the same order as
        // m_productIds.
        m_List_Product = m_StoreController.products.all;
        munit = new string[m_productIds.Length];
        for (int i = 0; i < m_productIds.Length; ++i)
            munit[i] = m_List_Product[i].metadata.localizedPriceString;
    }

    PurchaseProcessingResult IStoreListener.ProcessPurchase(PurchaseEventArgs e)
    {
        bool validPurchase = true; // Presume valid for platforms with no R.V.
        string purchasedId = e.purchasedProduct.definition.id;
        // The validator checks the receipt against the embedded Google Play and Apple tangle data
        // and this app's identifier; Validate throws IAPSecurityException when it fails.
        var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(),
            Application.identifier);

            try
            {
                // On Google Play, result has a single product ID.
                // On Apple stores, receipts contain multiple products.
                var result = validator.Validate(e.purchasedProduct.receipt);
                bool receiptMatches = false;
                // For informational purposes, we list the receipt(s)
                foreach (IPurchaseReceipt productReceipt in result)
                {
                    // Analytics
                    UnityEngine.Analytics.Analytics.Transaction(productReceipt.productID,e.purchasedProduct.metadata.localizedPrice,e.purchasedProduct.metadata.isoCurrencyCode,productReceipt.transactionID, null);
                    // The purchase stays valid only if some receipt carries the purchased ID; an
                    // empty result leaves receiptMatches false.
                    if (productReceipt.productID == purchasedId)
                        receiptMatches = true;
                }
                if (!receiptMatches)
                    validPurchase = false;
            }
            catch (IAPSecurityException)
            {
	            Debug.Log("비정상 구매");
                validPurchase = false;
            }
         // IndexOf gives -1 for an ID missing from m_productIds, which grants nothing; otherwise
         // the delivered product's index replaces what RequestBuyItem stored, so the reward
         // matches what was bought.
         int purchasedIndex = System.Array.IndexOf(m_productIds, purchasedId);
         if(validPurchase && purchasedIndex >= 0)
         {
             cur_product_id = purchasedIndex;
             PurchaseComplete();
         }

        // Complete is returned on every path, telling the store not to deliver this purchase
        // again.
        return PurchaseProcessingResult.Complete;
    }

    void IStoreListener.OnPurchaseFailed(Product i, PurchaseFailureReason p)
    {
    	Debug.Log("상품 구매 실패");
    }
}
