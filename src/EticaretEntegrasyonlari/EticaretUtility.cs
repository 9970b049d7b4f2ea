/*
 * Imports marketplace orders into the ERP and prepares product stock for the platforms, together
 * with the database, HTTP and logging steps the platform integrations share. An order flows
 * through EticaretSiparisKaydet: customer lookup or creation, a delivery branch, products through
 * MalzemeBulVeyaEkle, a header with lines built by SiparisSatiri, then transfer records from
 * EticaretSiparisVirmanOlustur. EticaretSiparisIptalEt later takes the lines out of stock and
 * removes those records. Stock comes from StokMiktari, which counts order lines too, so importing
 * or cancelling an order changes what the stock export reports. Each database step opens
 * mainData.SirketErpEntity in a using block, and log entries go to the company's log table, with
 * the daily text file as fallback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ErpEntityLibrary;
using Newtonsoft.Json;
using SyriNix.Helpers;

namespace SyriNix.EticaretEntegrasyonlari
{
    /// <summary>
    /// Shared helpers of the platform integrations: logging, codes, VAT, stock, transfer records and
    /// the stock queue.
    /// </summary>
    public static class EticaretUtility
    {
        /// <summary>
        /// Serializes appends to the shared daily file between threads of this process.
        /// </summary>
        private static readonly object _logLock = new object();

        /// <summary>
        /// Appends a timestamped line to the day's file under Logs beside the program and writes it to
        /// the console.
        /// </summary>
        public static void LogYazHam(string mesaj)
        {
            string satir = $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] {mesaj}";
            Console.WriteLine(satir);
            // The console line is written before the try, so only failures of the file step are
            // swallowed, and logging never throws to its caller.
            try
            {
                string logsDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
                // CreateDirectory does nothing when the folder exists, so calling it on every
                // entry is harmless.
                Directory.CreateDirectory(logsDir);
                lock (_logLock)
                    File.AppendAllText(Path.Combine(logsDir, $"Log_{DateTime.Now:yyyyMMdd}.txt"), satir + Environment.NewLine);
            }
            catch { }
        }

        public static void LogServisCalisma(string sirketKodu, string isAdi, string durum, string detay)
        {
            // Writes one pipe-separated line, such as "S1 | Siparis | OK | 3 adet", straight to
            // the file log without touching the database.
            LogYazHam($"{sirketKodu} | {isAdi} | {durum} | {detay}");
        }

        /// <summary>
        /// Adds a row to the company database's log table; falls back to the log file if that fails.
        /// </summary>
        public static void LogYaz(string mesaj, EticaretLogKategori kategori, EticaretPlatformu platform, Sirketler sirket, Kullanicilar kullanici, MainData mainData)
        {
            try
            {
                // A failure to open the context or to save lands in the catch below, so a database
                // problem turns the entry into a file line instead of an exception.
                using (Erp_EntitiyEntities erp = mainData.SirketErpEntity)
                {
                    // sirket and kullanici may be null; the row then gets null company and user
                    // columns.
                    erp.EticaretLoglari.Add(new EticaretLoglari
                    {
                        Tarih = DateTime.Now,
                        Kategori = (int)kategori,
                        Platform = (int)platform,
                        Mesaj = mesaj,
                        SirketKodu = sirket?.SirketKodu,
                        KullaniciId = kullanici?.ID,
                        KullaniciAdi = kullanici?.KullaniciAdi
                    });
                    erp.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // The file line keeps the platform, category and original message, and adds the
                // database error text.
                LogYazHam($"{sirket?.SirketKodu} | {platform} | {kategori} | {mesaj} (veritabanına yazılamadı: {ex.Message})");
            }
        }

        public static string EncodeToBase64(string metin)
        {
            // Encodes the UTF-8 bytes, so "ab" becomes "YWI=".
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(metin));
        }

        /// <summary>
        /// A customer code not yet used in the company, built from the prefix and the id: "HB-5", then
        /// "HB-5-1", "HB-5-2", ... while the code is taken.
        /// </summary>
        public static string CariKoduGetir(string onEk, string id, string istasyonKodu, MainData mainData)
        {
            using (Erp_EntitiyEntities erp = mainData.SirketErpEntity)
            {
                // Each candidate is built from the plain prefix and id plus a single counter, so
                // suffixes never stack; every try costs one query against the company in
                // mainData.SirketNo.
                string kod = onEk + id;
                for (int i = 1; erp.Cariler.Any(c => c.SirketKodu == mainData.SirketNo && c.Kodu == kod); i++)
                    kod = onEk + id + "-" + i;
                return kod;
            }
        }

        /// <summary>
        /// Takes the VAT out of a gross amount: 120 at 20 gives 100.
        /// </summary>
        public static decimal KdvAyirNetGetir(decimal tutar, decimal kdvOrani)
        {
            // kdvOrani is a percentage: a rate of 0 returns the amount unchanged, and a rate of 8
            // turns 108 into 100.
            return tutar / (1 + kdvOrani / 100);
        }

        /// <summary>
        /// Writes the order's transfer (virman) records under its No: a voucher and two movements that
        /// move the order total from the customer to the platform. Returns the text to log, or null
        /// when the order is missing or already has them.
        /// </summary>
        public static string EticaretSiparisVirmanOlustur(string siparisNo, EticaretPlatformu platform, Sirketler sirket, Kullanicilar kullanici, MainData mainData)
        {
            using (Erp_EntitiyEntities erp = mainData.SirketErpEntity)
            {
                // The order is found by its ERP No, not the marketplace id. An existing voucher
                // with the same No means the records were already written, so calling again writes
                // nothing twice.
                var siparis = erp.Siparisler.FirstOrDefault(s => s.SirketKodu == sirket.SirketKodu && s.No == siparisNo);
                if (siparis == null || erp.CariHareketFisleri.Any(f => f.SirketKodu == sirket.SirketKodu && f.No == siparisNo))
                    return null;
                string aciklama = $"{platform} sipariş virmanı {siparisNo}";
                var fis = new CariHareketFisleri { SirketKodu = sirket.SirketKodu, No = siparisNo, Tarih = siparis.Tarih, Aciklama = aciklama };
                erp.CariHareketFisleri.Add(fis);
                // Saved on its own first so that the database assigns fis.ID, which both movements
                // need as FisId.
                erp.SaveChanges();
                // The customer row credits the order total, and the second row debits it to CariId
                // 0 with the platform name as text; a GenelToplam of 360 gives Alacak 360 on one
                // row and Borc 360 on the other.
                erp.CariHareketleri.Add(new CariHareketleri { SirketKodu = sirket.SirketKodu, No = siparisNo, FisId = fis.ID, Tarih = siparis.Tarih, CariId = siparis.CariId, Alacak = siparis.GenelToplam, Borc = 0, Aciklama = aciklama });
                erp.CariHareketleri.Add(new CariHareketleri { SirketKodu = sirket.SirketKodu, No = siparisNo, FisId = fis.ID, Tarih = siparis.Tarih, CariId = 0, Borc = siparis.GenelToplam, Alacak = 0, Aciklama = platform.ToString() });
                erp.SaveChanges();
                return $"Sunucu Servisi | Virman oluşturuldu. Sipariş No: {siparisNo}, Tutar: {siparis.GenelToplam}";
            }
        }

        /// <summary>
        /// Removes the product's rows from the stock queue; several channels may accept it at once, so a
        /// row already gone is no error.
        /// </summary>
        public static void EticaretStokQueueKayitSil(int malzemeId, Erp_EntitiyEntities erp, string durum)
        {
            // Direct SQL bypasses the change tracker, so nothing is loaded and no SaveChanges is
            // needed.
            erp.Database.ExecuteSqlCommand("DELETE FROM EticaretStokQueue WHERE MalzemeId = @p0", malzemeId);
        }

        /// <summary>
        /// Removes an order header that was saved before one of its lines failed, with the lines saved so
        /// far, so that the next run imports the order again instead of skipping it as a duplicate.
        /// </summary>
        public static void YarimSiparisSil(Erp_EntitiyEntities erp, Siparisler siparis)
        {
            // A header with SiparisId 0 was never saved, so there is nothing to remove.
            if (siparis == null || siparis.SiparisId == 0)
                return;
            // Lines are deleted before the header so that no line is left pointing at a removed
            // order.
            erp.Database.ExecuteSqlCommand("DELETE FROM SiparisDetaylari WHERE SiparisId = @p0", siparis.SiparisId);
            erp.Database.ExecuteSqlCommand("DELETE FROM Siparisler WHERE SiparisId = @p0", siparis.SiparisId);
        }

        /// <summary>
        /// Main-unit stock of the product with this code: its stock movements and order lines, each as
        /// AnaMiktari × GirisCikisKodu, less its open Hepsiburada reservations.
        /// </summary>
        public static decimal StokAnaBirimMiktariGetir(string malzemeKodu, string sirketKodu, MainData mainData)
        {
            using (Erp_EntitiyEntities erp = mainData.SirketErpEntity)
            {
                var malzeme = erp.Malzemeler.FirstOrDefault(m => m.SirketKodu == sirketKodu && m.Kodu == malzemeKodu);
                // An unknown product code gives 0 instead of an error.
                return malzeme == null ? 0 : StokMiktari(erp, malzeme.MalzemeId, sirketKodu);
            }
        }

        static decimal StokMiktari(Erp_EntitiyEntities erp, int malzemeId, string sirketKodu)
        {
            // Each Sum runs over nullable products and is null when no row matches, hence ?? 0.
            // Example: a movement with AnaMiktari 10 and GirisCikisKodu 1, an open order line of 3
            // (3 × -1) and a reservation of 2 give 10 - 3 - 2 = 5.
            decimal hareket = erp.StokHareketleri.Where(h => h.SirketKodu == sirketKodu && h.MalzemeId == malzemeId).Select(h => h.AnaMiktari * h.GirisCikisKodu).Sum() ?? 0;
            decimal siparis = erp.SiparisDetaylari.Where(d => d.SirketKodu == sirketKodu && d.MalzemeId == malzemeId).Select(d => d.AnaMiktari * d.GirisCikisKodu).Sum() ?? 0;
            decimal rezerv = erp.HepsiburadaRezervleri.Where(r => r.SirketKodu == sirketKodu && r.MalzemeId == malzemeId).Select(r => r.Miktar).Sum() ?? 0;
            // The result can go below zero; the stock export clamps it with Math.Max(0, ...).
            return hareket + siparis - rezerv;
        }

        /// <summary>
        /// A package id not used yet in the company ("123-IPTAL1", "123-IPTAL2", ...), so that a
        /// cancelled order frees the original one.
        /// </summary>
        public static string SiparisIptalPaketNoGetir(string paketNo, string sirketKodu, MainData mainData)
        {
            using (Erp_EntitiyEntities erp = mainData.SirketErpEntity)
            {
                string yeni = paketNo;
                // Checks PazarYeriId across every platform of the company, one query per
                // candidate; the id comes back unchanged when no order uses it.
                for (int i = 1; erp.Siparisler.Any(s => s.SirketKodu == sirketKodu && s.PazarYeriId == yeni); i++)
                    yeni = paketNo + "-IPTAL" + i;
                return yeni;
            }
        }

        /// <summary>
        /// The company's queued products, sorted into the four platforms' lists by their flags, with
        /// their stock and e-commerce price. malzemeIdler, when given, limits the products.
        /// </summary>
        public static dynamic PazaryeriStokGonderilcekUrunGetirWithQueue(MainData mainData, List<int> malzemeIdler)
        {
            var sonuc = new PazaryeriStokGonderilcekUrunler();
            using (Erp_EntitiyEntities erp = mainData.SirketErpEntity)
            {
                string sirketKodu = mainData.SirketNo;
                // Queue rows are only read here and stay until EticaretStokQueueKayitSil deletes
                // them; Distinct collapses repeated rows of one product.
                var kuyruk = erp.EticaretStokQueue.Where(q => q.SirketKodu == sirketKodu).Select(q => q.MalzemeId).Distinct().ToList();
                // The products are loaded first and malzemeIdler is applied in memory: null keeps
                // every queued product, and an empty list keeps none.
                var malzemeler = erp.Malzemeler.Where(m => m.SirketKodu == sirketKodu && kuyruk.Contains(m.MalzemeId)).ToList()
                    .Where(m => malzemeIdler == null || malzemeIdler.Contains(m.MalzemeId));
                foreach (var m in malzemeler)
                {
                    // Null flags count as false, and a null price or VAT as 0; StokSayisi is never
                    // negative.
                    var urun = new EticaretUrunDto
                    {
                        MalzemeId = m.MalzemeId,
                        Kodu = m.Kodu,
                        Adi = m.Adi,
                        Kdv = m.Kdv ?? 0,
                        EticaretBarkod1 = string.IsNullOrWhiteSpace(m.EticaretBarkod1) ? m.Kodu : m.EticaretBarkod1,
                        PazarYeriHepsiBuradaSku = m.PazarYeriHepsiBuradaSku,
                        FarmazonUrunKodu = m.FarmazonUrunKodu,
                        PazarYeriGonderHepsiburada = m.PazarYeriGonderHepsiburada == true,
                        PazarYeriGonderTrendyol = m.PazarYeriGonderTrendyol == true,
                        PazarYeriGonderFarmazon = m.PazarYeriGonderFarmazon == true,
                        TicimaxYayinla = m.TicimaxYayinla == true,
                        TicimaxUrunId = m.TicimaxUrunId,
                        Aktif = m.Aktif == true,
                        StokSayisi = Math.Max(0, StokMiktari(erp, m.MalzemeId, sirketKodu)),
                        ETicaretFiyat = m.ETicaretFiyat ?? 0
                    };
                    // A product can land in several lists at once, one for each flag that is true.
                    if (urun.PazarYeriGonderHepsiburada)
                        sonuc.HepsiburadaUrunler.Add(new Hepsiburada.HepsiBuradaUrunEklemeDto { MalzemeId = urun.MalzemeId, HepsiburadaSku = urun.PazarYeriHepsiBuradaSku, MerchantSku = urun.Kodu, StokSayisi = urun.StokSayisi, Fiyat = urun.ETicaretFiyat });
                    if (urun.PazarYeriGonderTrendyol)
                        sonuc.TrendyolUrunler.Add(new Trendyol.TrendyolUrunEklemeDto { MalzemeId = urun.MalzemeId, Barkod = urun.EticaretBarkod1, StokSayisi = urun.StokSayisi, Fiyat = urun.ETicaretFiyat });
                    // Farmazon gets FarmazonUrunKodu when it is set, else the barcode, which
                    // itself is Kodu when EticaretBarkod1 is blank.
                    if (urun.PazarYeriGonderFarmazon)
                        sonuc.FarmazonUrunler.Add(new Farmazon.FarmazonUrunEklemeDto { MalzemeId = urun.MalzemeId, UrunKodu = string.IsNullOrWhiteSpace(urun.FarmazonUrunKodu) ? urun.EticaretBarkod1 : urun.FarmazonUrunKodu, StokSayisi = urun.StokSayisi, Fiyat = urun.ETicaretFiyat });
                    // Ticimax needs a numeric id above zero; products with the same TicimaxUrunId
                    // are gathered under one card, so two products with id "42" give one card
                    // holding two variations.
                    if (urun.TicimaxYayinla && int.TryParse(urun.TicimaxUrunId, out int ticimaxId) && ticimaxId > 0)
                    {
                        var kart = sonuc.TicimaxUrunler.FirstOrDefault(t => t.PazaryeriId == urun.TicimaxUrunId);
                        if (kart == null)
                            sonuc.TicimaxUrunler.Add(kart = new Ticimax.TicimaxUrunGuncelleDto { PazaryeriId = urun.TicimaxUrunId, Varyasyonlar = new List<Ticimax.TicimaxUrunGuncelleVaryasyonDto>() });
                        kart.Varyasyonlar.Add(new Ticimax.TicimaxUrunGuncelleVaryasyonDto { MalzemeId = urun.MalzemeId, StokKodu = urun.Kodu, Barkod = urun.EticaretBarkod1, StokSayisi = urun.StokSayisi, Fiyat = urun.ETicaretFiyat });
                    }
                }
            }
            // Returned as dynamic, so callers reach the four lists by name without compile-time
            // checks.
            return sonuc;
        }

        /// <summary>
        /// One JSON call to a marketplace API with the headers the platform sets; a failure is logged as
        /// Hata and comes back with its error text.
        /// </summary>
        public static async Task<IslemResult<T>> ApiIstek<T>(MainData mainData, EticaretPlatformu platform, HttpMethod method, string url, object govde, Action<HttpRequestMessage> basliklar, string islem)
        {
            // Hata stays false and Data is set only on a successful, parsed response.
            var sonuc = new IslemResult<T>();
            try
            {
                // Uses a new HttpClient per call with a 60-second limit; a timeout surfaces as an
                // exception and is reported like any other failure.
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) })
                {
                    var request = new HttpRequestMessage(method, url);
                    // basliklar is always invoked, so callers must pass a delegate even when no
                    // headers are needed; it runs before the body is attached.
                    basliklar(request);
                    // A null body sends no content at all, as for a plain GET.
                    if (govde != null)
                        request.Content = new StringContent(JsonConvert.SerializeObject(govde), Encoding.UTF8, "application/json");
                    var response = await client.SendAsync(request);
                    var json = await response.Content.ReadAsStringAsync();
                    // Only a success status is parsed; on failure Data keeps its default, and
                    // HataMesaji holds the status and the raw response body.
                    if (response.IsSuccessStatusCode)
                        sonuc.Data = JsonConvert.DeserializeObject<T>(json);
                    else
                    {
                        sonuc.Hata = true;
                        sonuc.HataMesaji = $"StatusCode: {response.StatusCode} {json}";
                    }
                }
            }
            catch (Exception ex)
            {
                sonuc.Hata = true;
                sonuc.HataMesaji = ex.Message;
            }
            // Both kinds of failure are logged here once, so callers only need to check Hata.
            if (sonuc.Hata)
                LogYaz($"Sunucu Servisi | {platform} {islem} API'si çağrılırken hata oluştu. Hata Detayı: {sonuc.HataMesaji}", EticaretLogKategori.Hata, platform, mainData.AktifSirket, mainData.AktifKullanici, mainData);
            return sonuc;
        }

        /// <summary>
        /// Sends each of the company's invoices not yet sent to the platform, with its order, through
        /// gonder, and marks the ones it accepted as sent; a refused one is tried again on the next run.
        /// </summary>
        public static async Task FaturalariGonder(MainData mainData, EticaretPlatformu platform, Func<EticaretFaturaSiparis, Task<bool>> gonder)
        {
            int tip = (int)platform;
            using (Erp_EntitiyEntities erp = mainData.SirketErpEntity)
            {
                // Joins each invoice with its order to filter by platform type; the list is
                // materialised before the loop so that SaveChanges can run inside it.
                var faturalar = (from f in erp.EticaretFaturalari
                                 join s in erp.Siparisler on f.SiparisId equals s.SiparisId
                                 where f.SirketKodu == mainData.SirketNo && s.PazarYeriTipi == tip && f.PazaryeriGonderildi != true
                                 select new EticaretFaturaSiparis { Fatura = f, Siparis = s }).ToList();
                foreach (var fatura in faturalar)
                {
                    // A false from gonder leaves the invoice unsent. An exception from gonder ends
                    // the run, and the marks already saved are kept.
                    if (!await gonder(fatura))
                        continue;
                    fatura.Fatura.PazaryeriGonderildi = true;
                    // Saved per invoice, so an accepted invoice stays marked even if a later one
                    // fails.
                    erp.SaveChanges();
                    LogYaz($"Sunucu Servisi | {platform} faturası gönderildi. Sipariş No: {fatura.Siparis.No} Fatura No: {fatura.Fatura.FaturaNo}", EticaretLogKategori.Bilgilendirme, platform, mainData.AktifSirket, mainData.AktifKullanici, mainData);
                }
            }
        }

        /// <summary>
        /// Finds a product by the platform's product code (Farmazon), then by barcode on the code or
        /// e-commerce barcode, then through the barcode table (active products only); creates it with its
        /// barcode row when all miss. A found product is marked for the platform.
        /// </summary>
        public static Malzeme MalzemeBulVeyaEkle(Erp_EntitiyEntities erp, MainData mainData, EticaretPlatformu platform, string barkod, string urunKodu, string adi, decimal kdv)
        {
            string sirketKodu = mainData.SirketNo;
            // A null barcode becomes empty, which skips both barcode lookups below and stops a
            // barcode row from being written.
            barkod = barkod?.Trim() ?? "";
            Malzeme malzeme = null;
            // Farmazon orders are matched by the platform's product code before any barcode is
            // tried.
            if (platform == EticaretPlatformu.Farmazon && !string.IsNullOrWhiteSpace(urunKodu))
                malzeme = erp.Malzemeler.FirstOrDefault(x => x.SirketKodu == sirketKodu && x.FarmazonUrunKodu == urunKodu);
            if (malzeme == null && barkod != "")
                malzeme = erp.Malzemeler.FirstOrDefault(x => x.SirketKodu == sirketKodu && (x.Kodu == barkod || x.EticaretBarkod1 == barkod));
            if (malzeme == null && barkod != "")
            {
                var malzemeBarkodu = erp.MalzemeBarkodlari.FirstOrDefault(x => x.SirketKodu == sirketKodu && x.Barkod == barkod);
                if (malzemeBarkodu != null)
                    malzeme = erp.Malzemeler.FirstOrDefault(x => x.SirketKodu == sirketKodu && x.MalzemeId == malzemeBarkodu.MalzemeId && x.Aktif == true);
            }
            string kaynak = platform + " Entegrasyon";
            if (malzeme == null)
            {
                // A new product gets Adet as its first unit, multipliers of 1, zero weights and
                // sizes, and the same VAT for sales and purchase; Kodu is the barcode or, without
                // one, the platform's product code.
                malzeme = new Malzeme
                {
                    SirketKodu = sirketKodu, Kodu = barkod != "" ? barkod : urunKodu, Adi = adi, Kdv = kdv, AlisKdv = kdv, Turu = 0, Aktif = true, BolumKodu = "0",
                    Brm1 = "Adet", Brm2 = "", Brm3 = "", Brm1BrutKg = 0, Brm1NetKg = 0, Brm1Hacim = 0, Brm2Carpan = 1, Brm2NetKg = 0, Brm2Hacim = 0,
                    Brm3Carpan = 1, Brm3BrutKg = 0, Brm3NetKg = 0, Brm3Hacim = 0, Brm4Carpan = 1, Brm4NetKg = 0, Brm4Hacim = 0, En = 0, Boy = 0, Yukseklik = 0,
                    EkVergiOrani = 0, EkVergiOraniAlis = 0, EticaretBarkod1 = barkod, EkAlan2 = "0", EklemeZamani = DateTime.Now, EkleyenKullaniciAdiSoyadi = kaynak
                };
                erp.Malzemeler.Add(malzeme);
                // Saved at once so that MalzemeId exists for the barcode row and for the order
                // line.
                erp.SaveChanges();
                if (barkod != "")
                {
                    erp.MalzemeBarkodlari.Add(new MalzemeBarkodlari { Barkod = barkod, BirimSira = 1, MalzemeId = malzeme.MalzemeId, Fiyat = null, SirketKodu = sirketKodu });
                    erp.SaveChanges();
                }
                LogYaz($"Sunucu Servisi | Malzeme Eklendi. Malzeme Kodu: {malzeme.Kodu} Malzeme Adi: {malzeme.Adi}", EticaretLogKategori.Bilgilendirme, platform, mainData.AktifSirket, mainData.AktifKullanici, mainData);
            }
            else if (string.IsNullOrWhiteSpace(malzeme.EticaretBarkod1))
            {
                // An existing product without an e-commerce barcode takes the incoming one.
                malzeme.EticaretBarkod1 = barkod;
            }
            // Only Trendyol and Farmazon set a flag here; products found for other platforms keep
            // their flags as they are.
            if (platform == EticaretPlatformu.Trendyol)
                malzeme.PazarYeriGonderTrendyol = true;
            if (platform == EticaretPlatformu.Farmazon)
            {
                malzeme.PazarYeriGonderFarmazon = true;
                if (string.IsNullOrWhiteSpace(malzeme.FarmazonUrunKodu))
                    malzeme.FarmazonUrunKodu = urunKodu;
            }
            // A single save commits the flag and barcode changes for both found and created
            // products.
            erp.SaveChanges();
            return malzeme;
        }

        /// <summary>
        /// Imports one marketplace order the way the existing importers do: customer by tax number, ID
        /// number or name (else created), a delivery branch per order, products, the header keyed by the
        /// marketplace id, lines with the VAT taken out, the cargo line, totals, transfer records and
        /// logs. An order already in the ERP is left as it is; returns whether it was added.
        /// </summary>
        public static bool EticaretSiparisKaydet(MainData mainData, EticaretPlatformu platform, string onEk, EticaretSiparis siparis)
        {
            string sirketKodu = mainData.SirketNo;
            int tip = (int)platform;
            string kaynak = platform + " Entegrasyon";
            using (Erp_EntitiyEntities erp = mainData.SirketErpEntity)
            {
                // The check uses the marketplace id and the platform type, so the same id from two
                // platforms gives two orders; a repeat of one platform's order returns false
                // before anything is written.
                if (erp.Siparisler.Any(s => s.SirketKodu == sirketKodu && s.PazarYeriId == siparis.PazarYeriId && s.PazarYeriTipi == tip))
                    return false;
                var ambar = erp.MalzemeAmbarlari.FirstOrDefault(x => x.SirketKodu == sirketKodu && x.AmbarKodu == "0");
                string cariKodu = onEk + siparis.MusteriId;
                string vergiNo = siparis.VergiNo ?? "", tcNo = siparis.TcNo ?? "";
                Cari cari = null;
                // A tax number takes precedence, and when it is present the ID number is not
                // looked at. The two fixed 11-digit values are kept out of the lookup; they are
                // exactly what the importer itself writes for customers who came without an ID
                // number.
                if (vergiNo.Trim() != "")
                    cari = erp.Cariler.FirstOrDefault(c => c.SirketKodu == sirketKodu && (c.Kodu == cariKodu || c.IstasyonKodu == cariKodu) && c.VergiNo == vergiNo);
                else if (tcNo.Trim() != "" && tcNo.Trim() != "11111111111" && tcNo.Trim() != "22222222222")
                    cari = erp.Cariler.FirstOrDefault(c => c.SirketKodu == sirketKodu && (c.Kodu == cariKodu || c.IstasyonKodu == cariKodu) && c.TckNo == tcNo);
                // Falls back to the name with spaces removed and case ignored, so "Ab Cd" matches
                // "abcd"; CariAdi must not be null here, because it is lowercased.
                if (cari == null)
                {
                    string ad = siparis.CariAdi.ToLower().Replace(" ", string.Empty);
                    cari = erp.Cariler.FirstOrDefault(c => c.SirketKodu == sirketKodu && (c.Kodu == cariKodu || c.IstasyonKodu == cariKodu) && c.Adi.ToLower().Replace(" ", string.Empty) == ad);
                }
                if (cari == null)
                {
                    // An Ulke other than TR, in any case, marks the customer as abroad; this only
                    // decides which fixed ID value is written when no ID number came.
                    bool yurtdisi = !string.IsNullOrWhiteSpace(siparis.Ulke) && siparis.Ulke.ToUpper() != "TR";
                    // With a tax number: SirketTuru 1 and TckNo null. Without one: SirketTuru 0,
                    // and TckNo comes from the order or is one of the two fixed values.
                    cari = new Cari
                    {
                        SirketKodu = sirketKodu, Adi = siparis.CariAdi, Kodu = CariKoduGetir(onEk, siparis.MusteriId, cariKodu, mainData), IstasyonKodu = cariKodu,
                        Adres = siparis.Adres, Ilce = siparis.Ilce, Il = siparis.Il, Ulke = siparis.Ulke, SahisAdi = siparis.SahisAdi, SahisSoyadi = siparis.SahisSoyadi,
                        SirketTuru = vergiNo.Trim() != "" ? 1 : 0, VergiNo = vergiNo.Trim(), TckNo = vergiNo.Trim() != "" ? null : (tcNo.Trim() != "" ? tcNo.Trim() : (yurtdisi ? "22222222222" : "11111111111")),
                        Email = siparis.Email, EmailBform = siparis.Email, Risklimit = 0, RutGunu = 0, BildirimGunu = 0, Aktif = true, Turu = 3, Ozelkod1 = platform + " Oto Açılış."
                    };
                    erp.Cariler.Add(cari);
                    // Saved at once so that CariId is known for the branch and the header.
                    erp.SaveChanges();
                    LogYaz("Sunucu Servisi |  Cari Eklendi.Kodu:" + cari.Kodu + " Adi:" + cari.Adi, EticaretLogKategori.Bilgilendirme, platform, mainData.AktifSirket, mainData.AktifKullanici, mainData);
                }
                string subeKodu = onEk + siparis.PazarYeriId;
                // One branch per marketplace order: its code is the prefix plus the marketplace
                // id, so a repeat under the same customer reuses it.
                var sube = erp.CariSube.FirstOrDefault(c => c.SirketKodu == sirketKodu && c.CariId == cari.CariId && c.Kodu == subeKodu);
                if (sube == null)
                {
                    sube = new CariSube { Kodu = subeKodu, Adi = siparis.TeslimAdi, Adres = siparis.TeslimAdres, Ilce = siparis.TeslimIlce, Il = siparis.TeslimIl, Aktif = true, SirketKodu = sirketKodu, Ozelkod1 = kaynak, CariId = cari.CariId };
                    erp.CariSube.Add(sube);
                    erp.SaveChanges();
                    LogYaz("Sunucu Servisi |  Teslim Adresi Eklendi." + cari.Adi + " Şube :" + sube.Adi, EticaretLogKategori.Bilgilendirme, platform, mainData.AktifSirket, mainData.AktifKullanici, mainData);
                }
                // The order date is the import time, not the platform's order date.
                DateTime bugun = DateTime.Now;
                var baslik = new Siparisler
                {
                    SirketKodu = sirketKodu, No = onEk + siparis.PazarYeriId, BelgeNo = platform + ":" + siparis.SiparisNo, Tarih = bugun, Turu = 2, Durumu = 0, GerceklesmeDurumu = 0,
                    CariId = cari.CariId, CariSubeId = sube.CariSubeId, AmbarId = ambar?.ID, PlasiyerId = cari.PlasiyerId ?? 0, BolumKodu = "0", Ozelkod = "Pazaryeri " + platform, Aciklama = siparis.Aciklama,
                    GizliBelge = false, Onaylandi = true, MobilSiparis = false, MobilSistemeGelisTarihi = bugun, Brut = 0, Isk = 0, Net = 0, Kdv = 0, EkKdv = 0, Masraf = 0, GenelToplam = 0,
                    DovizTuru = 1, DovizKuru = 1, DovizGenelToplam = 0, MiktarBrutKg = 0, MiktarNetKg = 0, MiktarHacimDs = 0,
                    EklemeZamani = bugun, EkleyenKullaniciId = 0, EkleyenKullaniciAdiSoyadi = kaynak, PazarYeriTipi = tip, PazarYeriId = siparis.PazarYeriId
                };
                erp.Siparisler.Add(baslik);
                // The header is saved with zero totals first so that SiparisId exists for the
                // lines.
                erp.SaveChanges();
                // Anything thrown while building the lines removes the header and any saved lines,
                // then is rethrown; products created along the way, including the cargo product,
                // stay.
                try
                {
                    var satirlar = new List<SiparisDetaylari>();
                    foreach (var satir in siparis.Satirlar)
                    {
                        var malzeme = MalzemeBulVeyaEkle(erp, mainData, platform, satir.Barkod, satir.UrunKodu, satir.Adi, satir.KdvOrani);
                        satirlar.Add(SiparisSatiri(baslik, malzeme, satir.Adi, satir.SatirId, satir.Miktar, satir.BirimFiyat, satir.KdvOrani, ambar));
                    }
                    // A cargo line is added only for a positive cargo amount, priced like the
                    // other lines with VAT included.
                    if (siparis.KargoTutari > 0)
                    {
                        var kargo = erp.Malzemeler.FirstOrDefault(m => m.SirketKodu == sirketKodu && m.Kodu == mainData.AktifSirket.EticaretPazaryeriKargoMalzemeKodu);
                        // The cargo product is created with VAT 20 on first need and reused
                        // afterwards; its line uses the product's VAT, or 20 when that is null.
                        if (kargo == null)
                        {
                            kargo = new Malzeme { Kodu = mainData.AktifSirket.EticaretPazaryeriKargoMalzemeKodu, Adi = "KARGO HİZMET BEDELİ", Aciklama1 = "", BolumKodu = "0", SirketKodu = sirketKodu, Kdv = 20, Turu = 4, Brm1 = "Adet", Aktif = true, EklemeZamani = bugun, EkleyenKullaniciAdiSoyadi = kaynak };
                            erp.Malzemeler.Add(kargo);
                            erp.SaveChanges();
                        }
                        satirlar.Add(SiparisSatiri(baslik, kargo, "KARGO BEDELİ", null, 1, siparis.KargoTutari, kargo.Kdv ?? 20, ambar));
                    }
                    erp.SiparisDetaylari.AddRange(satirlar);
                    // Header totals are sums over the lines: lines of 300 and 50 net, 360 and 60
                    // gross give Net and Brut 350, Kdv 70 and GenelToplam 420.
                    baslik.Net = baslik.Brut = satirlar.Sum(d => d.Net);
                    baslik.Kdv = satirlar.Sum(d => d.Kdv);
                    baslik.GenelToplam = baslik.DovizGenelToplam = satirlar.Sum(d => d.GenelTutar);
                    erp.SaveChanges();
                }
                catch
                {
                    YarimSiparisSil(erp, baslik);
                    throw;
                }
                // Transfer records are written only after the lines are committed, so GenelToplam
                // already holds the final total; a null result means they existed, and nothing is
                // logged for them.
                string virman = EticaretSiparisVirmanOlustur(baslik.No, platform, mainData.AktifSirket, mainData.AktifKullanici, mainData);
                if (virman != null)
                    LogYaz(virman, EticaretLogKategori.Bilgilendirme, platform, mainData.AktifSirket, mainData.AktifKullanici, mainData);
                LogYaz($"Sunucu Servisi |  Sipariş geldi.Sipariş Eklendi. Sipariş No: {baslik.No}, Tarih: {baslik.Tarih:dd.MM.yyyy}", EticaretLogKategori.Bilgilendirme, platform, mainData.AktifSirket, mainData.AktifKullanici, mainData);
                return true;
            }
        }

        /// <summary>
        /// An order line at a VAT-inclusive unit price: 120 at 20% for 3 gives 300 net and 60 VAT.
        /// </summary>
        static SiparisDetaylari SiparisSatiri(Siparisler baslik, Malzeme malzeme, string aciklama, string satirId, decimal miktar, decimal birimFiyat, decimal kdv, MalzemeAmbarlari ambar)
        {
            // BrmFiyati and DovizBirimFiyat are the unit price without VAT (100 in the summary
            // example), GenelTutar stays the gross 360, and Kdv is taken as the difference, so net
            // plus VAT equals the gross exactly.
            decimal genel = birimFiyat * miktar;
            decimal net = KdvAyirNetGetir(genel, kdv);
            // SiparisId comes from the header, which must already be saved; GirisCikisKodu -1
            // makes the line lower the product's stock in StokMiktari until cancellation.
            return new SiparisDetaylari
            {
                SiparisId = baslik.SiparisId, SirketKodu = baslik.SirketKodu, No = baslik.No, Tarih = baslik.Tarih, Turu = 2, MalzemeId = malzeme.MalzemeId, Aciklama = aciklama, Aciklama5 = satirId,
                AmbarKodu = ambar?.AmbarKodu ?? "0", BolumKodu = baslik.BolumKodu, TeklifDetayId = 0, Brm = malzeme.Brm1 ?? "Adet", BrmCarpani = 1, BrmSira = 1, Miktar = miktar, AnaMiktari = miktar,
                GerceklesenMiktar = 0, GerceklesenAnaMiktar = 0, GirisCikisKodu = -1, BrmFiyati = KdvAyirNetGetir(birimFiyat, kdv), Brut = net, Net = net, KdvOran = kdv, Kdv = genel - net, GenelTutar = genel,
                Isk1 = 0, Isk2 = 0, Isk3 = 0, Isk4 = 0, Isk5 = 0, Isk6 = 0, IskTutari = 0, EkKdv = 0, Masraf = 0, DovizTuru = 1, DovizKuru = 1, DovizBirimFiyat = KdvAyirNetGetir(birimFiyat, kdv), DovizGenelTutar = genel
            };
        }

        /// <summary>
        /// Cancels the open ERP order of a marketplace order as Ticimax does: status 1, lines out of the
        /// stock movement, transfer records removed. A processed order is only logged.
        /// </summary>
        public static void EticaretSiparisIptalEt(MainData mainData, EticaretPlatformu platform, string pazarYeriId)
        {
            int tip = (int)platform;
            using (Erp_EntitiyEntities erp = mainData.SirketErpEntity)
            {
                // Only open orders (Durumu 0) of this platform match; an unknown or already
                // cancelled id returns without logging.
                var siparis = erp.Siparisler.FirstOrDefault(s => s.SirketKodu == mainData.SirketNo && s.PazarYeriId == pazarYeriId && s.PazarYeriTipi == tip && s.Durumu == 0);
                if (siparis == null)
                    return;
                // A GerceklesmeDurumu other than 0 stops the cancellation and only writes a
                // warning, leaving the order and its records unchanged.
                if (siparis.GerceklesmeDurumu != 0)
                {
                    LogYaz($"Sunucu Servisi | Sipariş iptal edilmiş ve işlem yapılmış (faturalı/sevke kapalı) sipariş iptal edilemedi. Lütfen manuel kontrol sağlayınız. Sipariş No: {siparis.No}", EticaretLogKategori.Uyari, platform, mainData.AktifSirket, mainData.AktifKullanici, mainData);
                    return;
                }
                siparis.Durumu = 1;
                // Setting GirisCikisKodu to 0 makes each line add nothing to StokMiktari while the
                // lines stay on the order.
                foreach (var detay in erp.SiparisDetaylari.Where(d => d.SiparisId == siparis.SiparisId))
                    detay.GirisCikisKodu = 0;
                // Movements and voucher are matched by company and order No, the same No
                // EticaretSiparisVirmanOlustur wrote; all the changes commit in one SaveChanges.
                erp.CariHareketleri.RemoveRange(erp.CariHareketleri.Where(x => x.SirketKodu == siparis.SirketKodu && x.No == siparis.No));
                erp.CariHareketFisleri.RemoveRange(erp.CariHareketFisleri.Where(x => x.SirketKodu == siparis.SirketKodu && x.No == siparis.No));
                erp.SaveChanges();
                LogYaz($"Sunucu Servisi | Sipariş iptal edildi ve virmanlar silindi. Sipariş No: {siparis.No}, Tarih: {siparis.Tarih:dd.MM.yyyy}", EticaretLogKategori.Uyari, platform, mainData.AktifSirket, mainData.AktifKullanici, mainData);
            }
        }
    }

    /// <summary>
    /// A marketplace order in the form the shared importer takes.
    /// </summary>
    public class EticaretSiparis
    {
        /// <summary>
        /// The marketplace id is the duplicate key and, with the prefix, forms the order No and the
        /// branch code; SiparisNo only reaches BelgeNo.
        /// </summary>
        public string PazarYeriId { get; set; }
        public string SiparisNo { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// MusteriId with the prefix gives the customer's IstasyonKodu and the base of its Kodu.
        /// </summary>
        public string MusteriId { get; set; }
        /// <summary>
        /// Must be set, because name matching lowercases it.
        /// </summary>
        public string CariAdi { get; set; }
        public string SahisAdi { get; set; }
        public string SahisSoyadi { get; set; }
        public string VergiNo { get; set; }
        public string TcNo { get; set; }
        public string Email { get; set; }
        public string Adres { get; set; }
        public string Ilce { get; set; }
        public string Il { get; set; }
        public string Ulke { get; set; }
        public string TeslimAdi { get; set; }
        public string TeslimAdres { get; set; }
        public string TeslimIlce { get; set; }
        public string TeslimIl { get; set; }
        /// <summary>
        /// Only a value above 0 adds a cargo line.
        /// </summary>
        public decimal KargoTutari { get; set; }
        /// <summary>
        /// Starts empty, so an order without lines still saves a header, with zero totals unless
        /// KargoTutari adds a line.
        /// </summary>
        public List<EticaretSiparisSatiri> Satirlar { get; set; } = new List<EticaretSiparisSatiri>();
    }

    public class EticaretSiparisSatiri
    {
        public string SatirId { get; set; }
        /// <summary>
        /// Trimmed before use; when it is blank, the product is found through the Farmazon product
        /// code or created with UrunKodu as its code.
        /// </summary>
        public string Barkod { get; set; }
        public string UrunKodu { get; set; }
        public string Adi { get; set; }
        public decimal Miktar { get; set; }
        /// <summary>
        /// VAT-inclusive unit price; KdvOrani is a percentage such as 20.
        /// </summary>
        public decimal BirimFiyat { get; set; }
        public decimal KdvOrani { get; set; }
    }


    /// <summary>
    /// Holds the four platform lists filled by the stock export; the get-only properties start as
    /// empty lists.
    /// </summary>
    class PazaryeriStokGonderilcekUrunler
    {
        public List<Hepsiburada.HepsiBuradaUrunEklemeDto> HepsiburadaUrunler { get; } = new List<Hepsiburada.HepsiBuradaUrunEklemeDto>();
        public List<Trendyol.TrendyolUrunEklemeDto> TrendyolUrunler { get; } = new List<Trendyol.TrendyolUrunEklemeDto>();
        public List<Farmazon.FarmazonUrunEklemeDto> FarmazonUrunler { get; } = new List<Farmazon.FarmazonUrunEklemeDto>();
        public List<Ticimax.TicimaxUrunGuncelleDto> TicimaxUrunler { get; } = new List<Ticimax.TicimaxUrunGuncelleDto>();
    }

    /// <summary>
    /// One invoice with its order, handed to the send delegate of FaturalariGonder; both are
    /// tracked rows of the context the loop saves.
    /// </summary>
    public class EticaretFaturaSiparis
    {
        public EticaretFaturalari Fatura { get; set; }
        public Siparisler Siparis { get; set; }
    }
}
