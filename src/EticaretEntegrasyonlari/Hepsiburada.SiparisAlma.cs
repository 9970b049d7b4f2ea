/*
 * Pulls Hepsiburada orders into the ERP by paging through the marketplace order API with
 * Basic-authenticated GET requests. SiparisleriAl drives the run. It walks day by day from the
 * start date, fetching packages and saving each page as it arrives. It then gathers every
 * paid-order page and reserves stock for all of them in one call. When the start lies more than
 * three days back, it also lists shipped, delivered and undelivered packages, saves details for
 * those with no ERP order, and cancels ERP orders whose lines appear in the cancellation feed.
 * Both fetch helpers share a three-attempt retry scheme that ends in null on failure.
 */
using ErpEntityLibrary;
using Newtonsoft.Json;
using SyriNix.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace SyriNix.EticaretEntegrasyonlari
{
    partial class Hepsiburada
    {
        /// <summary>
        /// Fetches one page of paid orders, 50 rows per page, in up to three attempts. Every
        /// failure path returns null, and SiparisleriAl treats null like an empty page and stops
        /// paging.
        /// </summary>
        async Task<HepsiburadaOrderDetailRoot> GetOdemesiTamamlanmisSiparisler(int pageCount)
        {
            // Counts failed attempts: the values 0, 1 and 2 give three tries, and reaching 3
            // leaves the loop.
            int retry = 0;
            
            while (retry < 3)
            {
                try
                {
                    // The first attempt blocks the thread for one second. Retries wait 2000 ms
                    // times the retry count, so the second attempt waits 2 s and the third waits 4
                    // s.
                    if (retry > 0)
                    {
                        await Task.Delay(2000 * retry);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                    
                    // Turns the page index into a row offset: pageCount 2 gives offset 100, so the
                    // request asks for rows 100 to 149.
                    var offSet = pageCount * 50;
                    var url = SiparisApiUrl + "/orders/merchantid/" + PazaryeriHepsiBuradaMerchantid + $"?offset={offSet}&limit=50";

                    // These ServicePointManager settings are process-wide, so TLS 1.2 is applied
                    // to every other connection the process opens, not just this request.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    ServicePointManager.Expect100Continue = true;

                    // A new HttpClient is created and disposed on each attempt. Hitting its
                    // 60-second timeout surfaces as a TaskCanceledException, handled below.
                    using var client = new HttpClient();
                    client.Timeout = TimeSpan.FromSeconds(60);
                    using var request = new HttpRequestMessage(HttpMethod.Get, url);
                    // The user name goes in User-Agent. The Basic credentials are the merchant id
                    // and the password joined by a colon and Base64-encoded by EticaretUtility.
                    request.Headers.Add("User-Agent", PazaryeriHepsiBuradaUserName);
                    request.Headers.Add("Authorization", $"Basic {EticaretUtility.EncodeToBase64(PazaryeriHepsiBuradaMerchantid + ":" + PazaryeriHepsiBuradaUserPass)}");

                    using var response = await client.SendAsync(request);
                    var jsonString = await response.Content.ReadAsStringAsync();

                    // A successful status with a blank body also counts as failure. Because 200 is
                    // outside the 4xx range, such a response is retried rather than returned at
                    // once.
                    if (!response.IsSuccessStatusCode || string.IsNullOrWhiteSpace(jsonString))
                    {
                        
                        
                        var log = $"Sunucu Servisi | Hepsiburada Ödemesi Tamamlanmış Sipariş Getirme API'si çağırma başarısız. StatusCode: {response.StatusCode}";
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        
                        // HTTP 4xx hataları için retry yapma (client hatası)
                        if ((int)response.StatusCode >= 400 && (int)response.StatusCode < 500)
                        {
                            return null;
                        }
                        
                        // Non-4xx failures such as 5xx are retried while attempts remain; on the
                        // third attempt (retry 2) the method returns null.
                        if (retry < 2)
                        {
                            retry++;
                            continue;
                        }
                        return null;
                    }
                    // Deserialization errors are not handled here. They fall into the general
                    // catch below and are retried like any other exception.
                    return JsonConvert.DeserializeObject<HepsiburadaOrderDetailRoot>(jsonString);
                }
                catch (TaskCanceledException ex)
                {
                    // On the first two attempts a timeout logs a warning and retries.
                    if (retry < 2)
                    {
                        var log = $"Sunucu Servisi | Hepsiburada Ödemesi Tamamlanmış Sipariş Getirme API'si timeout hatası (Deneme {retry + 1}/3). Yeniden deneniyor...";
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Uyari, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        retry++;
                        continue;
                    }
                    else
                    {
                        // On the last attempt the error is logged and retry reaches 3, so the
                        // while condition ends the loop and the method returns null.
                        var logHata = $"Sunucu Servisi | Hepsiburada Ödemesi Tamamlanmış Sipariş Getirme API'si çağrılırken timeout hatası oluştu (Tüm denemeler başarısız). Hata Detay: {ex}";
                        EticaretUtility.LogYaz(logHata, EticaretLogKategori.Hata, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        retry++;
                        continue;
                    }
                }
                catch (System.Net.Http.HttpRequestException ex)
                {
                    // Network failures follow the timeout pattern: a warning and a retry on
                    // attempts one and two, an error log on the third.
                    if (retry < 2)
                    {
                        var log = $"Sunucu Servisi | Hepsiburada Ödemesi Tamamlanmış Sipariş Getirme API'si network hatası (Deneme {retry + 1}/3). Hata: {ex.Message}. Yeniden deneniyor...";
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Uyari, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        retry++;
                        continue;
                    }
                    else
                    {
                        var logHata = $"Sunucu Servisi | Hepsiburada Ödemesi Tamamlanmış Sipariş Getirme API'si çağrılırken network hatası oluştu (Tüm denemeler başarısız). Hata Detay: {ex}";
                        EticaretUtility.LogYaz(logHata, EticaretLogKategori.Hata, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        retry++;
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the branches above, the final-attempt branch does not continue. It
                    // falls through to the increment after the try block.
                    if (retry == 2)
                    {
                        var log = $"Sunucu Servisi | Hepsiburada Ödemesi Tamamlanmış Sipariş Getirme API'si çağrılırken hata oluştu (Tüm denemeler başarısız). Hata Detay: {ex}";
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                    }
                    else
                    {
                        var log = $"Sunucu Servisi | Hepsiburada Ödemesi Tamamlanmış Sipariş Getirme API'si hatası (Deneme {retry + 1}/3). Hata: {ex.Message}. Yeniden deneniyor...";
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Uyari, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        retry++;
                        continue;
                    }
                }
                // Reached only from the general catch on the last attempt; raising retry to 3
                // makes the loop exit.
                retry++;
            }

            // Reached after the third failed attempt in any catch branch.
            return null;
        }
        /// <summary>
        /// Uses the same retry, authentication and logging scheme as the paid-order fetch, but for
        /// packages of one calendar day at 10 rows per page.
        /// </summary>
        async Task<List<PackageOrderRoot>> GetPackageSiparisler(int pageCount, DateTime tarih)
        {
            int retry = 0;
            
            while (retry < 3)
            {
                try
                {
                    if (retry > 0)
                    {
                        await Task.Delay(2000 * retry);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(1000);
                    }

                    // The range covers the whole day of tarih from 00:00 to 23:59, whatever its
                    // time part; the hour and minute digits are fixed text in the format.
                    var baslangic = tarih.ToString("yyyy-MM-dd 00:00");
                    var bitis = tarih.ToString("yyyy-MM-dd 23:59");

                    // Page 3 gives offset 30 with limit 10, which is rows 30 to 39 of that day.
                    var offSet = pageCount * 10;
                    var url = SiparisApiUrl + "/packages/merchantid/" + PazaryeriHepsiBuradaMerchantid + $"?offset={offSet}&limit=10&begindate={baslangic}&enddate={bitis}";

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    ServicePointManager.Expect100Continue = true;

                    using var client = new HttpClient();
                    client.Timeout = TimeSpan.FromSeconds(60);
                    using var request = new HttpRequestMessage(HttpMethod.Get, url);
                    request.Headers.Add("User-Agent", PazaryeriHepsiBuradaUserName);
                    request.Headers.Add("Authorization", $"Basic {EticaretUtility.EncodeToBase64(PazaryeriHepsiBuradaMerchantid + ":" + PazaryeriHepsiBuradaUserPass)}");

                    using var response = await client.SendAsync(request);
                    var jsonString = await response.Content.ReadAsStringAsync();

                    if (!response.IsSuccessStatusCode || string.IsNullOrWhiteSpace(jsonString))
                    {
                        var log = $"Sunucu Servisi | Sipariş Getirme API'si çağırma başarısız. StatusCode: {response.StatusCode}";
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        
                        // HTTP 4xx hataları için retry yapma (client hatası)
                        if ((int)response.StatusCode >= 400 && (int)response.StatusCode < 500)
                        {
                            return null;
                        }
                        
                        if (retry < 2)
                        {
                            retry++;
                            continue;
                        }
                        return null;
                    }
                    // The body is read as a bare JSON array of packages, unlike the paid-order
                    // response, which is a root object holding items.
                    return JsonConvert.DeserializeObject<List<PackageOrderRoot>>(jsonString);
                }
                catch (TaskCanceledException ex)
                {
                    // Timeouts warn and retry on attempts one and two; the third logs an error and
                    // lets the loop end with null.
                    if (retry < 2)
                    {
                        var log = $"Sunucu Servisi | Hepsiburada Paketlenmiş Sipariş Getirme API'si timeout hatası (Deneme {retry + 1}/3). Yeniden deneniyor...";
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Uyari, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        retry++;
                        continue;
                    }
                    else
                    {
                        var logHata = $"Sunucu Servisi | Hepsiburada Paketlenmiş Sipariş Getirme API'si çağrılırken timeout hatası oluştu (Tüm denemeler başarısız). Hata Detay: {ex}";
                        EticaretUtility.LogYaz(logHata, EticaretLogKategori.Hata, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        retry++;
                        continue;
                    }
                }
                catch (System.Net.Http.HttpRequestException ex)
                {
                    // Network failures follow the same three-attempt pattern as timeouts.
                    if (retry < 2)
                    {
                        var log = $"Sunucu Servisi | Hepsiburada Paketlenmiş Sipariş Getirme API'si network hatası (Deneme {retry + 1}/3). Hata: {ex.Message}. Yeniden deneniyor...";
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Uyari, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        retry++;
                        continue;
                    }
                    else
                    {
                        var logHata = $"Sunucu Servisi | Hepsiburada Paketlenmiş Sipariş Getirme API'si çağrılırken network hatası oluştu (Tüm denemeler başarısız). Hata Detay: {ex}";
                        EticaretUtility.LogYaz(logHata, EticaretLogKategori.Hata, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        retry++;
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    // The final-attempt branch falls through to the increment below instead of
                    // continuing.
                    if (retry == 2)
                    {
                        var log = $"Sunucu Servisi | Hepsiburada Paketlenmiş Sipariş Getirme API'si çağrılırken hata oluştu (Tüm denemeler başarısız). Hata Detay: {ex}";
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                    }
                    else
                    {
                        var log = $"Sunucu Servisi | Hepsiburada Paketlenmiş Sipariş Getirme API'si hatası (Deneme {retry + 1}/3). Hata: {ex.Message}. Yeniden deneniyor...";
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Uyari, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        retry++;
                        continue;
                    }
                }
                // Reached only from the general catch on the last attempt, ending the loop.
                retry++;
            }

            return null;
        }

        /// <summary>
        /// Does nothing unless the user password, user name and merchant id are all non-blank.
        /// baslangicTarih sets the first day of the package scan and is also the cut-off, time
        /// included, for the status and detail fetches.
        /// </summary>
        public async Task SiparisleriAl(DateTime baslangicTarih)
        {
            // Now is captured once, so the day loop and the three-day check use the same moment
            // even if the run takes long.
            var now = DateTime.Now;
            if (!string.IsNullOrWhiteSpace(PazaryeriHepsiBuradaUserPass) && !string.IsNullOrWhiteSpace(PazaryeriHepsiBuradaUserName) && !string.IsNullOrWhiteSpace(PazaryeriHepsiBuradaMerchantid))
            {
                // Drops the time part: a start at 14:30 becomes midnight of that day, so the first
                // day is scanned in full.
                var baslangicTarihi = new DateTime(baslangicTarih.Year, baslangicTarih.Month, baslangicTarih.Day, 0, 0, 0);
                var siparisTarihi = baslangicTarihi;
                // Steps one day at a time. Today is included, because its midnight lies before
                // now.
                while (siparisTarihi < now)
                {
                    // Allows up to 100 pages of 10, so at most 1,000 packages per day. A null
                    // (failed) or empty page ends that day and the loop moves to the next one.
                    for (int i = 0; i < 100; i++)
                    {
                        var siparisler = await GetPackageSiparisler(i, siparisTarihi);
                        if (siparisler == null || siparisler.Count == 0)
                        {
                            break;
                        }

                        // Keeps only packages dated strictly after midnight of the start day, so
                        // one stamped exactly at that midnight is dropped. Matches are saved page
                        // by page, not collected first.
                        var data = siparisler.Where(x => x.orderDate > baslangicTarihi).ToList();
                        if (data != null && data.Count > 0)
                            PackageSiparisleriErpKaydet(data);
                    }
                    siparisTarihi = siparisTarihi.AddDays(1);
                }

                // Paid orders are gathered across up to 100 pages of 50 before any use.
                List<HepsiburadaOrderDetailItem> odemesiTamamlanmisSiparisler = new List<HepsiburadaOrderDetailItem>();
                for (int i = 0; i < 100; i++)
                {
                    var siparisler = await GetOdemesiTamamlanmisSiparisler(i);
                    // Stops at the first null result, null items list or empty page.
                    if (!(siparisler != null && siparisler.items != null) || siparisler.items.Count == 0)
                    {
                        break;
                    }

                    var data = siparisler.items.ToList();
                    if (data != null && data.Count > 0)
                        odemesiTamamlanmisSiparisler.AddRange(data);
                }
                // Called once with the whole list, even when it is empty.
                TamamlanmisSiparisStokRezervEt(odemesiTamamlanmisSiparisler);

                // The status sync and the cancellation pass run only when the original start, with
                // its time, lies more than three days before now. Shorter windows skip everything
                // below.
                if (baslangicTarih < now.AddDays(-3))
                {
                    // Each flag marks a status whose pages have run out. All three statuses are
                    // paged together with offset i*100, so round 2 asks each still-active status
                    // for offset 200.
                    bool kargoyaVerilenBitti = false;
                    bool teslimEdilenBitti = false;
                    bool teslimEdilemeyenSiparislerBitti = false;
                    var data = new List<OrderStatusModel>();
                    for (int i = 0; i < 100; i++)
                    {
                        if (!kargoyaVerilenBitti)
                        {
                            // Called synchronously, unlike the fetches above. Results for all
                            // three statuses go into one list.
                            var siparisNolar = GetSiparislerByStatus("shipped", i * 100, baslangicTarih);
                            if (siparisNolar == null || siparisNolar.Count == 0)
                            {
                                kargoyaVerilenBitti = true;
                            }
                            else
                            {
                                data.AddRange(siparisNolar);
                            }
                        }
                        if (!teslimEdilenBitti)
                        {
                            var siparisNolar = GetSiparislerByStatus("delivered", i * 100, baslangicTarih);
                            if (siparisNolar == null || siparisNolar.Count == 0)
                            {
                                teslimEdilenBitti = true;
                            }
                            else
                            {
                                data.AddRange(siparisNolar);
                            }
                        }
                        if (!teslimEdilemeyenSiparislerBitti)
                        {
                            var siparisNolar = GetSiparislerByStatus("undelivered", i * 100, baslangicTarih);
                            if (siparisNolar == null || siparisNolar.Count == 0)
                            {
                                teslimEdilemeyenSiparislerBitti = true;
                            }
                            else
                            {
                                data.AddRange(siparisNolar);
                            }
                        }

                        // The loop ends once all three statuses are exhausted, or otherwise after
                        // 100 rounds.
                        if (kargoyaVerilenBitti && teslimEdilenBitti && teslimEdilemeyenSiparislerBitti)
                        {
                            break;
                        }
                    }
                    if (data != null && data.Count > 0)
                    {
                        List<string> bulunmayanSiparisNolar = new List<string>();
                        // The ERP context is disposed at the end of this block, before the detail
                        // fetch and the save.
                        using (var erp = this.MainData.SirketErpEntity)
                        {
                            foreach (var siparis in data)
                            {
                                // The package number is trimmed before it is compared with
                                // PazarYeriId. If an order already exists for this company, the
                                // package is skipped.
                                var siparisNo = siparis.packageNumber.Trim();
                                var erpKontrol = erp.Siparisler.Any(x => x.SirketKodu == SirketNo && x.PazarYeriId == siparisNo);
                                // Adds every order number of a missing package. An order number
                                // listed under several missing packages is added once per package.
                                if (!erpKontrol) bulunmayanSiparisNolar.AddRange(siparis.orderNumbers);
                            }
                        }
                        if (bulunmayanSiparisNolar != null && bulunmayanSiparisNolar.Count > 0)
                        {
                            // Filters with the original baslangicTarih, time included, unlike the
                            // midnight-based filter used for packages.
                            var odemesiTamamlanmisVeOncesiGelenSiparisler = await GetSiparisDetayi(bulunmayanSiparisNolar);
                            odemesiTamamlanmisVeOncesiGelenSiparisler = odemesiTamamlanmisVeOncesiGelenSiparisler.Where(x => x.orderDate > baslangicTarih).ToList();
                            List<OrderStatusRoot> kaydelicekSiparislist = new List<OrderStatusRoot>();
                            foreach (var siparis in odemesiTamamlanmisVeOncesiGelenSiparisler)
                            {
                                // An order whose items carry more than one package number is split
                                // into one OrderStatusRoot per package. For example, items in
                                // packages A, A and B give two records, with two items and one
                                // item.
                                var distinctPackageCount = siparis.items.Select(x => x.packageNumber).Distinct().Count();
                                if (distinctPackageCount > 1)
                                {
                                    var paketGruplari = siparis.items.GroupBy(x => x.packageNumber);
                                    foreach (var paketGrubu in paketGruplari)
                                    {
                                        // The group's first item supplies the header fields (ids,
                                        // payment status, order date, invoice, address, customer);
                                        // createdDate comes from the parent order.
                                        var firstItem = paketGrubu.First();

                                      
                                        OrderStatusCustomer customerModel = new OrderStatusCustomer()
                                        {
                                            customerId = firstItem.customerId,
                                            name = firstItem.customerName,
                                        };
                                        OrderStatusRoot order = new OrderStatusRoot()
                                        {
                                            orderId = firstItem.orderId,
                                            orderNumber = firstItem.orderNumber,
                                            paymentStatus = firstItem.status,
                                            orderDate = firstItem.orderDate,
                                            createdDate = siparis.createdDate,
                                            invoice = firstItem.invoice,
                                            deliveryAddress = firstItem.shippingAddress,
                                            customer = customerModel,
                                            items = paketGrubu.ToList()
                                        };
                                        kaydelicekSiparislist.Add(order);
                                    }
                                }
                                else
                                    kaydelicekSiparislist.Add(siparis);
                            }
                            // All records, split or not, are saved in one call after the loop.
                            TumSiparisleriKaydet(kaydelicekSiparislist);
                        }
                    }

                    // A separate context is used for the cancellation pass.
                    using (var erp = this.MainData.SirketErpEntity)
                    {
                        List<CancelOrderModel> iptalEdilenSiparisData = new List<CancelOrderModel>();
                        // Cancelled lines are paged 50 at a time, up to 100 pages, stopping at the
                        // first null or empty page.
                        for (int i = 0; i < 100; i++)
                        {
                            var cancelData = GetCancelledSiparisler(baslangicTarih, i * 50);
                            if (cancelData == null || cancelData.Count == 0)
                            {
                                break;
                            }

                            iptalEdilenSiparisData.AddRange(cancelData);
                        }
                        if (iptalEdilenSiparisData != null && iptalEdilenSiparisData.Count > 0)
                        {
                            foreach (var item in iptalEdilenSiparisData)
                            {
                                // A cancelled line is matched to an ERP order line when Aciklama5
                                // holds its lineItemId and GirisCikisKodu is still -1; unmatched
                                // lines are ignored.
                                var siparisdetayerp = erp.SiparisDetaylari.FirstOrDefault(x => x.Aciklama5 == item.lineItemId && x.GirisCikisKodu == -1 && x.SirketKodu == SirketNo);
                                if (siparisdetayerp == null)
                                    continue;

                                var sipariserp = erp.Siparisler.FirstOrDefault(x => x.SiparisId == siparisdetayerp.SiparisId);
                                // Only orders with Durumu 0 are handled; other values are left
                                // unchanged and not logged.
                                if (sipariserp.Durumu == 0)
                                {
                                    // With GerceklesmeDurumu 0 the order is cancelled
                                    // automatically; any other value only logs a warning asking
                                    // for a manual check.
                                    if (sipariserp.GerceklesmeDurumu == 0)
                                    {
                                        sipariserp.Durumu = 1;
                                        // The text is appended directly, with no separator.
                                        sipariserp.Aciklama = sipariserp.Aciklama + "Sipariş İptal Edildi.";
                                        var siparisDetaylari = erp.SiparisDetaylari.Where(x => x.SiparisId == sipariserp.SiparisId);
                                        // Every line of the order is set to 0 and then saved.
                                        // Later cancelled lines of the same order then fail the
                                        // lookup above, so each order is cancelled only once.
                                        foreach (var detay in siparisDetaylari)
                                            detay.GirisCikisKodu = 0;

                                        // Account movements and slips are found by company and
                                        // order No. They are removed and saved before No is
                                        // replaced below, because these queries rely on the old
                                        // No.
                                        var cariHareketleri = erp.CariHareketleri.Where(x => x.SirketKodu == sipariserp.SirketKodu && x.No == sipariserp.No);
                                        var cariFisleri = erp.CariHareketFisleri.Where(x => x.SirketKodu == sipariserp.SirketKodu && x.No == sipariserp.No);
                                        erp.CariHareketleri.RemoveRange(cariHareketleri);
                                        erp.CariHareketFisleri.RemoveRange(cariFisleri);
                                        erp.SaveChanges();

                                        var eskiSiparisNo = sipariserp.No;
                                        // The marketplace id is replaced by the value from
                                        // SiparisIptalPaketNoGetir, and No is rebuilt as "HB-"
                                        // plus that id; the old No survives only in the log.
                                        sipariserp.PazarYeriId = EticaretUtility.SiparisIptalPaketNoGetir(sipariserp.PazarYeriId, SirketNo, this.MainData);
                                        sipariserp.No = $"HB-{sipariserp.PazarYeriId}";
                                        // A second save commits the new identifiers.
                                        erp.SaveChanges();

                                        var rapor = $"Sunucu Servisi | Sipariş iptal edilmiş ve virmanlar silindi. Eski Sipariş No: {eskiSiparisNo} Değiştirilmiş Sipariş No: {sipariserp.No}, Tarih: {sipariserp.Tarih:dd.MM.yyyy}";
                                        EticaretUtility.LogYaz(rapor, EticaretLogKategori.Uyari, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                                    }
                                    else
                                    {
                                        var rapor = $"Sunucu Servisi | Sipariş iptal edilmiş ve işlem yapılmış (faturalı/sevke kapalı) sipariş iptal edilemedi. Lütfen manuel kontrol sağlayınız. Sipariş No: {sipariserp.No}, Tarih: {sipariserp.Tarih:dd.MM.yyyy}, İptal Kalem Kodu: {item.sku}, İptal Miktar: {item.quantity}";
                                        EticaretUtility.LogYaz(rapor, EticaretLogKategori.Uyari, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }
    }
}
