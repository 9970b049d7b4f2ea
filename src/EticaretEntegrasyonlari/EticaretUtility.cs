using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ErpEntityLibrary;
using SyriNix.Helpers;

namespace SyriNix.EticaretEntegrasyonlari
{
    /// <summary>
    /// Shared helpers of the platform integrations: logging, codes, VAT, stock, transfer records and
    /// the stock queue.
    /// </summary>
    public static class EticaretUtility
    {
        private static readonly object _logLock = new object();

        /// <summary>
        /// Appends a timestamped line to the day's file under Logs beside the program and writes it to
        /// the console.
        /// </summary>
        public static void LogYazHam(string mesaj)
        {
            string satir = $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] {mesaj}";
            Console.WriteLine(satir);
            try
            {
                string logsDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
                Directory.CreateDirectory(logsDir);
                lock (_logLock)
                    File.AppendAllText(Path.Combine(logsDir, $"Log_{DateTime.Now:yyyyMMdd}.txt"), satir + Environment.NewLine);
            }
            catch { }
        }

        public static void LogServisCalisma(string sirketKodu, string isAdi, string durum, string detay)
        {
            LogYazHam($"{sirketKodu} | {isAdi} | {durum} | {detay}");
        }

        /// <summary>
        /// Adds a row to the company database's log table; falls back to the log file if that fails.
        /// </summary>
        public static void LogYaz(string mesaj, EticaretLogKategori kategori, EticaretPlatformu platform, Sirketler sirket, Kullanicilar kullanici, MainData mainData)
        {
            try
            {
                using (Erp_EntitiyEntities erp = mainData.SirketErpEntity)
                {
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
                LogYazHam($"{sirket?.SirketKodu} | {platform} | {kategori} | {mesaj} (veritabanına yazılamadı: {ex.Message})");
            }
        }

        public static string EncodeToBase64(string metin)
        {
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
                var siparis = erp.Siparisler.FirstOrDefault(s => s.SirketKodu == sirket.SirketKodu && s.No == siparisNo);
                if (siparis == null || erp.CariHareketFisleri.Any(f => f.SirketKodu == sirket.SirketKodu && f.No == siparisNo))
                    return null;
                string aciklama = $"{platform} sipariş virmanı {siparisNo}";
                var fis = new CariHareketFisleri { SirketKodu = sirket.SirketKodu, No = siparisNo, Tarih = siparis.Tarih, Aciklama = aciklama };
                erp.CariHareketFisleri.Add(fis);
                erp.SaveChanges();
                erp.CariHareketleri.Add(new CariHareketleri { SirketKodu = sirket.SirketKodu, No = siparisNo, FisId = fis.ID, Tarih = siparis.Tarih, CariId = siparis.CariId, Alacak = siparis.GenelToplam, Borc = 0, Aciklama = aciklama });
                erp.CariHareketleri.Add(new CariHareketleri { SirketKodu = sirket.SirketKodu, No = siparisNo, FisId = fis.ID, Tarih = siparis.Tarih, CariId = 0, Borc = siparis.GenelToplam, Alacak = 0, Aciklama = platform.ToString() });
                erp.SaveChanges();
                return $"Sunucu Servisi | Virman oluşturuldu. Sipariş No: {siparisNo}, Tutar: {siparis.GenelToplam}";
            }
        }

