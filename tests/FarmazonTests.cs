using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ErpEntityLibrary;
using SyriNix.EticaretEntegrasyonlari;
using SyriNix.Helpers;
using SyriNix.Services;
using SyriNix.Stubs;
using Xunit;

namespace SyriNix.Tests
{
    [Collection("Erp")]
    public class FarmazonTests
    {
        readonly ErpFixture _f;
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets a new runner.
        /// Farmazon.Tokenlar is static, though, so tokens outlive the runner; they are keyed by
        /// company code and user name.
        /// </summary>
        readonly EticaretJobRunner _runner = new EticaretJobRunner(EticaretUtility.LogYazHam, new AyarYoneticisi("Test"));

        public FarmazonTests(ErpFixture f)
        {
            _f = f;
            // Runs before every test, so each test starts with empty central and company
            // databases.
            _f.VeritabaniSifirla();
        }

        StandIn StandIn()
        {
            // The order date is reset to two hours ago at every start, so the order's age doesn't
            // depend on the date stored in seed.json.
            return _f.StandInBaslat(seed => seed["farmazon"]["siparisler"][0]["orderDate"] = DateTime.Now.AddHours(-2));
        }

        MainData Sirket(string kod, string sifre = "frm-sifre")
        {
            // sifre defaults to the password that should be accepted. The token test passes a
            // different one to get a refusal.
            return _f.SirketEkle(kod, s => { s.PazaryeriFarmazonKullaniciAdi = "frm-kullanici"; s.PazaryeriFarmazonSifre = sifre; s.PazaryeriFarmazonClientName = "syrinix"; });
        }

        [Fact]
        public async Task SiparisCekme_SiparisiKurumsalCariUrunKoduKargoVeVirmanlaBirKezKaydeder()
        {
            StandIn();
            var m = Sirket("FZ1");
            await _runner.SiparisleriCekAsync("FZ1", CancellationToken.None);
            // The second run has to find the order already saved; the Single calls below fail if
            // it was saved twice.
            await _runner.SiparisleriCekAsync("FZ1", CancellationToken.None);

            using (var erp = m.SirketErpEntity)
            {
                var siparis = erp.Siparisler.Single();
                Assert.Equal("FRM-FZ1", siparis.No);
                Assert.Equal(6, siparis.PazarYeriTipi);
                var cari = erp.Cariler.Single();
                Assert.Equal(1, cari.SirketTuru);
                Assert.Equal("9876543210", cari.VergiNo);
                // The product is found by its Farmazon code and must be flagged for sending to
                // Farmazon.
                var urun = erp.Malzemeler.Single(x => x.FarmazonUrunKodu == "FRM-KREM");
                Assert.True(urun.PazarYeriGonderFarmazon);
                // Rows are ordered by ID, so the first row is the first line written. Its 240
                // against the order total of 258 leaves 18 for the order's remaining lines.
                var satirlar = erp.SiparisDetaylari.Where(d => d.SiparisId == siparis.SiparisId).OrderBy(d => d.ID).ToList();
                Assert.Equal(240m, satirlar[0].GenelTutar);
                // VAT is compared after rounding to two places, so a computed share such as 21.818
                // still passes.
                Assert.Equal(21.82m, Math.Round(satirlar[0].Kdv.Value, 2));
                Assert.Equal(258m, siparis.GenelToplam);
                Assert.Equal(2, erp.CariHareketleri.Count(h => h.No == "FRM-FZ1"));
            }
        }

        [Fact]
        public async Task SiparisCekme_IptalSiparisAcikSiparisiIptalEder()
        {
            var standIn = StandIn();
            var m = Sirket("FZ2");
            await _runner.SiparisleriCekAsync("FZ2", CancellationToken.None);
            standIn.Farmazon.Siparisler[0].status = "Cancelled";
            await _runner.SiparisleriCekAsync("FZ2", CancellationToken.None);

            using (var erp = m.SirketErpEntity)
            {
                // After the cancellation, the saved order must have Durumu 1, every line must have
                // GirisCikisKodu 0, and the account movements must be gone.
                Assert.Equal(1, erp.Siparisler.Single().Durumu);
                Assert.All(erp.SiparisDetaylari.ToList(), d => Assert.Equal(0, d.GirisCikisKodu));
                Assert.Empty(erp.CariHareketleri.ToList());
            }
        }

