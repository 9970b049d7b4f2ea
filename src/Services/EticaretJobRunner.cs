/*
 * Runs the e-commerce jobs for one company code: fetching orders, fetching products, sending
 * stock, transferring invoices, and transferring products to Ticimax. Every job method follows the
 * same sequence. It logs BAŞLADI, reads the company's SirketAyari flag through AyarYoneticisi and
 * stops with ATLANDI if the flag is off, then loads MainData and stops with HATA if it is null.
 * After that it calls each marketplace client whose credential field on AktifSirket is filled.
 * Progress and outcome are written through EticaretUtility.LogServisCalisma as a job name plus a
 * status word, and exceptions inside each method's try are logged as HATA instead of reaching the
 * caller.
 */
using SyriNix.EticaretEntegrasyonlari;
using SyriNix.Helpers;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SyriNix.Services
{
    /// <summary>
    /// Quantum eTicaret servis iş operasyonlarını yönetir
    /// </summary>
    public class EticaretJobRunner
    {
        private readonly Action<string> _logYaz;
        /// <summary>
        /// Source of the per-company SirketAyari flags. Each job asks it again on every call rather
        /// than keeping a copy here.
        /// </summary>
        private readonly AyarYoneticisi _ayarYoneticisi;

        public EticaretJobRunner(Action<string> logYaz, AyarYoneticisi ayarYoneticisi)
        {
            // Both dependencies are required; a null argument throws ArgumentNullException at
            // construction rather than failing later inside a job.
            _logYaz = logYaz ?? throw new ArgumentNullException(nameof(logYaz));
            _ayarYoneticisi = ayarYoneticisi ?? throw new ArgumentNullException(nameof(ayarYoneticisi));
        }

        // ======================================
        // ⚡ SİPARİŞ ÇEKME
        // ======================================
        /// <summary>
        /// Pazaryerlerinden siparişleri çeker
        /// </summary>
        public async Task SiparisleriCekAsync(string sirketKodu, CancellationToken ct)
        {
            try
            {
                // BAŞLADI is written before the settings check, so a skipped run still leaves a
                // start entry followed by ATLANDI.
                EticaretUtility.LogServisCalisma(sirketKodu, "SiparisCekme", "BAŞLADI", "");

                var ayarlar = _ayarYoneticisi.SirketAyariGetir(sirketKodu);

                if (!ayarlar.SiparisCekmeAktif)
                {
                    EticaretUtility.LogServisCalisma(sirketKodu, "SiparisCekme", "ATLANDI", "Ayar pasif");
                    return;
                }

                // MainData carries the company's marketplace fields on AktifSirket. A null result
                // ends the job with a HATA entry, and no marketplace is contacted.
                MainData mainData = MainData.GetMainData(sirketKodu);
                if (mainData == null)
                {
                    EticaretUtility.LogServisCalisma(sirketKodu, "SiparisCekme", "HATA", "MainData alınamadı");
                    return;
                }

                // Orders are requested from 24 hours before the current local time. For example, a
                // run at 10:00 asks from 10:00 the previous day, and every platform gets the same
                // start.
                DateTime baslangicTarih = DateTime.Now.AddDays(-1);
                // Counts platforms that were called, not orders; it fills the "N platform" text of
                // the completion entry.
                int islemSayisi = 0;

                // Trendyol
                if (!string.IsNullOrWhiteSpace(mainData.AktifSirket.PazaryeriTrendyolId))
                {
                    // A platform is called only when its identifying field on AktifSirket is
                    // non-blank. Calls are awaited one after another, so an exception here skips
                    // the remaining platforms and goes straight to the catch.
                    Trendyol trendyol = new Trendyol(mainData);
                    await trendyol.SiparisleriAl(baslangicTarih);
                    islemSayisi++;
                }

                // Farmazon
                if (!string.IsNullOrWhiteSpace(mainData.AktifSirket.PazaryeriFarmazonKullaniciAdi))
                {
                    Farmazon farmazon = new Farmazon(mainData);
                    await farmazon.SiparisleriAl(baslangicTarih);
                    islemSayisi++;
                }

                // Hepsiburada
                if (!string.IsNullOrWhiteSpace(mainData.AktifSirket.PazaryeriHepsiBuradaMerchantid))
                {
                    Hepsiburada hepsiburada = new Hepsiburada(mainData);
                    await hepsiburada.SiparisleriAl(baslangicTarih);
                    islemSayisi++;
                }

                // Ticimax
                if (!string.IsNullOrWhiteSpace(mainData.AktifSirket.TicimaxUyeKodu))
                {
                    Ticimax ticimax = new Ticimax(mainData);
                    await ticimax.SiparisleriAl(baslangicTarih);
                    islemSayisi++;
                }

                // Reached only after every selected platform call has completed. With no
                // configured platform it logs "0 platform".
                EticaretUtility.LogServisCalisma(sirketKodu, "SiparisCekme", "TAMAMLANDI", $"{islemSayisi} platform");
            }
            catch (Exception ex)
            {
                // One catch covers settings, MainData and platform failures alike; the coalescing
                // keeps the log detail from being null.
                EticaretUtility.LogServisCalisma(sirketKodu, "SiparisCekme", "HATA", ex.Message ?? "");
            }
        }

        // ======================================
        // ⚡ ÜRÜN ÇEKME
        // ======================================
        /// <summary>
        /// Pazaryerlerinden ürünleri çeker
        /// </summary>
        public async Task UrunleriCekAsync(string sirketKodu, CancellationToken ct)
        {
            try
            {
                EticaretUtility.LogServisCalisma(sirketKodu, "UrunCekme", "BAŞLADI", "");

                var ayarlar = _ayarYoneticisi.SirketAyariGetir(sirketKodu);

                if (!ayarlar.UrunCekmeAktif)
                {
                    EticaretUtility.LogServisCalisma(sirketKodu, "UrunCekme", "ATLANDI", "Ayar pasif");
                    return;
                }

                MainData mainData = MainData.GetMainData(sirketKodu);
                if (mainData == null)
                {
                    EticaretUtility.LogServisCalisma(sirketKodu, "UrunCekme", "HATA", "MainData alınamadı");
                    return;
                }

                // Same flow as order fetching, but without a date window: each platform's
                // UrunleriSorgulaVeAl receives only MainData.
                int islemSayisi = 0;

                // Trendyol
                if (!string.IsNullOrWhiteSpace(mainData.AktifSirket.PazaryeriTrendyolId))
                {
                    Trendyol trendyol = new Trendyol(mainData);
                    await trendyol.UrunleriSorgulaVeAl();
                    islemSayisi++;
                }

                // Farmazon
                if (!string.IsNullOrWhiteSpace(mainData.AktifSirket.PazaryeriFarmazonKullaniciAdi))
                {
                    Farmazon farmazon = new Farmazon(mainData);
                    await farmazon.UrunleriSorgulaVeAl();
                    islemSayisi++;
                }

                // Hepsiburada
                if (!string.IsNullOrWhiteSpace(mainData.AktifSirket.PazaryeriHepsiBuradaMerchantid))
                {
                    Hepsiburada hepsiburada = new Hepsiburada(mainData);
                    await hepsiburada.UrunleriSorgulaVeAl();
                    islemSayisi++;
                }

                // Ticimax
                if (!string.IsNullOrWhiteSpace(mainData.AktifSirket.TicimaxUyeKodu))
                {
                    Ticimax ticimax = new Ticimax(mainData);
                    await ticimax.UrunleriSorgulaVeAl();
                    islemSayisi++;
                }

                EticaretUtility.LogServisCalisma(sirketKodu, "UrunCekme", "TAMAMLANDI", $"{islemSayisi} platform");
            }
            catch (Exception ex)
            {
                // Any platform failure ends the whole run here, so platforms after the failing one
                // are not queried in that run.
                EticaretUtility.LogServisCalisma(sirketKodu, "UrunCekme", "HATA", ex.Message ?? "");
            }
        }

        // ======================================
        // ⚡ STOK GÖNDERME
        // ======================================
        /// <summary>
        /// Pazaryerlerine stok bilgisi gönderir
        /// </summary>
        public async Task StoklariGonderAsync(string sirketKodu, CancellationToken ct)
        {
            try
            {
                EticaretUtility.LogServisCalisma(sirketKodu, "StokGonderme", "BAŞLADI", "");

                var ayarlar = _ayarYoneticisi.SirketAyariGetir(sirketKodu);

                // StokGonderimAktif gates all four platforms in this method, Ticimax included;
                // TicimaxStokGonderimAktif is not read here.
                if (!ayarlar.StokGonderimAktif)
                {
                    EticaretUtility.LogServisCalisma(sirketKodu, "StokGonderme", "ATLANDI", "Ayar pasif");
                    return;
                }

                MainData mainData = MainData.GetMainData(sirketKodu);
                if (mainData == null)
                {
                    EticaretUtility.LogServisCalisma(sirketKodu, "StokGonderme", "HATA", "MainData alınamadı");
                    return;
                }

                // The products to push are gathered once for all platforms. Because the result is
                // dynamic, the four list properties below are bound at runtime, and a missing
                // property or mismatched type throws inside the try and is logged as HATA.
                dynamic gonderilcekUrunler = EticaretUtility.PazaryeriStokGonderilcekUrunGetirWithQueue(mainData, null);

                List<Hepsiburada.HepsiBuradaUrunEklemeDto> hepsiburadaList = gonderilcekUrunler.HepsiburadaUrunler;
                List<Trendyol.TrendyolUrunEklemeDto> trendyolList = gonderilcekUrunler.TrendyolUrunler;
                List<Farmazon.FarmazonUrunEklemeDto> farmazonList = gonderilcekUrunler.FarmazonUrunler;
                List<Ticimax.TicimaxUrunGuncelleDto> ticimaxList = gonderilcekUrunler.TicimaxUrunler;

                // Example: 3 Hepsiburada, 5 Trendyol, 0 Farmazon and 2 Ticimax items give 10. A
                // null list would throw here and end up in the catch.
                int toplamUrun = hepsiburadaList.Count + trendyolList.Count + 
                                farmazonList.Count + ticimaxList.Count;

                // With nothing to send, no platform client is created and the run is logged as
                // complete.
                if (toplamUrun == 0)
                {
                    EticaretUtility.LogServisCalisma(sirketKodu, "StokGonderme", "TAMAMLANDI", "Güncellenecek ürün yok");
                    return;
                }

                // Paralel olarak tüm platformlara gönder
                var stokGuncellemeTasks = new List<Task>();

                // Trendyol
                if (!string.IsNullOrWhiteSpace(mainData.AktifSirket.PazaryeriTrendyolApiKey) &&
                    trendyolList.Count > 0)
                {
                    // A platform gets a task only when its credential is set and its list is
                    // non-empty. Trendyol is selected by its API key here, not by the Id used in
                    // the other jobs.
                    Trendyol trendyol = new Trendyol(mainData);
                    // The returned task is kept and not awaited yet, so the selected platforms
                    // update concurrently.
                    stokGuncellemeTasks.Add(trendyol.UrunStokGuncelle(trendyolList));
                }

                // Hepsiburada
                if (!string.IsNullOrWhiteSpace(mainData.AktifSirket.PazaryeriHepsiBuradaMerchantid) &&
                    hepsiburadaList.Count > 0)
                {
                    Hepsiburada hepsiburada = new Hepsiburada(mainData);
                    stokGuncellemeTasks.Add(hepsiburada.PostUrunStok(hepsiburadaList));
                }

                // Farmazon
                if (!string.IsNullOrWhiteSpace(mainData.AktifSirket.PazaryeriFarmazonKullaniciAdi) &&
                    farmazonList.Count > 0)
                {
                    Farmazon farmazon = new Farmazon(mainData);
                    stokGuncellemeTasks.Add(farmazon.UrunStokGuncelle(farmazonList));
                }

                // Ticimax
                if (!string.IsNullOrWhiteSpace(mainData.AktifSirket.TicimaxUyeKodu) &&
                    ticimaxList.Count > 0)
                {
                    Ticimax ticimax = new Ticimax(mainData);
                    stokGuncellemeTasks.Add(ticimax.UrunStokGuncelle(ticimaxList));
                }

                if (stokGuncellemeTasks.Count > 0)
                {
                    // WhenAll waits for every started update. If any of them fails, the first
                    // exception is rethrown after all have finished and the catch logs it, so no
                    // TAMAMLANDI entry is written.
                    await Task.WhenAll(stokGuncellemeTasks);
                    
                    // With the earlier example and all four credentials set, three lists are
                    // non-empty, so this logs "10 ürün, 3 platform". The item count covers
                    // everything gathered, including items for platforms that were not called.
                    EticaretUtility.LogServisCalisma(sirketKodu, "StokGonderme", "TAMAMLANDI",
                        $"{toplamUrun} ürün, {stokGuncellemeTasks.Count} platform");
                }
            }
            catch (Exception ex)
            {
                EticaretUtility.LogServisCalisma(sirketKodu, "StokGonderme", "HATA", ex.Message ?? "");
            }
        }

        // ======================================
        // ⚡ FATURA AKTARIM
        // ======================================
        /// <summary>
        /// E-Fatura bilgilerini pazaryerlerine gönderir
        /// </summary>
        public async Task FaturalariAktarAsync(string sirketKodu, CancellationToken ct)
        {
            try
            {
                EticaretUtility.LogServisCalisma(sirketKodu, "FaturaAktarim", "BAŞLADI", "");

                var ayarlar = _ayarYoneticisi.SirketAyariGetir(sirketKodu);

                if (!ayarlar.FaturaAktarimAktif)
                {
                    EticaretUtility.LogServisCalisma(sirketKodu, "FaturaAktarim", "ATLANDI", "Ayar pasif");
                    return;
                }

                MainData mainData = MainData.GetMainData(sirketKodu);
                if (mainData == null)
                {
                    EticaretUtility.LogServisCalisma(sirketKodu, "FaturaAktarim", "HATA", "MainData alınamadı");
                    return;
                }

                // Only Trendyol, Hepsiburada and Farmazon are called for invoices. Farmazon is
                // selected by PazaryeriFarmazonClientName, not the user name checked in the other
                // jobs.
                int islemSayisi = 0;

                // Trendyol
                if (!string.IsNullOrWhiteSpace(mainData.AktifSirket.PazaryeriTrendyolId))
                {
                    Trendyol trendyol = new Trendyol(mainData);
                    await trendyol.FaturalariAktar();
                    islemSayisi++;
                }

                // Hepsiburada
                if (!string.IsNullOrWhiteSpace(mainData.AktifSirket.PazaryeriHepsiBuradaMerchantid))
                {
                    Hepsiburada hepsiburada = new Hepsiburada(mainData);
                    await hepsiburada.FaturalariAktar();
                    islemSayisi++;
                }

                // Farmazon
                if (!string.IsNullOrWhiteSpace(mainData.AktifSirket.PazaryeriFarmazonClientName))
                {
                    Farmazon farmazon = new Farmazon(mainData);
                    await farmazon.FaturalariAktar();
                    islemSayisi++;
                }

                // The count reaches at most 3 here, since Ticimax is not part of invoice transfer.
                EticaretUtility.LogServisCalisma(sirketKodu, "FaturaAktarim", "TAMAMLANDI", $"{islemSayisi} platform");
            }
            catch (Exception ex)
            {
                EticaretUtility.LogServisCalisma(sirketKodu, "FaturaAktarim", "HATA", ex.Message ?? "");
            }
        }

        // ======================================
        // ⚡ ÜRÜN AKTARMA (Ticimax)
        // ======================================
        /// <summary>
        /// Ürünleri Ticimax'e aktarır
        /// </summary>
        public async Task UrunleriAktarAsync(string sirketKodu, CancellationToken ct)
        {
            try
            {
                EticaretUtility.LogServisCalisma(sirketKodu, "UrunAktarma", "BAŞLADI", "");

                var ayarlar = _ayarYoneticisi.SirketAyariGetir(sirketKodu);

                if (!ayarlar.UrunAktarmaAktif)
                {
                    EticaretUtility.LogServisCalisma(sirketKodu, "UrunAktarma", "ATLANDI", "Ayar pasif");
                    return;
                }

                MainData mainData = MainData.GetMainData(sirketKodu);
                if (mainData == null)
                {
                    EticaretUtility.LogServisCalisma(sirketKodu, "UrunAktarma", "HATA", "MainData alınamadı");
                    return;
                }

                // Ticimax is the only target, so the count ends at 0 or 1, and the entry reads "0
                // platform" when no member code is set.
                int islemSayisi = 0;

                // Ticimax
                if (!string.IsNullOrWhiteSpace(mainData.AktifSirket.TicimaxUyeKodu))
                {
                    Ticimax ticimax = new Ticimax(mainData);
                    await ticimax.UrunAktar();
                    islemSayisi++;
                }

                EticaretUtility.LogServisCalisma(sirketKodu, "UrunAktarma", "TAMAMLANDI", $"{islemSayisi} platform");
            }
            catch (Exception ex)
            {
                EticaretUtility.LogServisCalisma(sirketKodu, "UrunAktarma", "HATA", ex.Message ?? "");
            }
        }
    }
}