        /// <summary>
        /// Removes the product's rows from the stock queue.
        /// </summary>
        public static void EticaretStokQueueKayitSil(int malzemeId, Erp_EntitiyEntities erp, string durum)
        {
            erp.EticaretStokQueue.RemoveRange(erp.EticaretStokQueue.Where(q => q.MalzemeId == malzemeId));
            erp.SaveChanges();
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
                return malzeme == null ? 0 : StokMiktari(erp, malzeme.MalzemeId, sirketKodu);
            }
        }

        static decimal StokMiktari(Erp_EntitiyEntities erp, int malzemeId, string sirketKodu)
        {
            decimal hareket = erp.StokHareketleri.Where(h => h.SirketKodu == sirketKodu && h.MalzemeId == malzemeId).Select(h => h.AnaMiktari * h.GirisCikisKodu).Sum() ?? 0;
            decimal siparis = erp.SiparisDetaylari.Where(d => d.SirketKodu == sirketKodu && d.MalzemeId == malzemeId).Select(d => d.AnaMiktari * d.GirisCikisKodu).Sum() ?? 0;
            decimal rezerv = erp.HepsiburadaRezervleri.Where(r => r.SirketKodu == sirketKodu && r.MalzemeId == malzemeId).Select(r => r.Miktar).Sum() ?? 0;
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
                var kuyruk = erp.EticaretStokQueue.Where(q => q.SirketKodu == sirketKodu).Select(q => q.MalzemeId).Distinct().ToList();
                var malzemeler = erp.Malzemeler.Where(m => m.SirketKodu == sirketKodu && kuyruk.Contains(m.MalzemeId)).ToList()
                    .Where(m => malzemeIdler == null || malzemeIdler.Contains(m.MalzemeId));
                foreach (var m in malzemeler)
                {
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
                    if (urun.PazarYeriGonderHepsiburada)
                        sonuc.HepsiburadaUrunler.Add(new Hepsiburada.HepsiBuradaUrunEklemeDto { MalzemeId = urun.MalzemeId, HepsiburadaSku = urun.PazarYeriHepsiBuradaSku, MerchantSku = urun.Kodu, StokSayisi = urun.StokSayisi, Fiyat = urun.ETicaretFiyat });
                    if (urun.PazarYeriGonderTrendyol)
                        sonuc.TrendyolUrunler.Add(new Trendyol.TrendyolUrunEklemeDto { MalzemeId = urun.MalzemeId, Barkod = urun.EticaretBarkod1, StokSayisi = urun.StokSayisi, Fiyat = urun.ETicaretFiyat });
                    if (urun.PazarYeriGonderFarmazon)
                        sonuc.FarmazonUrunler.Add(new Farmazon.FarmazonUrunEklemeDto { MalzemeId = urun.MalzemeId, Barkod = string.IsNullOrWhiteSpace(urun.FarmazonUrunKodu) ? urun.EticaretBarkod1 : urun.FarmazonUrunKodu, StokSayisi = urun.StokSayisi, Fiyat = urun.ETicaretFiyat });
                    if (urun.TicimaxYayinla && int.TryParse(urun.TicimaxUrunId, out int ticimaxId) && ticimaxId > 0)
                    {
                        var kart = sonuc.TicimaxUrunler.FirstOrDefault(t => t.PazaryeriId == urun.TicimaxUrunId);
                        if (kart == null)
                            sonuc.TicimaxUrunler.Add(kart = new Ticimax.TicimaxUrunGuncelleDto { PazaryeriId = urun.TicimaxUrunId, Varyasyonlar = new List<Ticimax.TicimaxUrunGuncelleVaryasyonDto>() });
                        kart.Varyasyonlar.Add(new Ticimax.TicimaxUrunGuncelleVaryasyonDto { MalzemeId = urun.MalzemeId, StokKodu = urun.Kodu, Barkod = urun.EticaretBarkod1, StokSayisi = urun.StokSayisi, Fiyat = urun.ETicaretFiyat });
                    }
                }
            }
            return sonuc;
        }

        /// <summary>
        /// The company's invoices not yet sent to the platform, with their orders.
        /// </summary>
        public static List<EticaretFaturaSiparis> GonderilecekFaturalar(Erp_EntitiyEntities erp, string sirketKodu, EticaretPlatformu platform)
        {
            int tip = (int)platform;
            return (from f in erp.EticaretFaturalari
                    join s in erp.Siparisler on f.SiparisId equals s.SiparisId
                    where f.SirketKodu == sirketKodu && s.PazarYeriTipi == tip && f.PazaryeriGonderildi != true
                    select new EticaretFaturaSiparis { Fatura = f, Siparis = s }).ToList();
        }
    }

    class PazaryeriStokGonderilcekUrunler
    {
        public List<Hepsiburada.HepsiBuradaUrunEklemeDto> HepsiburadaUrunler { get; } = new List<Hepsiburada.HepsiBuradaUrunEklemeDto>();
        public List<Trendyol.TrendyolUrunEklemeDto> TrendyolUrunler { get; } = new List<Trendyol.TrendyolUrunEklemeDto>();
        public List<Farmazon.FarmazonUrunEklemeDto> FarmazonUrunler { get; } = new List<Farmazon.FarmazonUrunEklemeDto>();
        public List<Ticimax.TicimaxUrunGuncelleDto> TicimaxUrunler { get; } = new List<Ticimax.TicimaxUrunGuncelleDto>();
    }

    public class EticaretFaturaSiparis
    {
        public EticaretFaturalari Fatura { get; set; }
        public Siparisler Siparis { get; set; }
    }
}
