/*
 * Connects one company's ERP with the Trendyol seller API, using Basic authentication built from
 * the stored key and secret. Every call goes through Istek, which adds the seller headers and
 * hands the request to EticaretUtility.ApiIstek; callers check Hata on the returned IslemResult
 * themselves. SiparisleriAl and UrunleriSorgulaVeAl page through packages and products and pass
 * them to EticaretUtility. UrunStokGuncelle sends stock and price as a batch and then reads the
 * batch outcome to clear the queue. FaturalariAktar posts the invoice links through
 * EticaretUtility.FaturalariGonder.
 */
using System;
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
    /// Trendyol seller API: shipment packages in, products in, stock and price out, invoice links out.
    /// </summary>
    public class Trendyol
    {
        public MainData MainData { get; set; }
        public string SirketNo { get; set; }
        public string PazaryeriTrendyolId { get; set; }
        public string PazaryeriTrendyolApiKey { get; set; }
        public string PazaryeriTrendyolApiSecret { get; set; }
        /// <summary>
        /// Read from the config on every access, with the built-in address used when the setting is
        /// absent; the request paths are appended to it as they stand.
        /// </summary>
        string ApiUrl => ConfigurationManager.AppSettings["TrendyolApiUrl"] ?? "https://apigw.trendyol.com/integration";

        /// <summary>
        /// Credentials are copied once here, so later changes to AktifSirket are not seen by this
        /// instance.
        /// </summary>
        public Trendyol(MainData mainData)
        {
            MainData = mainData;
            SirketNo = mainData.SirketNo;
            PazaryeriTrendyolId = mainData.AktifSirket.PazaryeriTrendyolId;
            PazaryeriTrendyolApiKey = mainData.AktifSirket.PazaryeriTrendyolApiKey;
            PazaryeriTrendyolApiSecret = mainData.AktifSirket.PazaryeriTrendyolApiSecret;
        }

        /// <summary>
        /// The seller API's basic authentication: base64 of "key:secret".
        /// </summary>
        internal string AuthorizationHeader => "Basic " + EticaretUtility.EncodeToBase64(PazaryeriTrendyolApiKey + ":" + PazaryeriTrendyolApiSecret);

        /// <summary>
        /// Sends one call with the seller's headers; a failure is logged as Hata and comes back with its
        /// error text.
        /// </summary>
        Task<IslemResult<T>> Istek<T>(HttpMethod method, string yol, object govde, string islem)
        {
            return EticaretUtility.ApiIstek<T>(MainData, EticaretPlatformu.Trendyol, method, ApiUrl + yol, govde, request =>
            {
                // Every call carries a User-Agent built from the seller id, plus the Basic header,
                // which is rebuilt from the key and secret on each access.
                request.Headers.Add("User-Agent", PazaryeriTrendyolId + " - SelfIntegration");
                request.Headers.Add("Authorization", AuthorizationHeader);
            }, islem);
        }

        /// <summary>
        /// A DateTime of Local or Unspecified kind is read with the machine's local offset, so at
        /// UTC+3 local midnight becomes 21:00 UTC of the day before, counted in milliseconds; a Utc
        /// value is taken with a zero offset.
        /// </summary>
        static long EpochMs(DateTime tarih)
        {
            return new DateTimeOffset(tarih).ToUnixTimeMilliseconds();
        }

        /// <summary>
        /// Reads the shipment packages since the start page by page; new packages are imported and
        /// cancelled ones cancel their open ERP order.
        /// </summary>
        public async Task SiparisleriAl(DateTime baslangicTarih)
        {
            // Pages are zero-based and capped at 100, at 50 packages each.
            for (int sayfa = 0; sayfa < 100; sayfa++)
            {
                // The window runs from the given start up to the current local time, both sent as
                // epoch milliseconds.
                var sonuc = await Istek<TrendyolSayfa<TrendyolPaket>>(HttpMethod.Get, $"/order/sellers/{PazaryeriTrendyolId}/orders?startDate={EpochMs(baslangicTarih)}&endDate={EpochMs(DateTime.Now)}&page={sayfa}&size=50", null, "Sipariş Getirme");
                // A failed call, a null body or an empty page ends the run; packages from earlier
                // pages stay imported.
                if (sonuc.Hata || sonuc.Data?.content == null || sonuc.Data.content.Count == 0)
                    break;
                // orderDate is a number, so packages are sorted numerically, oldest first within
                // the page.
                foreach (var paket in sonuc.Data.content.OrderBy(x => x.orderDate))
                {
                    // Each package has its own try, so a failure, including null lines making the
                    // Select in SiparisModeli throw, is logged and the next package still runs.
                    try
                    {
                        // Both "Cancelled" and "UnSupplied" cancel the ERP order. The id is
                        // stringified the same way as PazarYeriId in SiparisModeli, so it finds
                        // the order imported earlier.
                        if (paket.status == "Cancelled" || paket.status == "UnSupplied")
                            EticaretUtility.EticaretSiparisIptalEt(MainData, EticaretPlatformu.Trendyol, paket.id.ToString());
                        else
                            EticaretUtility.EticaretSiparisKaydet(MainData, EticaretPlatformu.Trendyol, "TY-", SiparisModeli(paket));
                    }
                    catch (Exception ex)
                    {
                        var log = "Sunucu Servisi |  Sipariş Erpye Kaydetme Hatası. Paket: " + paket.id + " Hata Detayı:" + ex;
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Trendyol, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                    }
                }
                // Stops after the last page: with totalPages 2, pages 0 and 1 are read.
                if (sayfa + 1 >= sonuc.Data.totalPages)
                    break;
            }
        }

        /// <summary>
        /// Maps one package to EticaretSiparis; PazarYeriId holds the numeric package id as text,
        /// which FaturalariAktar later parses back.
        /// </summary>
        static EticaretSiparis SiparisModeli(TrendyolPaket paket)
        {
            // An absent invoice address becomes an empty object, and an absent shipment address
            // reuses the invoice one.
            var fatura = paket.invoiceAddress ?? new TrendyolAdres();
            var teslim = paket.shipmentAddress ?? fatura;
            // CariAdi prefers a non-blank invoice company, then the invoice full name, then first
            // and last name; ?? skips only null, so an empty full name is kept. Aciklama carries
            // the package id, order number and cargo details.
            return new EticaretSiparis
            {
                PazarYeriId = paket.id.ToString(),
                SiparisNo = paket.orderNumber,
                Aciklama = $"Paket No: {paket.id}, Sipariş No: {paket.orderNumber}, Kargo Firması: {paket.cargoProviderName}, Kargo Takip No: {paket.cargoTrackingNumber}",
                MusteriId = paket.customerId.ToString(),
                CariAdi = !string.IsNullOrWhiteSpace(fatura.company) ? fatura.company : fatura.fullName ?? (paket.customerFirstName + " " + paket.customerLastName),
                SahisAdi = paket.customerFirstName,
                SahisSoyadi = paket.customerLastName,
                VergiNo = paket.taxNumber,
                TcNo = paket.identityNumber,
                Email = paket.customerEmail,
                Adres = fatura.address1,
                Ilce = fatura.district,
                Il = fatura.city,
                Ulke = fatura.countryCode,
                TeslimAdi = teslim.fullName,
                TeslimAdres = teslim.address1,
                TeslimIlce = teslim.district,
                TeslimIl = teslim.city,
                KargoTutari = paket.cargoPrice,
                Satirlar = paket.lines.Select(l => new EticaretSiparisSatiri { SatirId = l.id.ToString(), Barkod = l.barcode, UrunKodu = l.merchantSku, Adi = l.productName, Miktar = l.quantity, BirimFiyat = l.price, KdvOrani = l.vatRate }).ToList()
            };
        }

        /// <summary>
        /// The listing state string of a product.
        /// </summary>
        internal static string UrunDurumu(TrendyolUrun urun)
        {
            // The checks run in a fixed order and the first match wins, so a product that is both
            // blacklisted and archived gets KaraListe.
            if (urun.blacklisted)
                return TrendyolUrunDurumu.KaraListe;
            if (urun.archived)
                return TrendyolUrunDurumu.Arsiv;
            if (urun.locked)
                return TrendyolUrunDurumu.Kilitli;
            if (!urun.approved)
                return TrendyolUrunDurumu.OnayBekliyor;
            // Satista needs all three: on sale, stock above zero and a sale price above zero. An
            // approved product on sale with quantity 0 falls through to TukenenVeyaFiyatBekleyen.
            if (urun.onSale && urun.quantity > 0 && urun.salePrice > 0)
                return TrendyolUrunDurumu.Satista;
            return TrendyolUrunDurumu.TukenenVeyaFiyatBekleyen;
        }

        /// <summary>
        /// Reads the seller's products, creates or updates ERP products by barcode and stores their
        /// listing state.
        /// </summary>
        public async Task UrunleriSorgulaVeAl()
        {
            for (int sayfa = 0; sayfa < 100; sayfa++)
            {
                var sonuc = await Istek<TrendyolSayfa<TrendyolUrun>>(HttpMethod.Get, $"/product/sellers/{PazaryeriTrendyolId}/products?page={sayfa}&size=100", null, "Ürün Getirme");
                if (sonuc.Hata || sonuc.Data?.content == null || sonuc.Data.content.Count == 0)
                    break;
                // One ERP context is opened per page and disposed after it.
                using (Erp_EntitiyEntities erp = MainData.SirketErpEntity)
                {
                    foreach (var urun in sonuc.Data.content)
                    {
                        // Products are found or created from barcode, stock code, title and VAT
                        // rate.
                        var malzeme = EticaretUtility.MalzemeBulVeyaEkle(erp, MainData, EticaretPlatformu.Trendyol, urun.barcode, urun.stockCode, urun.title, urun.vatRate);
                        // The computed listing state is stored in Ozelkod2 and saved right away,
                        // one save per product.
                        malzeme.Ozelkod2 = UrunDurumu(urun);
                        erp.SaveChanges();
                    }
                }
                // Stops after the last page, as in SiparisleriAl.
                if (sayfa + 1 >= sonuc.Data.totalPages)
                    break;
            }
        }

        /// <summary>
        /// Sends quantity and sale price; the products the batch accepted leave the queue, refused ones
        /// are logged.
        /// </summary>
        public async Task UrunStokGuncelle(List<TrendyolUrunEklemeDto> urunler)
        {
            // Stock is floored to an int (7.9 gives 7), and the same price is sent as both
            // salePrice and listPrice.
            var govde = new { items = urunler.Select(x => new { barcode = x.Barkod, quantity = (int)Math.Floor(x.StokSayisi), salePrice = x.Fiyat, listPrice = x.Fiyat }).ToList() };
            // The post only returns a batch id; the per-product outcome has to be read with a
            // second call.
            var batch = await Istek<TrendyolBatch>(HttpMethod.Post, $"/inventory/sellers/{PazaryeriTrendyolId}/products/price-and-inventory", govde, "Stok Güncelleme");
            if (batch.Hata)
                return;
            // The outcome is read immediately after the post, and any item whose status is not
            // "SUCCESS" is treated as refused below.
            var durum = await Istek<TrendyolBatch>(HttpMethod.Get, $"/product/sellers/{PazaryeriTrendyolId}/products/batch-requests/{batch.Data.batchRequestId}", null, "Stok Güncelleme Sonucu");
            if (durum.Hata)
                return;
            using (Erp_EntitiyEntities erp = MainData.SirketErpEntity)
            {
                foreach (var kalem in durum.Data.items)
                {
                    // Items are matched back by the barcode of their requestItem; an item without
                    // a requestItem matches no product that has a barcode and is skipped.
                    var urun = urunler.FirstOrDefault(x => x.Barkod == kalem.requestItem?.barcode);
                    if (urun == null)
                        continue;
                    if (kalem.status == "SUCCESS")
                    {
                        // Only accepted products leave the stock queue, by their MalzemeId.
                        EticaretUtility.EticaretStokQueueKayitSil(urun.MalzemeId, erp, "Silindi");
                        continue;
                    }
                    // Refused products stay queued; their failure reasons are joined with commas,
                    // and a null list logs an empty reason.
                    var log = $"Sunucu Servisi | Trendyol stok güncellemesi reddedildi. Barkod: {urun.Barkod} Neden: {string.Join(", ", kalem.failureReasons ?? new List<string>())}";
                    EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Trendyol, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                }
            }
        }

        /// <summary>
        /// Sends the link of each unsent invoice of the company's Trendyol orders to its package and
        /// marks it sent.
        /// </summary>
        public Task FaturalariAktar()
        {
            // PazarYeriId is parsed back to the numeric package id that SiparisModeli stored as
            // text; success for FaturalariGonder means the call did not report Hata.
            return EticaretUtility.FaturalariGonder(MainData, EticaretPlatformu.Trendyol, async fatura =>
                !(await Istek<object>(HttpMethod.Post, $"/sellers/{PazaryeriTrendyolId}/seller-invoice-links", new { invoiceLink = fatura.Fatura.EFaturaLink, shipmentPackageId = long.Parse(fatura.Siparis.PazarYeriId) }, "Fatura Gönderme")).Hata);
        }

        /// <summary>
        /// One stock-queue item for UrunStokGuncelle; the barcode links the batch result back to
        /// this MalzemeId.
        /// </summary>
        public class TrendyolUrunEklemeDto
        {
            public int MalzemeId { get; set; }
            public string Barkod { get; set; }
            public decimal StokSayisi { get; set; }
            public decimal Fiyat { get; set; }
        }
    }

    /// <summary>
    /// Page wrapper of the list calls; content and totalPages drive the paging loops.
    /// </summary>
    public class TrendyolSayfa<T>
    {
        public int page { get; set; }
        public int totalPages { get; set; }
        public List<T> content { get; set; }
    }

    public class TrendyolAdres
    {
        public string fullName { get; set; }
        public string company { get; set; }
        public string address1 { get; set; }
        public string district { get; set; }
        public string city { get; set; }
        public string countryCode { get; set; }
    }

    public class TrendyolPaketSatiri
    {
        public long id { get; set; }
        public string barcode { get; set; }
        public string merchantSku { get; set; }
        public string productName { get; set; }
        public int quantity { get; set; }
        public decimal price { get; set; }
        public decimal vatRate { get; set; }
    }

    /// <summary>
    /// A shipment package; orderDate is a numeric timestamp used only for sorting, and status
    /// chooses between import and cancellation.
    /// </summary>
    public class TrendyolPaket
    {
        public long id { get; set; }
        public string orderNumber { get; set; }
        public long orderDate { get; set; }
        public string status { get; set; }
        public long customerId { get; set; }
        public string customerFirstName { get; set; }
        public string customerLastName { get; set; }
        public string customerEmail { get; set; }
        public string taxNumber { get; set; }
        public string identityNumber { get; set; }
        public string cargoProviderName { get; set; }
        public string cargoTrackingNumber { get; set; }
        public decimal cargoPrice { get; set; }
        public TrendyolAdres invoiceAddress { get; set; }
        public TrendyolAdres shipmentAddress { get; set; }
        public List<TrendyolPaketSatiri> lines { get; set; }
    }

    /// <summary>
    /// Product as listed on Trendyol; the flags and the quantity and price feed UrunDurumu.
    /// </summary>
    public class TrendyolUrun
    {
        public string barcode { get; set; }
        public string stockCode { get; set; }
        public string title { get; set; }
        public decimal vatRate { get; set; }
        public int quantity { get; set; }
        public decimal salePrice { get; set; }
        public bool approved { get; set; }
        public bool onSale { get; set; }
        public bool locked { get; set; }
        public bool archived { get; set; }
        public bool blacklisted { get; set; }
    }

    /// <summary>
    /// One outcome in a batch reply; status "SUCCESS" clears the queue, and any other status is
    /// logged with failureReasons.
    /// </summary>
    public class TrendyolBatchKalemi
    {
        public TrendyolUrunStok requestItem { get; set; }
        public string status { get; set; }
        public List<string> failureReasons { get; set; }
    }

    public class TrendyolUrunStok
    {
        public string barcode { get; set; }
        public int quantity { get; set; }
        public decimal salePrice { get; set; }
    }

    /// <summary>
    /// The post reply carries only batchRequestId, and the later status read fills items.
    /// </summary>
    public class TrendyolBatch
    {
        public string batchRequestId { get; set; }
        public List<TrendyolBatchKalemi> items { get; set; }
    }
}