        [Fact]
        public async Task Token_GecerliykenYenidenKullanilirGecersizlesinceYenidenAlinirYanlisSifreReddedilir()
        {
            var standIn = StandIn();
            var m = Sirket("FZ3");
            await _runner.UrunleriCekAsync("FZ3", CancellationToken.None);
            await _runner.SiparisleriCekAsync("FZ3", CancellationToken.None);
            // The product fetch and the order fetch shared a single token.
            Assert.Equal(1, standIn.Farmazon.VerilenTokenSayisi);

            // Leaves the cached token four minutes to live. The next call must still get a new
            // token, so a token that close to expiry counts as no longer valid.
            Farmazon.Tokenlar["FZ3|frm-kullanici"].TokenExpireDate = DateTime.Now.AddMinutes(4);
            await _runner.UrunleriCekAsync("FZ3", CancellationToken.None);
            Assert.Equal(2, standIn.Farmazon.VerilenTokenSayisi);

            // A second company with a wrong password. No order may be saved for it, and an error
            // containing "Token Alma" must be logged.
            var yanlis = Sirket("FZ4", "yanlis");
            await _runner.SiparisleriCekAsync("FZ4", CancellationToken.None);
            using (var erp = yanlis.SirketErpEntity)
            {
                Assert.False(erp.Siparisler.Any(s => s.SirketKodu == "FZ4"));
                Assert.Contains(erp.EticaretLoglari.ToList(), l => l.SirketKodu == "FZ4" && l.Kategori == (int)EticaretLogKategori.Hata && l.Mesaj.Contains("Token Alma"));
            }
        }

        [Fact]
        public async Task UrunCekme_BarkodluUruneFarmazonKodunuYazar()
        {
            StandIn();
            var m = Sirket("FZ5");
            using (var erp = m.SirketErpEntity)
            {
                erp.Malzemeler.Add(new Malzeme { SirketKodu = "FZ5", Kodu = "KREM", EticaretBarkod1 = "8695555555555", Aktif = true });
                erp.SaveChanges();
            }
            await _runner.UrunleriCekAsync("FZ5", CancellationToken.None);

            using (var erp = m.SirketErpEntity)
            {
                // Single shows that the fetch matched the existing product by barcode rather than
                // creating a new one.
                var urun = erp.Malzemeler.Single();
                Assert.Equal("KREM", urun.Kodu);
                Assert.Equal("FRM-KREM", urun.FarmazonUrunKodu);
                Assert.True(urun.PazarYeriGonderFarmazon);
            }
        }

        [Fact]
        public async Task StokGonderme_KabulEdileniKuyruktanCikarirRetiLoglar()
        {
            var standIn = StandIn();
            var m = Sirket("FZ6");
            using (var erp = m.SirketErpEntity)
            {
                var krem = new Malzeme { SirketKodu = "FZ6", Kodu = "KREM", FarmazonUrunKodu = "FRM-KREM", PazarYeriGonderFarmazon = true, ETicaretFiyat = 85m };
                var yok = new Malzeme { SirketKodu = "FZ6", Kodu = "YOK", FarmazonUrunKodu = "FRM-YOK", PazarYeriGonderFarmazon = true };
                erp.Malzemeler.AddRange(new[] { krem, yok });
                erp.SaveChanges();
                erp.StokHareketleri.Add(new StokHareketleri { SirketKodu = "FZ6", MalzemeId = krem.MalzemeId, AnaMiktari = 4, GirisCikisKodu = 1 });
                erp.EticaretStokQueue.Add(new EticaretStokQueue { SirketKodu = "FZ6", MalzemeId = krem.MalzemeId });
                // YOK's entry is the one expected to remain in the queue, with a logged error
                // naming FRM-YOK.
                erp.EticaretStokQueue.Add(new EticaretStokQueue { SirketKodu = "FZ6", MalzemeId = yok.MalzemeId });
                erp.SaveChanges();
            }
            await _runner.StoklariGonderAsync("FZ6", CancellationToken.None);

            var urun = standIn.Farmazon.Urunler.Single();
            Assert.Equal(4, urun.stock);
            Assert.Equal(85m, urun.price);
            using (var erp = m.SirketErpEntity)
            {
                Assert.Single(erp.EticaretStokQueue.ToList());
                Assert.Contains(erp.EticaretLoglari.ToList(), l => l.Kategori == (int)EticaretLogKategori.Hata && l.Mesaj.Contains("FRM-YOK"));
            }
        }

        [Fact]
        public async Task FaturaAktarim_FaturayiBirKezGonderir()
        {
            var standIn = StandIn();
            var m = Sirket("FZ7");
            using (var erp = m.SirketErpEntity)
            {
                var siparis = new Siparisler { SirketKodu = "FZ7", No = "FRM-FZ1", PazarYeriTipi = 6, PazarYeriId = "FZ1" };
                erp.Siparisler.Add(siparis);
                erp.SaveChanges();
                erp.EticaretFaturalari.Add(new EticaretFaturalari { SirketKodu = "FZ7", SiparisId = siparis.SiparisId, FaturaNo = "F5", EFaturaLink = "https://efatura/F5" });
                erp.SaveChanges();
            }
            await _runner.FaturalariAktarAsync("FZ7", CancellationToken.None);
            Assert.Equal("F5", (string)standIn.Farmazon.Faturalar["FZ1"]["invoiceNumber"]);
            // Clearing the record lets a repeat sending show up. The second run must send nothing,
            // because the invoice was marked PazaryeriGonderildi after the first run.
            standIn.Farmazon.Faturalar.Clear();
            await _runner.FaturalariAktarAsync("FZ7", CancellationToken.None);

            Assert.Empty(standIn.Farmazon.Faturalar);
            using (var erp = m.SirketErpEntity)
                Assert.True(erp.EticaretFaturalari.Single().PazaryeriGonderildi);
        }
    }
}
