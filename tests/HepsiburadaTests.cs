using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ErpEntityLibrary;
using Newtonsoft.Json.Linq;
using SyriNix.EticaretEntegrasyonlari;
using SyriNix.Helpers;
using SyriNix.Services;
using SyriNix.Stubs;
using Xunit;

namespace SyriNix.Tests
{
    [Collection("Erp")]
    public class HepsiburadaTests
    {
        readonly ErpFixture _f;
        readonly EticaretJobRunner _runner = new EticaretJobRunner(EticaretUtility.LogYazHam, new AyarYoneticisi("Test"));

        public HepsiburadaTests(ErpFixture f)
        {
            _f = f;
            // Runs before every test, so every test starts from empty databases.
            _f.VeritabaniSifirla();
        }

        StandIn StandIn()
        {
            // The dates are moved at every start so they keep the same age relative to now: the
            // package is half an hour old, the order detail and status package are two days old,
            // and the cancellation is ten minutes old.
            return _f.StandInBaslat(seed =>
            {
                var hb = seed["hepsiburada"];
                hb["paketler"][0]["orderDate"] = DateTime.Now.AddMinutes(-30);
                hb["siparisDetaylari"][0]["orderDate"] = DateTime.Now.AddDays(-2);
                hb["durumPaketleri"][0]["date"] = DateTime.Now.AddDays(-2);
                hb["iptaller"][0]["date"] = DateTime.Now.AddMinutes(-10);
            });
        }

        MainData Sirket(string kod, string sifre = "hb-sifre")
        {
            return _f.SirketEkle(kod, s => { s.PazaryeriHepsiBuradaMerchantid = "HBMERCHANT"; s.PazaryeriHepsiBuradaUserName = "hb-kullanici"; s.PazaryeriHepsiBuradaUserPass = sifre; });
        }

        [Fact]
        public async Task SiparisCekme_PaketiSiparisKargoVirmanVeRezervleBirKezKaydeder()
        {
            var standIn = StandIn();
            var m = Sirket("HB1");
            await _runner.SiparisleriCekAsync("HB1", CancellationToken.None);
            // Second run: the Single calls below fail if the package was saved twice.
            await _runner.SiparisleriCekAsync("HB1", CancellationToken.None);

            using (var erp = m.SirketErpEntity)
            {
                var siparis = erp.Siparisler.Single();
                Assert.Equal("HB-P100", siparis.No);
                Assert.Equal(2, siparis.PazarYeriTipi);
                Assert.Equal("HB-C9", erp.Cariler.Single().IstasyonKodu);
                // The branch account takes the package number as its code.
                Assert.Equal("HB-P100", erp.CariSube.Single().Kodu);
                var satirlar = erp.SiparisDetaylari.Where(d => d.SiparisId == siparis.SiparisId).OrderBy(d => d.ID).ToList();
                // Lines in ID order are 240 for the item and 24 after it, which add up to the
                // order total of 264.
                Assert.Equal(new decimal?[] { 240m, 24m }, satirlar.Select(d => d.GenelTutar).ToArray());
                Assert.Equal(264m, siparis.GenelToplam);
                // The material whose code is the barcode 8691111111111 must carry the listing SKU
                // HBV0001.
                Assert.Equal("HBV0001", erp.Malzemeler.First(x => x.Kodu == "8691111111111").PazarYeriHepsiBuradaSku);
                Assert.Equal(2, erp.CariHareketleri.Count(h => h.No == "HB-P100"));
                var rezerv = erp.HepsiburadaRezervleri.Single();
                Assert.Equal(1m, rezerv.Miktar);
                Assert.Equal("SP200", rezerv.SiparisNo);
            }
            standIn.Hepsiburada.OdemesiTamamlanmis.Clear();
            await _runner.SiparisleriCekAsync("HB1", CancellationToken.None);
            using (var erp = m.SirketErpEntity)
                Assert.Empty(erp.HepsiburadaRezervleri.ToList());
        }

        [Fact]
        public async Task SiparisleriAl_UcGundenEskiBaslangicEksikSiparisiAlirIptaliIsler()
        {
            StandIn();
            var m = Sirket("HB2");
            using (var erp = m.SirketErpEntity)
            {
                // A movement belonging to another company with the same number, HB-P100. It must
                // still belong to BASKA at the end.
                erp.CariHareketleri.Add(new CariHareketleri { SirketKodu = "BASKA", No = "HB-P100", Borc = 5 });
                erp.SaveChanges();
            }
            await _runner.SiparisleriCekAsync("HB2", CancellationToken.None);
            // Called directly with a start four days back. HB-P300, whose detail is dated two days
            // ago, must then be saved.
            await new Hepsiburada(m).SiparisleriAl(DateTime.Now.AddDays(-4));

            using (var erp = m.SirketErpEntity)
            {
                Assert.True(erp.Siparisler.Any(s => s.No == "HB-P300" && s.PazarYeriTipi == 2));
                // The cancelled order is found by its BelgeNo. It must have Durumu 1, no longer
                // carry P100 as its PazarYeriId, and have GirisCikisKodu 0 on every line.
                var iptal = erp.Siparisler.Single(s => s.BelgeNo == "Hepsiburada:SP100");
                Assert.Equal(1, iptal.Durumu);
                Assert.NotEqual("P100", iptal.PazarYeriId);
                Assert.All(erp.SiparisDetaylari.Where(d => d.SiparisId == iptal.SiparisId).ToList(), d => Assert.Equal(0, d.GirisCikisKodu));
                Assert.Equal("BASKA", erp.CariHareketleri.Single(h => h.No == "HB-P100").SirketKodu);
            }
        }

