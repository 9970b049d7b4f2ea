/*
 * A client for the Hepsiburada order and listing services, and the JSON models those services
 * return. The constructor copies the merchant id, user name and password from the active company
 * record, and every call then builds its URL from the merchant id and goes through
 * HepsiburadaIstekGonder. That method handles authentication, retries and logging, and returns
 * null on failure, which callers treat as "stop" or "skip". Listing responses are matched to ERP
 * products through HepsiburadaMalzemeBul, which is shared by the listing sync and the stock
 * reservation step. The same ERP connection source, MainData.SirketErpEntity, gives each operation
 * its own short-lived context.
 */
using ErpEntityLibrary;
using Newtonsoft.Json;
using SyriNix.Helpers;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace SyriNix.EticaretEntegrasyonlari
{
    partial class Hepsiburada
    {
        /// <summary>
        /// Supplies the ERP context factory, the active company and user for logging, and the
        /// credentials read in the constructor.
        /// </summary>
        public MainData MainData { get; set; }
        public string SirketNo { get; set; }
        /// <summary>
        /// The merchant id appears in every request path and, joined with the password, in the
        /// basic authentication header. The user name is sent as the User-Agent header.
        /// </summary>
        public string PazaryeriHepsiBuradaMerchantid { get; set; }
        public string PazaryeriHepsiBuradaUserName { get; set; }
        public string PazaryeriHepsiBuradaUserPass { get; set; }

        /// <summary>
        /// Order and listing APIs live on two hosts; each is an appSetting whose default is the real host.
        /// </summary>
        string SiparisApiUrl => ConfigurationManager.AppSettings["HepsiburadaSiparisApiUrl"] ?? "https://oms-external.hepsiburada.com";
        /// <summary>
        /// The listing host, used for reading listings and uploading stock and price.
        /// </summary>
        string UrunApiUrl => ConfigurationManager.AppSettings["HepsiburadaUrunApiUrl"] ?? "https://listing-external.hepsiburada.com";

        /// <summary>
        /// The credentials are copied once here. A later change to the company record is not seen
        /// by an existing instance.
        /// </summary>
        public Hepsiburada(MainData mainData)
        {
            MainData = mainData;
            SirketNo = mainData.SirketNo;
            PazaryeriHepsiBuradaMerchantid = mainData.AktifSirket.PazaryeriHepsiBuradaMerchantid;
            PazaryeriHepsiBuradaUserName = mainData.AktifSirket.PazaryeriHepsiBuradaUserName;
            PazaryeriHepsiBuradaUserPass = mainData.AktifSirket.PazaryeriHepsiBuradaUserPass;
        }

        /// <summary>
        /// Sends one request with the merchant's basic authentication, in the retry style of the order-list
        /// call: up to three attempts, none after a 4xx; null after a failure, which callers treat as "stop".
        /// </summary>
        async Task<T> HepsiburadaIstekGonder<T>(HttpMethod method, string url, object govde, string islem) where T : class
        {
            // At most three attempts, waiting 2 s before the second and 4 s before the third.
            for (int retry = 0; retry < 3; retry++)
            {
                try
                {
                    if (retry > 0)
                        await Task.Delay(2000 * retry);
                    // Each attempt uses a fresh HttpClient with a 60-second timeout. A timeout
                    // throws and is handled as a failed attempt.
                    using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) })
                    {
                        var request = new HttpRequestMessage(method, url);
                        request.Headers.Add("User-Agent", PazaryeriHepsiBuradaUserName);
                        // Basic authentication is built from "merchantId:password" in Base64.
                        request.Headers.Add("Authorization", $"Basic {EticaretUtility.EncodeToBase64(PazaryeriHepsiBuradaMerchantid + ":" + PazaryeriHepsiBuradaUserPass)}");
                        // Only requests given a body send JSON content. GET calls pass null.
                        if (govde != null)
                            request.Content = new StringContent(JsonConvert.SerializeObject(govde), Encoding.UTF8, "application/json");
                        var response = await client.SendAsync(request);
                        var jsonString = await response.Content.ReadAsStringAsync();
                        // A successful status with an empty or whitespace body also counts as a
                        // failure, so such a response ends in null after the retries.
                        if (!response.IsSuccessStatusCode || string.IsNullOrWhiteSpace(jsonString))
                        {
                            var log = $"Sunucu Servisi | Hepsiburada {islem} API'si çağırma başarısız. StatusCode: {response.StatusCode} {jsonString}";
                            EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                            // A 4xx status is returned at once because repeating the same request
                            // would not change the answer. Other failing statuses are retried.
                            if ((int)response.StatusCode >= 400 && (int)response.StatusCode < 500)
                                return null;
                            continue;
                        }
                        // A body that fails to deserialize throws and is caught below, which uses
                        // up one attempt.
                        return JsonConvert.DeserializeObject<T>(jsonString);
                    }
                }
                catch (Exception ex)
                {
                    var log = $"Sunucu Servisi | Hepsiburada {islem} API'si çağrılırken hata oluştu (Deneme {retry + 1}/3). Hata Detay: {ex.Message}";
                    // Only the third failure is logged as an error; the earlier ones are warnings.
                    EticaretUtility.LogYaz(log, retry == 2 ? EticaretLogKategori.Hata : EticaretLogKategori.Uyari, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                }
            }
            // Reached after three failed attempts that did not return early.
            return null;
        }

        /// <summary>
        /// One page of 100 packages in the given status (shipped, delivered, undelivered) since the start.
        /// </summary>
        List<OrderStatusModel> GetSiparislerByStatus(string status, int offset, DateTime baslangicTarih)
        {
            // Pages use offset with a limit of 100. The start date is sent in yyyy-MM-dd HH:mm
            // format.
            var url = SiparisApiUrl + "/packages/merchantid/" + PazaryeriHepsiBuradaMerchantid + "/" + status + $"?offset={offset}&limit=100&begindate={baslangicTarih:yyyy-MM-dd HH:mm}";
            // This blocks the calling thread until the async request, including any retry delays,
            // has finished.
            return HepsiburadaIstekGonder<List<OrderStatusModel>>(HttpMethod.Get, url, null, "Durum Bazlı Sipariş Getirme").GetAwaiter().GetResult();
        }

        /// <summary>
        /// The details of each order number; an order that can't be read is left out.
        /// </summary>
        async Task<List<OrderStatusRoot>> GetSiparisDetayi(List<string> orderNumbers)
        {
            var sonuc = new List<OrderStatusRoot>();
            // Each order number is requested once, and the requests run one after another.
            foreach (var orderNumber in orderNumbers.Distinct())
            {
                var detay = await HepsiburadaIstekGonder<OrderStatusRoot>(HttpMethod.Get, SiparisApiUrl + "/orders/merchantid/" + PazaryeriHepsiBuradaMerchantid + "/ordernumber/" + orderNumber, null, "Sipariş Detayı Getirme");
                // An order that fails or has no items is dropped, so every order returned here has
                // at least one item.
                if (detay != null && detay.items != null && detay.items.Count > 0)
                    sonuc.Add(detay);
            }
            return sonuc;
        }

        /// <summary>
        /// One page of 50 cancelled order lines since the start.
        /// </summary>
        List<CancelOrderModel> GetCancelledSiparisler(DateTime baslangicTarih, int offset)
        {
            // The cancellation list is paged 50 rows at a time, unlike the 100-row package pages.
            var url = SiparisApiUrl + "/orders/merchantid/" + PazaryeriHepsiBuradaMerchantid + $"/cancelled?offset={offset}&limit=50&begindate={baslangicTarih:yyyy-MM-dd HH:mm}";
            return HepsiburadaIstekGonder<List<CancelOrderModel>>(HttpMethod.Get, url, null, "İptal Edilen Sipariş Getirme").GetAwaiter().GetResult();
        }

        /// <summary>
        /// Replaces the company's Hepsiburada reservations with the paid, not yet packed items; an empty
        /// list clears them. The stock figure subtracts these rows.
        /// </summary>
        void TamamlanmisSiparisStokRezervEt(List<HepsiburadaOrderDetailItem> items)
        {
            try
            {
                using (Erp_EntitiyEntities erp = MainData.SirketErpEntity)
                {
                    // The old rows are removed and the new ones added within a single SaveChanges,
                    // so either both happen or neither does. Any exception is logged and nothing
                    // is saved.
                    erp.HepsiburadaRezervleri.RemoveRange(erp.HepsiburadaRezervleri.Where(x => x.SirketKodu == SirketNo));
                    foreach (var item in items)
                    {
                        // Items that match no ERP product are skipped, so they reserve no stock.
                        var malzeme = HepsiburadaMalzemeBul(erp, item.sku, item.merchantSku, item.productBarcode);
                        if (malzeme == null)
                            continue;
                        erp.HepsiburadaRezervleri.Add(new HepsiburadaRezervleri { SirketKodu = SirketNo, MalzemeId = malzeme.MalzemeId, Miktar = item.quantity, SiparisNo = item.orderNumber });
                    }
                    erp.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                var log = "Sunucu Servisi | Hepsiburada stok rezervasyonu yapılamadı. Hata Detayı:" + ex;
                EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
            }
        }

        /// <summary>
        /// Finds an ERP product by Hepsiburada SKU, then merchant SKU (the ERP code), then barcode.
        /// </summary>
        Malzeme HepsiburadaMalzemeBul(Erp_EntitiyEntities erp, string hbSku, string merchantSku, string barkod)
        {
            Malzeme malzeme = null;
            // Each step runs only while no product has been found and its input is not blank. With
            // all three inputs blank the result is null.
            if (!string.IsNullOrWhiteSpace(hbSku))
                malzeme = erp.Malzemeler.FirstOrDefault(x => x.SirketKodu == SirketNo && x.PazarYeriHepsiBuradaSku == hbSku);
            if (malzeme == null && !string.IsNullOrWhiteSpace(merchantSku))
                malzeme = erp.Malzemeler.FirstOrDefault(x => x.SirketKodu == SirketNo && x.Kodu == merchantSku);
            if (malzeme == null && !string.IsNullOrWhiteSpace(barkod))
                malzeme = erp.Malzemeler.FirstOrDefault(x => x.SirketKodu == SirketNo && (x.EticaretBarkod1 == barkod || x.Kodu == barkod));
            return malzeme;
        }

        /// <summary>
        /// The listing state string for a listing: on sale, out of stock or awaiting price, or locked /
        /// not in inventory.
        /// </summary>
        internal static string ListingDurumu(HepsiburadaListing listing)
        {
            // Locked or unsalable takes precedence over stock and price. For example, a locked
            // listing with 5 in stock and a positive price is reported as locked, not as on sale.
            if (listing.isLocked || !listing.isSalable)
                return HepsiburadaUrunDurumu.KilitliVeyaEnvanterDisi;
            // Zero or negative stock, or a zero or negative price, means out of stock or awaiting
            // price.
            if (listing.availableStock <= 0 || listing.price <= 0)
                return HepsiburadaUrunDurumu.TukenenVeyaFiyatBekleyen;
            return HepsiburadaUrunDurumu.Satista;
        }

        /// <summary>
        /// Reads the merchant's listings page by page and updates the matching ERP products' SKU and
        /// listing state.
        /// </summary>
        public async Task UrunleriSorgulaVeAl()
        {
            // At most 100 pages of 100, so up to 10,000 listings are read. A failed or empty page
            // ends the loop early.
            for (int i = 0; i < 100; i++)
            {
                var sayfa = await HepsiburadaIstekGonder<HepsiburadaListingRoot>(HttpMethod.Get, UrunApiUrl + "/listings/merchantid/" + PazaryeriHepsiBuradaMerchantid + $"?offset={i * 100}&limit=100", null, "Ürün Listeleme");
                if (sayfa == null || sayfa.listings == null || sayfa.listings.Count == 0)
                    break;
                // Each page gets its own context, and every matched product is saved on its own.
                using (Erp_EntitiyEntities erp = MainData.SirketErpEntity)
                {
                    foreach (var listing in sayfa.listings)
                    {
                        var malzeme = HepsiburadaMalzemeBul(erp, listing.hepsiburadaSku, listing.merchantSku, listing.barcode);
                        if (malzeme == null)
                            continue;
                        // The SKU is overwritten from the listing even when the product was
                        // matched by merchant SKU or barcode.
                        malzeme.PazarYeriHepsiBuradaSku = listing.hepsiburadaSku;
                        malzeme.Ozelkod2 = ListingDurumu(listing);
                        erp.SaveChanges();
                        var log = $"Sunucu Servisi | Hepsiburada ürünü güncellendi. Malzeme Kodu: {malzeme.Kodu} Hepsiburada Kodu: {listing.hepsiburadaSku} Durum: {malzeme.Ozelkod2}";
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                    }
                }
                // A page shorter than 100 is taken as the last page, which saves one extra
                // request.
                if (sayfa.listings.Count < 100)
                    break;
            }
        }

        /// <summary>
        /// Sends stock and price of the queued products; accepted products leave the queue.
        /// </summary>
        public async Task PostUrunStok(List<HepsiBuradaUrunEklemeDto> urunler)
        {
            // Stock is rounded down to a whole number: 7.9 becomes 7 and -0.5 becomes -1.
            var govde = urunler.Select(x => new { hepsiburadaSku = x.HepsiburadaSku, merchantSku = x.MerchantSku, availableStock = (int)Math.Floor(x.StokSayisi), price = x.Fiyat }).ToList();
            var sonuc = await HepsiburadaIstekGonder<object>(HttpMethod.Post, UrunApiUrl + "/listings/merchantid/" + PazaryeriHepsiBuradaMerchantid + "/inventory-uploads", govde, "Stok ve Fiyat Güncelleme");
            // On failure the queue is left as it is, so the same products can be sent again later.
            if (sonuc == null)
                return;
            using (Erp_EntitiyEntities erp = MainData.SirketErpEntity)
            {
                // Each sent product's queue entry is removed through the helper with the text
                // "Silindi".
                foreach (var urun in urunler)
                    EticaretUtility.EticaretStokQueueKayitSil(urun.MalzemeId, erp, "Silindi");
            }
            var log = $"Sunucu Servisi | Hepsiburada stok ve fiyat güncellendi. Ürün Sayısı: {urunler.Count}";
            EticaretUtility.LogYaz(log, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
        }

        /// <summary>
        /// Sends each unsent invoice of the company's Hepsiburada orders to its package and marks it sent.
        /// </summary>
        public Task FaturalariAktar()
        {
            // The invoice is posted under the package number stored in the order's PazarYeriId.
            // The delegate reports success only when the request returns non-null.
            return EticaretUtility.FaturalariGonder(MainData, EticaretPlatformu.Hepsiburada, async fatura =>
                await HepsiburadaIstekGonder<object>(HttpMethod.Post, SiparisApiUrl + "/packages/merchantid/" + PazaryeriHepsiBuradaMerchantid + "/packagenumber/" + fatura.Siparis.PazarYeriId + "/invoice",
                    new { invoiceLink = fatura.Fatura.EFaturaLink, invoiceNumber = fatura.Fatura.FaturaNo, invoiceDate = fatura.Fatura.FaturaTarihi }, "Fatura Gönderme") != null);
        }

        /// <summary>
        /// One product's data for the stock and price upload; MalzemeId is used only to clear its
        /// queue entry afterwards.
        /// </summary>
        public class HepsiBuradaUrunEklemeDto
        {
            public int MalzemeId { get; set; }
            public string HepsiburadaSku { get; set; }
            public string MerchantSku { get; set; }
            public decimal StokSayisi { get; set; }
            public decimal Fiyat { get; set; }
        }
    }

    /// <summary>
    /// An amount with its currency, as the order API returns prices.
    /// </summary>
    public class HepsiburadaPrice
    {
        public string currency { get; set; }
        public decimal amount { get; set; }
    }

    public class OrderStatusAddress
    {
        public string name { get; set; }
        public string address { get; set; }
        public string district { get; set; }
        public string city { get; set; }
        public string countryCode { get; set; }
        public string email { get; set; }
    }

    public class OrderStatusInvoice
    {
        public string taxNumber { get; set; }
        public string turkishIdentityNumber { get; set; }
        public OrderStatusAddress address { get; set; }
    }

    public class OrderStatusCustomer
    {
        public string customerId { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// One order line. vatRate is a whole percentage, and unitPrice and totalPrice are gross
    /// amounts.
    /// </summary>
    public class OrderStatusAddressOrderItem
    {
        public string id { get; set; }
        public string packageNumber { get; set; }
        public string sku { get; set; }
        public string productBarcode { get; set; }
        public string name { get; set; }
        public int vatRate { get; set; }
        public int quantity { get; set; }
        public HepsiburadaPrice unitPrice { get; set; }
        public HepsiburadaPrice totalPrice { get; set; }
        public string cargoCompany { get; set; }
        public string barcode { get; set; }
        public string customerId { get; set; }
        public string customerName { get; set; }
        public string orderId { get; set; }
        public string orderNumber { get; set; }
        public string status { get; set; }
        public DateTime orderDate { get; set; }
        public OrderStatusInvoice invoice { get; set; }
        public OrderStatusAddress shippingAddress { get; set; }
    }

    /// <summary>
    /// One order as read by the detail call. Its customer, invoice and delivery address feed the
    /// customer and branch records.
    /// </summary>
    public class OrderStatusRoot
    {
        public string orderId { get; set; }
        public string orderNumber { get; set; }
        public string paymentStatus { get; set; }
        public DateTime orderDate { get; set; }
        public DateTime createdDate { get; set; }
        public OrderStatusInvoice invoice { get; set; }
        public OrderStatusAddress deliveryAddress { get; set; }
        public OrderStatusCustomer customer { get; set; }
        public List<OrderStatusAddressOrderItem> items { get; set; }
    }

    /// <summary>
    /// One package from the status listing, with the order numbers it contains.
    /// </summary>
    public class OrderStatusModel
    {
        public string packageNumber { get; set; }
        public List<string> orderNumbers { get; set; }
    }

    /// <summary>
    /// A paid, not yet packed item used for stock reservation, matched to a product by SKU,
    /// merchant SKU or barcode.
    /// </summary>
    public class HepsiburadaOrderDetailItem
    {
        public string orderNumber { get; set; }
        public string sku { get; set; }
        public string merchantSku { get; set; }
        public string productBarcode { get; set; }
        public int quantity { get; set; }
    }

    public class HepsiburadaOrderDetailRoot
    {
        public int totalCount { get; set; }
        public List<HepsiburadaOrderDetailItem> items { get; set; }
    }

    public class PackageOrderItem
    {
        public string lineItemId { get; set; }
        public string hbSku { get; set; }
        public string productBarcode { get; set; }
        public string productName { get; set; }
        public int vatRate { get; set; }
        public int quantity { get; set; }
        public HepsiburadaPrice price { get; set; }
        public HepsiburadaPrice totalPrice { get; set; }
    }

    public class PackageOrderRoot
    {
        public string packageNumber { get; set; }
        public DateTime orderDate { get; set; }
        public string email { get; set; }
        public string customerId { get; set; }
        public string customerName { get; set; }
        public string companyName { get; set; }
        public string taxNumber { get; set; }
        public string identityNo { get; set; }
        public string billingAddress { get; set; }
        public string billingDistrict { get; set; }
        public string billingCity { get; set; }
        public string billingCountryCode { get; set; }
        public string recipientName { get; set; }
        public string shippingAddressDetail { get; set; }
        public string shippingDistrict { get; set; }
        public string shippingCity { get; set; }
        public decimal totalPrice { get; set; }
        public decimal shippingTotalPrice { get; set; }
        public string cargoCompany { get; set; }
        public string barcode { get; set; }
        public List<PackageOrderItem> items { get; set; }
    }

    /// <summary>
    /// A cancelled order line with its SKU and quantity.
    /// </summary>
    public class CancelOrderModel
    {
        public string lineItemId { get; set; }
        public string sku { get; set; }
        public int quantity { get; set; }
    }

    /// <summary>
    /// One listing. ListingDurumu reads isLocked, isSalable, availableStock and price from it.
    /// </summary>
    public class HepsiburadaListing
    {
        public string hepsiburadaSku { get; set; }
        public string merchantSku { get; set; }
        public string barcode { get; set; }
        public decimal price { get; set; }
        public int availableStock { get; set; }
        public bool isSalable { get; set; }
        public bool isLocked { get; set; }
    }

    /// <summary>
    /// A page of listings. An empty or missing list ends the paging in UrunleriSorgulaVeAl.
    /// </summary>
    public class HepsiburadaListingRoot
    {
        public int totalCount { get; set; }
        public List<HepsiburadaListing> listings { get; set; }
    }
}
