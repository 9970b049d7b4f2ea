/*
 * Runs EticaretJobRunner's Ticimax jobs end to end: order fetching, product fetching, stock
 * sending and product transfer. They run against the service started by the fixture's
 * StandInBaslat, and the tests check both the company database and the service's own state. Each
 * test resets the databases and creates a company whose TicimaxUrl is the fixture address. Some
 * tests first edit the service's seeded products or orders through the object StandInBaslat
 * returns. Running a job twice checks that the second pass saves nothing new.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ErpEntityLibrary;
using SyriNix.EticaretEntegrasyonlari;
using SyriNix.Helpers;
using SyriNix.Services;
using SyriNix.TicimaxSiparisService;
using SyriNix.TicimaxUrunService;
using Xunit;

namespace SyriNix.Tests
{
    [Collection("Erp")]
    public class TicimaxTests
    {
        readonly ErpFixture _f;
        /// <summary>
        /// A new runner is built for each test instance. Its jobs run only if the "Test" settings
        /// enable them, and companies without an entry get every flag on.
        /// </summary>
        readonly EticaretJobRunner _runner = new EticaretJobRunner(EticaretUtility.LogYazHam, new AyarYoneticisi("Test"));

        public TicimaxTests(ErpFixture f)
        {
            _f = f;
            _f.VeritabaniSifirla();
        }

        MainData Sirket(string kod)
        {
            // Every company gets a member code and the fixture's address as its Ticimax URL, so
            // the runner's calls go to the service StandInBaslat started.
            return _f.SirketEkle(kod, s => { s.TicimaxUyeKodu = "TCMXUYE"; s.TicimaxUrl = _f.Adres; });
        }

        static void UrunEkle(MainData m, Malzeme malzeme, decimal stok)
        {
            using (var erp = m.SirketErpEntity)
            {
                malzeme.SirketKodu = m.SirketNo;
                malzeme.Aktif = true;
                erp.Malzemeler.Add(malzeme);
                // Saving first gives the material its generated MalzemeId, which the stock
                // movement and the queue row below need.
                erp.SaveChanges();
                erp.StokHareketleri.Add(new StokHareketleri { SirketKodu = m.SirketNo, MalzemeId = malzeme.MalzemeId, AnaMiktari = stok, GirisCikisKodu = 1 });
                // The stock queue row is what the stock-sending and transfer jobs pick products up
                // from.
                erp.EticaretStokQueue.Add(new EticaretStokQueue { SirketKodu = m.SirketNo, MalzemeId = malzeme.MalzemeId });
                erp.SaveChanges();
            }
        }

        [Fact]
        public async Task SiparisCekme_SiparisiCariSubeMalzemeSatirlarKargoVeVirmanlaBirKezKaydeder()
        {
            _f.StandInBaslat();
            var m = Sirket("TCX1");
            await _runner.SiparisleriCekAsync("TCX1", CancellationToken.None);
            // Fetching the same seeded order a second time must not add another order, line or
            // transfer.
            await _runner.SiparisleriCekAsync("TCX1", CancellationToken.None);

            using (var erp = m.SirketErpEntity)
            {
                var siparis = erp.Siparisler.Single();
                Assert.Equal("TCMX-5001", siparis.No);
                Assert.Equal(5, siparis.PazarYeriTipi);
                // The customer is matched through the order's member, and the branch is keyed by
                // the order number.
                Assert.Equal("TCMX-42", erp.Cariler.Single(c => c.CariId == siparis.CariId).IstasyonKodu);
                Assert.Equal("TCMX-5001", erp.CariSube.Single().Kodu);
                var satirlar = erp.SiparisDetaylari.Where(d => d.SiparisId == siparis.SiparisId).ToList();
                Assert.Equal(2, satirlar.Count);
                // Lines are stored product first, then cargo.
                int urunId = satirlar[0].MalzemeId.Value, kargoId = satirlar[1].MalzemeId.Value;
                var urun = erp.Malzemeler.Single(x => x.MalzemeId == urunId);
                Assert.Equal("8690000000011", urun.EticaretBarkod1);
                Assert.Equal(240m, satirlar[0].GenelTutar);
                Assert.Equal("KARGO", erp.Malzemeler.Single(x => x.MalzemeId == kargoId).Kodu);
                // 240 for the product plus 30 cargo gives the 270 total.
                Assert.Equal(270m, siparis.GenelToplam);
                // Exactly two transfer rows carry the order number, even after two fetches.
                Assert.Equal(2, erp.CariHareketleri.Count(h => h.No == "TCMX-5001"));
            }
        }

        [Fact]
        public async Task SiparisCekme_SatiriVaryasyonunaEslerBarkodsuzuBaskaMalzemeyeBaglamazDukkandaOlmayaniAlirKargoKulturdenBagimsiz()
        {
            var standIn = _f.StandInBaslat();
            var tisort = standIn.Ticimax.Urunler[0];
            // Gives seeded product 100 a second variation, TS-L, and adds product 300, whose only
            // variation is KUPA-1.
            tisort.Varyasyonlar = tisort.Varyasyonlar.Append(new Varyasyon { ID = 1002, StokKodu = "TS-L", Barkod = "8690000000028", SatisFiyati = 100, KdvOrani = 20, Aktif = true }).ToArray();
            standIn.Ticimax.Urunler.Add(new UrunKarti { ID = 300, UrunAdi = "Kupa", Aktif = true, Varyasyonlar = new[] { new Varyasyon { ID = 3001, StokKodu = "KUPA-1", Barkod = "8690000000035", Aktif = true } } });
            // Three lines: one matched by barcode to TS-L, one without a barcode to be matched
            // through product card 300, and one for card 999, which is not in the shop.
            standIn.Ticimax.Siparisler[0].Urunler = new[]
            {
                new WebSiparisUrun { UrunKartiID = 100, UrunAdi = "Tişört L", Barkod = "8690000000028", KdvOrani = 20, SatisAniSatisFiyat = 100, Adet = 1 },
                new WebSiparisUrun { UrunKartiID = 300, UrunAdi = "Kupa", KdvOrani = 20, SatisAniSatisFiyat = 50, Adet = 1 },
                new WebSiparisUrun { UrunKartiID = 999, UrunAdi = "Kaldırılan", Barkod = "8690000000042", KdvOrani = 20, SatisAniSatisFiyat = 10, Adet = 1 }
            };
            standIn.Ticimax.Siparisler[0].KargoTutari = 30.5;
            // A fractional cargo fee under en-US culture checks that the amount is converted the
            // same way whatever the current culture is.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            var m = Sirket("TCX6");
            using (var erp = m.SirketErpEntity)
            {
                // With no warehouses left, the order must be saved with a null AmbarId.
                erp.MalzemeAmbarlari.RemoveRange(erp.MalzemeAmbarlari.ToList());
                // BASKA has an empty barcode, and the barcodeless Kupa line must not be matched to
                // it.
                erp.Malzemeler.Add(new Malzeme { SirketKodu = "TCX6", Kodu = "BASKA", EticaretBarkod1 = "", Aktif = true });
                erp.SaveChanges();
            }
            await _runner.SiparisleriCekAsync("TCX6", CancellationToken.None);

            using (var erp = m.SirketErpEntity)
            {
                var siparis = erp.Siparisler.Single();
                Assert.Null(siparis.AmbarId);
                var malzemeler = erp.SiparisDetaylari.Where(d => d.SiparisId == siparis.SiparisId).OrderBy(d => d.ID).ToList()
                    .Select(d => erp.Malzemeler.Single(x => x.MalzemeId == d.MalzemeId)).ToList();
                // Card 999 yields a new material with no code that carries the line's barcode. The
                // cargo line comes last, at 30.5.
                Assert.Equal(new[] { "TS-L", "KUPA-1", null, "KARGO" }, malzemeler.Select(x => x.Kodu).ToArray());
                Assert.Equal("8690000000042", malzemeler[2].EticaretBarkod1);
                Assert.Equal(30.5m, erp.SiparisDetaylari.OrderByDescending(d => d.ID).First().GenelTutar);
            }
        }

        [Fact]
        public async Task SiparisCekme_Durum8AcikSiparisiIptalEderVeVirmanlariSiler()
        {
            var standIn = _f.StandInBaslat();
            var m = Sirket("TCX2");
            using (var erp = m.SirketErpEntity)
            {
                // A row belonging to another company with the same order number must survive the
                // cancellation.
                erp.CariHareketleri.Add(new CariHareketleri { SirketKodu = "BASKA", No = "TCMX-5001", Borc = 5 });
                erp.SaveChanges();
            }
            await _runner.SiparisleriCekAsync("TCX2", CancellationToken.None);
            // The second fetch sees the seeded order with Durum 8.
            standIn.Ticimax.Siparisler[0].Durum = 8;
            await _runner.SiparisleriCekAsync("TCX2", CancellationToken.None);

            using (var erp = m.SirketErpEntity)
            {
                // The open order gets Durumu 1, and its lines get movement code 0. The order's
                // transfers and slips are removed, while the BASKA row stays.
                Assert.Equal(1, erp.Siparisler.Single().Durumu);
                Assert.All(erp.SiparisDetaylari.ToList(), d => Assert.Equal(0, d.GirisCikisKodu));
                Assert.Equal("BASKA", erp.CariHareketleri.Single().SirketKodu);
                Assert.Empty(erp.CariHareketFisleri.ToList());
            }
        }

        [Fact]
        public async Task UrunCekme_VaryasyonuBarkodFiyatVeStoklaMalzemeYapar()
        {
            _f.StandInBaslat();
            var m = Sirket("TCX3");
            // The seeded product has a single variation, TS-M, so exactly one material is created.
            await _runner.UrunleriCekAsync("TCX3", CancellationToken.None);

            using (var erp = m.SirketErpEntity)
            {
                var urun = erp.Malzemeler.Single();
                Assert.Equal("TS-M", urun.Kodu);
                Assert.Equal("Tişört M Mavi", urun.Adi);
                // TicimaxUrunId holds the product card id, EkAlan4 the variation's stock count and
                // ETicaretFiyat its price. The barcode goes into MalzemeBarkodlari.
                Assert.Equal("100", urun.TicimaxUrunId);
                Assert.Equal("5", urun.EkAlan4);
                Assert.Equal(120m, urun.ETicaretFiyat);
                Assert.Equal("8690000000011", erp.MalzemeBarkodlari.Single().Barkod);
            }
        }

        [Fact]
        public async Task UrunCekme_BarkodsuzVaryasyonBaskaMalzemeyeYazilmazSonrakiUrunlerGelir()
        {
            var standIn = _f.StandInBaslat();
            // One variation has an empty barcode and the next has a null barcode.
            standIn.Ticimax.Urunler.Add(new UrunKarti { ID = 300, UrunAdi = "Kupa", Aktif = true, Varyasyonlar = new[] { new Varyasyon { StokKodu = "KUPA-1", Barkod = "", KdvOrani = 20, Aktif = true } } });
            standIn.Ticimax.Urunler.Add(new UrunKarti { ID = 400, UrunAdi = "Tabak", Aktif = true, Varyasyonlar = new[] { new Varyasyon { StokKodu = "TABAK-1", Barkod = null, KdvOrani = 20, Aktif = true } } });
            var m = Sirket("TCX7");
            using (var erp = m.SirketErpEntity)
            {
                // BASKA's empty barcode must not count as a match for KUPA-1's empty barcode.
                erp.Malzemeler.Add(new Malzeme { SirketKodu = "TCX7", Kodu = "BASKA", EticaretBarkod1 = "", Aktif = true });
                erp.SaveChanges();
            }
            await _runner.UrunleriCekAsync("TCX7", CancellationToken.None);

            using (var erp = m.SirketErpEntity)
            {
                // Both barcodeless variations become materials of their own, and BASKA is left
                // untouched. TABAK-1 arriving shows that KUPA-1 did not stop the run.
                Assert.Null(erp.Malzemeler.Single(x => x.Kodu == "BASKA").TicimaxUrunId);
                Assert.Equal("300", erp.Malzemeler.Single(x => x.Kodu == "KUPA-1").TicimaxUrunId);
                Assert.Equal("400", erp.Malzemeler.Single(x => x.Kodu == "TABAK-1").TicimaxUrunId);
            }
        }

        [Fact]
        public async Task StokGonderme_StokVeFiyatiGonderirKuyruktanCikarirBilinmeyenIdyiSifirlar()
        {
            var standIn = _f.StandInBaslat();
            var baska = Sirket("TCX4B");
            // Another company also holds a queued TS-M, and sending for TCX4 must leave it alone.
            UrunEkle(baska, new Malzeme { Kodu = "TS-M" }, 2);
            var m = Sirket("TCX4");
            UrunEkle(m, new Malzeme { Kodu = "TS-M", TicimaxYayinla = true, TicimaxUrunId = "100", ETicaretFiyat = 150m }, 7);
            // ESKI points at card 999, which the service does not know.
            UrunEkle(m, new Malzeme { Kodu = "ESKI", TicimaxYayinla = true, TicimaxUrunId = "999", ETicaretFiyat = 10m }, 1);
            await _runner.StoklariGonderAsync("TCX4", CancellationToken.None);

            var varyasyon = standIn.Ticimax.Urunler.Single(u => u.ID == 100).Varyasyonlar.Single();
            // Stock 7 and price 150 reach the only variation of card 100.
            Assert.Equal(7d, varyasyon.StokAdedi);
            Assert.Equal(150d, varyasyon.SatisFiyati);
            using (var erp = m.SirketErpEntity)
            {
                var gonderilen = erp.Malzemeler.Single(x => x.Kodu == "TS-M" && x.SirketKodu == "TCX4");
                // The sent amount is recorded in EkAlan4, and the item leaves the queue.
                Assert.Equal("7", gonderilen.EkAlan4);
                Assert.False(erp.EticaretStokQueue.Any(q => q.MalzemeId == gonderilen.MalzemeId));
                Assert.Null(erp.Malzemeler.Single(x => x.SirketKodu == "TCX4B").EkAlan4);
                Assert.Single(erp.EticaretStokQueue.Where(q => q.SirketKodu == "TCX4B").ToList());
                // An id the service does not know is reset to "-1".
                Assert.Equal("-1", erp.Malzemeler.Single(x => x.Kodu == "ESKI").TicimaxUrunId);
            }
        }

        [Fact]
        public async Task UrunAktarma_MarkasiOlanUrunuYeniIdIleAcarMarkasizOlaniAtlar()
        {
            var standIn = _f.StandInBaslat();
            var m = Sirket("TCX5");
            // The brand is lowercase with a trailing space, and the "-1" id marks the product for
            // creation.
            UrunEkle(m, new Malzeme { Kodu = "YENI", Adi = "Yeni Ürün", Marka = "acme ", TicimaxYayinla = true, TicimaxUrunId = "-1", ETicaretFiyat = 80m, Kdv = 20 }, 3);
            // This brand has no match on the service.
            UrunEkle(m, new Malzeme { Kodu = "MARKASIZ", Adi = "Başka", Marka = "Bilinmeyen", TicimaxYayinla = true, TicimaxUrunId = "-1", ETicaretFiyat = 5m }, 1);
            await _runner.UrunleriAktarAsync("TCX5", CancellationToken.None);

            var kart = standIn.Ticimax.Urunler.Single(u => u.TedarikciKodu == "YENI");
            Assert.Equal(3d, kart.Varyasyonlar.Single().StokAdedi);
            // Only YENI opens a card, with stock 3, so the service now holds the seeded card plus
            // one.
            Assert.Equal(2, standIn.Ticimax.Urunler.Count);
            using (var erp = m.SirketErpEntity)
            {
                // The new card's id is written back. MARKASIZ keeps "-1" and gets a log entry
                // naming it.
                Assert.Equal(kart.ID.ToString(), erp.Malzemeler.Single(x => x.Kodu == "YENI").TicimaxUrunId);
                Assert.Equal("-1", erp.Malzemeler.Single(x => x.Kodu == "MARKASIZ").TicimaxUrunId);
                Assert.Contains(erp.EticaretLoglari.ToList(), l => l.Mesaj.Contains("Marka Ticimax'te bulunamadı") && l.Mesaj.Contains("MARKASIZ"));
            }
        }
    }
}