        [Fact]
        public async Task SiparisleriAl_SatiriKaydedilemeyenSiparisBaslikBirakmazAmbarsizSirketteSonrakiCalismadaGelir()
        {
            var standIn = StandIn();
            // Cancellations are removed so that only the package and the detail order are
            // processed.
            standIn.Hepsiburada.Iptaller.Clear();
            var paketKalemi = standIn.Hepsiburada.Paketler[0].items[0];
            var detayKalemi = standIn.Hepsiburada.SiparisDetaylari[0].items[0];
            var fiyat = paketKalemi.price;
            var birimFiyat = detayKalemi.unitPrice;
            // With both prices nulled, the first run can't save the lines. The saved values are
            // put back afterwards.
            paketKalemi.price = null;
            detayKalemi.unitPrice = null;
            var m = Sirket("HB7");
            using (var erp = m.SirketErpEntity)
            {
                // The warehouses stay removed for both runs. The second run must still save both
                // orders, so a missing warehouse must not stop the import.
                erp.MalzemeAmbarlari.RemoveRange(erp.MalzemeAmbarlari.ToList());
                erp.SaveChanges();
            }
            await new Hepsiburada(m).SiparisleriAl(DateTime.Now.AddDays(-4));
            using (var erp = m.SirketErpEntity)
                Assert.Empty(erp.Siparisler.ToList());

            paketKalemi.price = fiyat;
            detayKalemi.unitPrice = birimFiyat;
            await new Hepsiburada(m).SiparisleriAl(DateTime.Now.AddDays(-4));
            using (var erp = m.SirketErpEntity)
            {
                var paket = erp.Siparisler.Single(s => s.No == "HB-P100");
                // The package comes back complete, 264 across two lines, and the detail order
                // HB-P300 comes back with 120 in one line.
                Assert.Equal(264m, paket.GenelToplam);
                Assert.Equal(2, erp.SiparisDetaylari.Count(d => d.SiparisId == paket.SiparisId));
                var detay = erp.Siparisler.Single(s => s.No == "HB-P300");
                Assert.Equal(120m, detay.GenelToplam);
                Assert.Equal(1, erp.SiparisDetaylari.Count(d => d.SiparisId == detay.SiparisId));
            }
        }

        [Fact]
        public async Task SiparisCekme_4xxSayfalamayiDenemedenBitirir()
        {
            StandIn();
            var m = Sirket("HB3", "yanlis");
            // With the wrong password every call is refused. Exactly two Unauthorized errors are
            // expected for the run, so a 4xx must end the fetch rather than lead to more page
            // requests.
            await _runner.SiparisleriCekAsync("HB3", CancellationToken.None);

            using (var erp = m.SirketErpEntity)
            {
                Assert.Empty(erp.Siparisler.ToList());
                var hatalar = erp.EticaretLoglari.Where(l => l.Kategori == (int)EticaretLogKategori.Hata).Select(l => l.Mesaj).ToList();
                Assert.Equal(2, hatalar.Count(h => h.StartsWith("Sunucu Servisi | Sipariş Getirme API'si çağırma başarısız. StatusCode: Unauthorized")));
            }
        }

        [Fact]
        public async Task UrunCekme_SkuVeListeDurumunuYazar()
        {
            StandIn();
            var m = Sirket("HB4");
            using (var erp = m.SirketErpEntity)
            {
                erp.Malzemeler.Add(new Malzeme { SirketKodu = "HB4", Kodu = "KUPA" });
                erp.Malzemeler.Add(new Malzeme { SirketKodu = "HB4", Kodu = "T1", EticaretBarkod1 = "8692222222222" });
                erp.SaveChanges();
            }
            await _runner.UrunleriCekAsync("HB4", CancellationToken.None);

            using (var erp = m.SirketErpEntity)
            {
                var kupa = erp.Malzemeler.Single(x => x.Kodu == "KUPA");
                Assert.Equal("HBV0001", kupa.PazarYeriHepsiBuradaSku);
                // Ozelkod2 is expected to hold a HepsiburadaUrunDurumu value for each product.
                Assert.Equal(HepsiburadaUrunDurumu.Satista, kupa.Ozelkod2);
                Assert.Equal(HepsiburadaUrunDurumu.TukenenVeyaFiyatBekleyen, erp.Malzemeler.Single(x => x.Kodu == "T1").Ozelkod2);
            }
            // A locked listing is classed as KilitliVeyaEnvanterDisi even though it is salable and
            // has a price and stock, so the lock outweighs those.
            Assert.Equal(HepsiburadaUrunDurumu.KilitliVeyaEnvanterDisi, Hepsiburada.ListingDurumu(new HepsiburadaListing { isSalable = true, isLocked = true, price = 5, availableStock = 5 }));
        }

