/*
 * Connects one company's ERP with the Farmazon seller API. Every public job goes through Istek,
 * which gets a bearer token from TokenAl and then sends the call through Gonder to
 * EticaretUtility.ApiIstek. The static Tokenlar cache is shared by all instances with the same
 * company and user. SiparisleriAl and UrunleriSorgulaVeAl page through the API and hand each order
 * or product to EticaretUtility. UrunStokGuncelle pushes stock and price and clears the accepted
 * queue entries, and FaturalariAktar lets EticaretUtility.FaturalariGonder drive the invoice
 * sending.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using ErpEntityLibrary;
using SyriNix.Helpers;

namespace SyriNix.EticaretEntegrasyonlari
{
    /// <summary>
    /// Farmazon seller API with a bearer token: orders in, products in, stock and price out, invoices out.
    /// </summary>
    public class Farmazon
    {
        /// <summary>
        /// Tokens per company and user, reused by every job while they are valid.
        /// </summary>
        internal static readonly ConcurrentDictionary<string, FarmazonTokenDto> Tokenlar = new ConcurrentDictionary<string, FarmazonTokenDto>();

        public MainData MainData { get; set; }
        public string SirketNo { get; set; }
        /// <summary>
        /// Copied from AktifSirket once by the constructor, so a later change on MainData is not
        /// seen by an existing instance; TokenAl sends these three as the login body.
        /// </summary>
        public string PazaryeriFarmazonKullaniciAdi { get; set; }
        public string PazaryeriFarmazonSifre { get; set; }
        public string PazaryeriFarmazonClientName { get; set; }
        /// <summary>
        /// Read from the config on every access, with the built-in address used when the setting is
        /// absent; every path passed to Gonder starts with "/" and is appended to this value as it
        /// stands.
        /// </summary>
        string ApiUrl => ConfigurationManager.AppSettings["FarmazonApiUrl"] ?? "https://api.farmazon.com.tr";
        /// <summary>
        /// Cache key for Tokenlar: company "5" and user "user1" give "5|user1", so two users of one
        /// company keep separate tokens, while all instances for the same pair share one.
        /// </summary>
        string TokenAnahtari => SirketNo + "|" + PazaryeriFarmazonKullaniciAdi;

        public Farmazon(MainData mainData)
        {
            MainData = mainData;
            SirketNo = mainData.SirketNo;
            PazaryeriFarmazonKullaniciAdi = mainData.AktifSirket.PazaryeriFarmazonKullaniciAdi;
            PazaryeriFarmazonSifre = mainData.AktifSirket.PazaryeriFarmazonSifre;
            PazaryeriFarmazonClientName = mainData.AktifSirket.PazaryeriFarmazonClientName;
        }

        /// <summary>
        /// The cached token while it is valid, else a new one; null when the login is refused.
        /// </summary>
        async Task<FarmazonTokenDto> TokenAl()
        {
            // Reuse depends only on the cached token's own IsValid; an unknown key or an invalid
            // token falls through to a new login.
            if (Tokenlar.TryGetValue(TokenAnahtari, out var token) && token.IsValid)
                return token;
            // The login is sent with a null token, so Gonder adds no Authorization header to it.
            var sonuc = await Gonder<FarmazonTokenCevap>(HttpMethod.Post, "/api/token", new { username = PazaryeriFarmazonKullaniciAdi, password = PazaryeriFarmazonSifre, clientName = PazaryeriFarmazonClientName }, null, "Token Alma");
            // A refused login is not cached, so the next call tries to log in again.
            if (sonuc.Hata)
                return null;
            // The expiry comes from the login reply, and AlisTarihi records the local time of the
            // login.
            token = new FarmazonTokenDto { AlisTarihi = DateTime.Now, Token = sonuc.Data.token, TokenExpireDate = sonuc.Data.expireDate };
            // The indexer overwrites any stale token stored under the same key.
            Tokenlar[TokenAnahtari] = token;
            return token;
        }

        /// <summary>
        /// The single send path for both the login and the authorized calls; the token is the raw
        /// string, and the Bearer header is added only when it is not null.
        /// </summary>
        Task<IslemResult<T>> Gonder<T>(HttpMethod method, string yol, object govde, string token, string islem)
        {
            return EticaretUtility.ApiIstek<T>(MainData, EticaretPlatformu.Farmazon, method, ApiUrl + yol, govde, request =>
            {
                if (token != null)
                    request.Headers.Add("Authorization", "Bearer " + token);
            }, islem);
        }

        /// <summary>
        /// A call with the token; null after a refused login or a failed call, which is logged.
        /// </summary>
        async Task<T> Istek<T>(HttpMethod method, string yol, object govde, string islem) where T : class
        {
            // Every authorized call asks for the token first, so an expired token is renewed
            // before the request rather than after a rejection.
            var token = await TokenAl();
            if (token == null)
                return null;
            var sonuc = await Gonder<T>(method, yol, govde, token.Token, islem);
            // Callers only see null on failure, so a refused login and a failed call look the same
            // to them; ApiIstek has already logged the failed call.
            return sonuc.Hata ? null : sonuc.Data;
        }

        /// <summary>
        /// Reads the orders since the start page by page; new ones are imported and cancelled ones
        /// cancel their open ERP order.
        /// </summary>
        public async Task SiparisleriAl(DateTime baslangicTarih)
        {
            // Pages are zero-based and capped at 100, so one run reads at most 5000 orders at 50
            // per page.
            for (int sayfa = 0; sayfa < 100; sayfa++)
            {
                // The start is formatted as local time with no offset, in the form
                // yyyy-MM-ddTHH:mm:ss.
                var cevap = await Istek<FarmazonSayfa<FarmazonSiparis>>(HttpMethod.Get, $"/api/orders?startDate={baslangicTarih:yyyy-MM-ddTHH:mm:ss}&page={sayfa}&size=50", null, "Sipariş Getirme");
                // A failed call (null), a page without items or an empty list ends the run; orders
                // from earlier pages stay imported.
                if (cevap?.items == null || cevap.items.Count == 0)
                    break;
                // Orders inside one page are handled oldest first.
                foreach (var siparis in cevap.items.OrderBy(x => x.orderDate))
                {
                    // Each order has its own try, so one failing order is logged and the rest of
                    // the page still runs; this also covers an order whose lines are null, where
                    // the Select in SiparisModeli throws.
                    try
                    {
                        // Only the exact status "Cancelled" cancels the ERP order; every other
                        // status is passed to EticaretSiparisKaydet with the "FRM-" prefix.
                        if (siparis.status == "Cancelled")
                            EticaretUtility.EticaretSiparisIptalEt(MainData, EticaretPlatformu.Farmazon, siparis.id);
                        else
                            EticaretUtility.EticaretSiparisKaydet(MainData, EticaretPlatformu.Farmazon, "FRM-", SiparisModeli(siparis));
                    }
                    catch (Exception ex)
                    {
                        var log = "Sunucu Servisi |  Sipariş Erpye Kaydetme Hatası. Sipariş: " + siparis.id + " Hata Detayı:" + ex;
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Farmazon, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                    }
                }
                // totalPages is a count: with 3 pages the loop reads pages 0, 1 and 2 and stops
                // after page 2 because 2 + 1 >= 3; a totalPages of 0 stops after the first page.
                if (sayfa + 1 >= cevap.totalPages)
                    break;
            }
        }

        static EticaretSiparis SiparisModeli(FarmazonSiparis siparis)
        {
            // An absent customer or billing address becomes an empty object, so the mapping reads
            // nulls instead of throwing; an absent shipping address reuses the billing one.
            var musteri = siparis.customer ?? new FarmazonMusteri();
            var fatura = siparis.billingAddress ?? new FarmazonAdres();
            var teslim = siparis.shippingAddress ?? fatura;
            // CariAdi takes the company name when it is not blank, else the billing full name,
            // else first and last name joined by a space. Because ?? skips only null, an empty
            // full name is kept. For example, no company and a null full name with first name A
            // and last name B give "A B".
            return new EticaretSiparis
            {
                PazarYeriId = siparis.id,
                SiparisNo = siparis.orderNumber,
                Aciklama = $"Sipariş No: {siparis.orderNumber}, Sipariş Tarihi: {siparis.orderDate:dd.MM.yyyy}",
                MusteriId = musteri.id,
                CariAdi = !string.IsNullOrWhiteSpace(musteri.companyName) ? musteri.companyName : fatura.fullName ?? (musteri.firstName + " " + musteri.lastName),
                SahisAdi = musteri.firstName,
                SahisSoyadi = musteri.lastName,
                VergiNo = musteri.taxNumber,
                TcNo = musteri.identityNumber,
                Email = musteri.email,
                Adres = fatura.address,
                Ilce = fatura.district,
                Il = fatura.city,
                Ulke = fatura.countryCode,
                TeslimAdi = teslim.fullName,
                TeslimAdres = teslim.address,
                TeslimIlce = teslim.district,
                TeslimIl = teslim.city,
                KargoTutari = siparis.shippingFee,
                Satirlar = siparis.lines.Select(l => new EticaretSiparisSatiri { SatirId = l.id, Barkod = l.barcode, UrunKodu = l.productCode, Adi = l.name, Miktar = l.quantity, BirimFiyat = l.price, KdvOrani = l.vatRate }).ToList()
            };
        }

        /// <summary>
        /// Reads the seller's products and creates or updates ERP products with their Farmazon code.
        /// </summary>
        public async Task UrunleriSorgulaVeAl()
        {
            // The same 100-page cap as for orders applies, here with 100 products per page.
            for (int sayfa = 0; sayfa < 100; sayfa++)
            {
                var cevap = await Istek<FarmazonSayfa<FarmazonUrun>>(HttpMethod.Get, $"/api/products?page={sayfa}&size=100", null, "Ürün Getirme");
                if (cevap?.items == null || cevap.items.Count == 0)
                    break;
                // One ERP context is opened per page and disposed when that page is done.
                using (Erp_EntitiyEntities erp = MainData.SirketErpEntity)
                {
                    // Only the barcode, product code, name and VAT rate go to MalzemeBulVeyaEkle;
                    // stock and price from the reply are not used here.
                    foreach (var urun in cevap.items)
                        EticaretUtility.MalzemeBulVeyaEkle(erp, MainData, EticaretPlatformu.Farmazon, urun.barcode, urun.productCode, urun.name, urun.vatRate);
                }
                if (sayfa + 1 >= cevap.totalPages)
                    break;
            }
        }

        /// <summary>
        /// Sends stock and price; accepted products leave the queue, refused ones are logged.
        /// </summary>
        public async Task UrunStokGuncelle(List<FarmazonUrunEklemeDto> urunler)
        {
            // Stock is floored to an int before sending, so 7.9 becomes 7 and -0.5 becomes -1; the
            // price is sent unchanged.
            var govde = urunler.Select(x => new { productCode = x.UrunKodu, stock = (int)Math.Floor(x.StokSayisi), price = x.Fiyat }).ToList();
            var cevap = await Istek<FarmazonStokCevap>(HttpMethod.Post, "/api/products/stock-price", govde, "Stok Güncelleme");
            // When the call fails or the reply has no results, no queue entry is removed.
            if (cevap?.results == null)
                return;
            using (Erp_EntitiyEntities erp = MainData.SirketErpEntity)
            {
                foreach (var sonuc in cevap.results)
                {
                    // Results are matched back by product code; a code that is not in the list is
                    // skipped, and for repeated codes the first input item is used.
                    var urun = urunler.FirstOrDefault(x => x.UrunKodu == sonuc.productCode);
                    if (urun == null)
                        continue;
                    if (sonuc.success)
                    {
                        // Only accepted products are removed from the stock queue, by their
                        // MalzemeId.
                        EticaretUtility.EticaretStokQueueKayitSil(urun.MalzemeId, erp, "Silindi");
                        continue;
                    }
                    // A refused product stays in the queue, and the API's message is logged with
                    // its code.
                    var log = $"Sunucu Servisi | Farmazon stok güncellemesi reddedildi. Ürün Kodu: {urun.UrunKodu} Neden: {sonuc.message}";
                    EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Farmazon, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                }
            }
        }

        /// <summary>
        /// Sends each unsent invoice of the company's Farmazon orders and marks it sent.
        /// </summary>
        public Task FaturalariAktar()
        {
            // FaturalariGonder sees success only when the reply body is not null; Istek returns
            // null both for a refused login and for a failed call.
            return EticaretUtility.FaturalariGonder(MainData, EticaretPlatformu.Farmazon, async fatura =>
                await Istek<object>(HttpMethod.Post, $"/api/orders/{fatura.Siparis.PazarYeriId}/invoice", new { invoiceNumber = fatura.Fatura.FaturaNo, invoiceDate = fatura.Fatura.FaturaTarihi, invoiceLink = fatura.Fatura.EFaturaLink }, "Fatura Gönderme") != null);
        }

        /// <summary>
        /// One stock-queue item for UrunStokGuncelle; MalzemeId ties the API's per-product result
        /// back to the queue entry it deletes.
        /// </summary>
        public class FarmazonUrunEklemeDto
        {
            public int MalzemeId { get; set; }
            public string UrunKodu { get; set; }
            public decimal StokSayisi { get; set; }
            public decimal Fiyat { get; set; }
        }
    }

    public class FarmazonTokenCevap
    {
        public string token { get; set; }
        public DateTime expireDate { get; set; }
    }

    /// <summary>
    /// Page wrapper of the list calls; totalPages decides when SiparisleriAl and
    /// UrunleriSorgulaVeAl stop.
    /// </summary>
    public class FarmazonSayfa<T>
    {
        public int totalPages { get; set; }
        public List<T> items { get; set; }
    }

    public class FarmazonMusteri
    {
        public string id { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string email { get; set; }
        public string identityNumber { get; set; }
        public string taxNumber { get; set; }
        public string companyName { get; set; }
    }

    public class FarmazonAdres
    {
        public string fullName { get; set; }
        public string address { get; set; }
        public string district { get; set; }
        public string city { get; set; }
        public string countryCode { get; set; }
    }

    public class FarmazonSiparisSatiri
    {
        public string id { get; set; }
        public string productCode { get; set; }
        public string barcode { get; set; }
        public string name { get; set; }
        public int quantity { get; set; }
        public decimal price { get; set; }
        public decimal vatRate { get; set; }
    }

    /// <summary>
    /// An order as read by SiparisleriAl; its customer and addresses may be null and are replaced
    /// by SiparisModeli, but lines are used as they come.
    /// </summary>
    public class FarmazonSiparis
    {
        public string id { get; set; }
        public string orderNumber { get; set; }
        public DateTime orderDate { get; set; }
        public string status { get; set; }
        public FarmazonMusteri customer { get; set; }
        public FarmazonAdres billingAddress { get; set; }
        public FarmazonAdres shippingAddress { get; set; }
        public decimal shippingFee { get; set; }
        public List<FarmazonSiparisSatiri> lines { get; set; }
    }

    public class FarmazonUrun
    {
        public string productCode { get; set; }
        public string barcode { get; set; }
        public string name { get; set; }
        public int stock { get; set; }
        public decimal price { get; set; }
        public decimal vatRate { get; set; }
    }

    /// <summary>
    /// One per-product outcome of the stock and price call, matched to the input by productCode.
    /// </summary>
    public class FarmazonStokSonucu
    {
        public string productCode { get; set; }
        public bool success { get; set; }
        public string message { get; set; }
    }

    public class FarmazonStokCevap
    {
        public List<FarmazonStokSonucu> results { get; set; }
    }
}