        [Fact]
        public async Task StokGonderme_KabulEdileniKuyruktanCikarirRetiLoglar()
        {
            var standIn = StandIn();
            var m = Sirket("HB5");
            int kupaId, yokId;
            using (var erp = m.SirketErpEntity)
            {
                var kupa = new Malzeme { SirketKodu = "HB5", Kodu = "KUPA", PazarYeriGonderHepsiburada = true, PazarYeriHepsiBuradaSku = "HBV0001", ETicaretFiyat = 130m };
                erp.Malzemeler.Add(kupa);
                erp.SaveChanges();
                kupaId = kupa.MalzemeId;
                // The incoming movement of 7 is the stock expected at the listing, and
                // ETicaretFiyat 130 is its expected price.
                erp.StokHareketleri.Add(new StokHareketleri { SirketKodu = "HB5", MalzemeId = kupaId, AnaMiktari = 7, GirisCikisKodu = 1 });
                erp.EticaretStokQueue.Add(new EticaretStokQueue { SirketKodu = "HB5", MalzemeId = kupaId });
                erp.SaveChanges();
            }
            await _runner.StoklariGonderAsync("HB5", CancellationToken.None);

            var listing = standIn.Hepsiburada.Listeler.Single(l => l.hepsiburadaSku == "HBV0001");
            Assert.Equal(7, listing.availableStock);
            Assert.Equal(130m, listing.price);
            using (var erp = m.SirketErpEntity)
            {
                // The accepted entry has left the queue, which is checked before YOK is added.
                Assert.Empty(erp.EticaretStokQueue.ToList());
                // YOK has no SKU, so its queue entry must stay and an error naming it must be
                // logged.
                var yok = new Malzeme { SirketKodu = "HB5", Kodu = "YOK", PazarYeriGonderHepsiburada = true };
                erp.Malzemeler.Add(yok);
                erp.SaveChanges();
                yokId = yok.MalzemeId;
                erp.EticaretStokQueue.Add(new EticaretStokQueue { SirketKodu = "HB5", MalzemeId = yokId });
                erp.SaveChanges();
            }
            await _runner.StoklariGonderAsync("HB5", CancellationToken.None);

            using (var erp = m.SirketErpEntity)
            {
                Assert.Single(erp.EticaretStokQueue.Where(q => q.MalzemeId == yokId).ToList());
                Assert.Contains(erp.EticaretLoglari.ToList(), l => l.Kategori == (int)EticaretLogKategori.Hata && l.Mesaj.Contains("Stok ve Fiyat Güncelleme") && l.Mesaj.Contains("YOK"));
            }
        }

        [Fact]
        public async Task FaturaAktarim_GonderilmemisFaturayiPaketeBirKezGonderir()
        {
            var standIn = StandIn();
            var m = Sirket("HB6");
            using (var erp = m.SirketErpEntity)
            {
                var siparis = new Siparisler { SirketKodu = "HB6", No = "HB-P100", PazarYeriTipi = 2, PazarYeriId = "P100" };
                erp.Siparisler.Add(siparis);
                erp.SaveChanges();
                erp.EticaretFaturalari.Add(new EticaretFaturalari { SirketKodu = "HB6", SiparisId = siparis.SiparisId, FaturaNo = "F1", FaturaTarihi = DateTime.Today, EFaturaLink = "https://efatura/F1" });
                erp.SaveChanges();
            }
            await _runner.FaturalariAktarAsync("HB6", CancellationToken.None);
            Assert.Equal("https://efatura/F1", (string)standIn.Hepsiburada.Faturalar["P100"]["invoiceLink"]);
            // Clearing the record lets a repeat sending show up. The second run must send nothing,
            // because the invoice is marked PazaryeriGonderildi.
            standIn.Hepsiburada.Faturalar.Clear();
            await _runner.FaturalariAktarAsync("HB6", CancellationToken.None);

            Assert.Empty(standIn.Hepsiburada.Faturalar);
            using (var erp = m.SirketErpEntity)
                Assert.True(erp.EticaretFaturalari.Single().PazaryeriGonderildi);
        }
    }
}
