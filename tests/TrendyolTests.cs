/*
 * Runs the Trendyol order, product, stock and invoice jobs through EticaretJobRunner against the
 * service started by the fixture. Each test then checks the rows saved in the company database and
 * the state the service recorded. The seed is edited as JSON before the service starts: the
 * StandIn helper always gives the first package a recent order date and can change the trendyol
 * section further. Companies are created with a seller id, key and secret, and the secret can be
 * swapped to test rejected authentication. The constructor resets the databases before each test.
 */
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
    public class TrendyolTests
    {
        readonly ErpFixture _f;
        readonly EticaretJobRunner _runner = new EticaretJobRunner(EticaretUtility.LogYazHam, new AyarYoneticisi("Test"));

        public TrendyolTests(ErpFixture f)
        {
            _f = f;
            _f.VeritabaniSifirla();
        }

        /// <summary>
        /// Sets the first package's orderDate, in Unix milliseconds, to one hour ago so the package
        /// is recent whenever the test runs. It then hands the trendyol section to the optional
        /// edit.
        /// </summary>
        StandIn StandIn(Action<JObject> duzenle = null)
        {
            return _f.StandInBaslat(seed =>
            {
                seed["trendyol"]["paketler"][0]["orderDate"] = DateTimeOffset.Now.AddHours(-1).ToUnixTimeMilliseconds();
                duzenle?.Invoke((JObject)seed["trendyol"]);
            });
        }

        /// <summary>
        /// The default secret is the one the service accepts, and any other value should be
        /// refused.
        /// </summary>
        MainData Sirket(string kod, string secret = "ty-secret")
        {
            return _f.SirketEkle(kod, s => { s.PazaryeriTrendyolId = "TY123"; s.PazaryeriTrendyolApiKey = "ty-key"; s.PazaryeriTrendyolApiSecret = secret; });
        }

        [Fact]
        public async Task SiparisCekme_PaketiKdvAyrilmisSatirKargoVeVirmanlaBirKezKaydeder()
        {
            StandIn();
            var m = Sirket("TY1");
            await _runner.SiparisleriCekAsync("TY1", CancellationToken.None);
            // Fetching twice checks that the same package is saved only once.
            await _runner.SiparisleriCekAsync("TY1", CancellationToken.None);

            using (var erp = m.SirketErpEntity)
            {
                var siparis = erp.Siparisler.Single();
                Assert.Equal("TY-700001", siparis.No);
                Assert.Equal(1, siparis.PazarYeriTipi);
                var cari = erp.Cariler.Single();
                Assert.Equal("22233344455", cari.TckNo);
                Assert.Equal("TY-77", cari.Kodu);
                // The customer and its branch are each created once, and the branch is keyed by
                // the order number.
                Assert.Equal("TY-700001", erp.CariSube.Single().Kodu);
                var satirlar = erp.SiparisDetaylari.Where(d => d.SiparisId == siparis.SiparisId).OrderBy(d => d.ID).ToList();
                // The 600 line price is split at 20% into 500 net and 100 VAT. With 36 for cargo
                // the total is 636.
                Assert.Equal(500m, satirlar[0].Net);
                Assert.Equal(100m, satirlar[0].Kdv);
                Assert.Equal(36m, satirlar[1].GenelTutar);
                Assert.Equal(636m, siparis.GenelToplam);
                // The material created from the package barcode is flagged for sending to
                // Trendyol.
                Assert.True(erp.Malzemeler.Single(x => x.Kodu == "8693333333333").PazarYeriGonderTrendyol);
                Assert.Equal(2, erp.CariHareketleri.Count(h => h.No == "TY-700001"));
            }
        }

        [Fact]
        public async Task SiparisCekme_IptalPaketAcikSiparisiIptalEder()
        {
            var standIn = StandIn();
            var m = Sirket("TY2");
            using (var erp = m.SirketErpEntity)
            {
                // A row belonging to another company with the same order number must survive the
                // cancellation.
                erp.CariHareketleri.Add(new CariHareketleri { SirketKodu = "BASKA", No = "TY-700001", Borc = 5 });
                erp.SaveChanges();
            }
            await _runner.SiparisleriCekAsync("TY2", CancellationToken.None);
            // Changing the package status makes the second fetch cancel the open order.
            standIn.Trendyol.Paketler[0].status = "Cancelled";
            await _runner.SiparisleriCekAsync("TY2", CancellationToken.None);

            using (var erp = m.SirketErpEntity)
            {
                Assert.Equal(1, erp.Siparisler.Single().Durumu);
                Assert.All(erp.SiparisDetaylari.ToList(), d => Assert.Equal(0, d.GirisCikisKodu));
                Assert.Equal("BASKA", erp.CariHareketleri.Single().SirketKodu);
            }
        }

        [Fact]
        public async Task SiparisCekme_YanlisSecretReddedilirSayfalarSonundaDurur()
        {
            StandIn(ty =>
            {
                var ilk = ty["paketler"][0];
                // Adds 50 copies of the first package with ids 800001 to 800050, 51 packages in
                // all, so fetching has to go through several pages.
                for (int i = 1; i <= 50; i++)
                {
                    var paket = (JObject)ilk.DeepClone();
                    paket["id"] = 800000 + i;
                    ((JArray)ty["paketler"]).Add(paket);
                }
            });
            var yanlis = Sirket("TY3", "eski-secret");
            // With the wrong secret nothing is saved, and the Unauthorized response is logged as
            // an error.
            await _runner.SiparisleriCekAsync("TY3", CancellationToken.None);
            using (var erp = yanlis.SirketErpEntity)
            {
                Assert.Empty(erp.Siparisler.ToList());
                Assert.Contains(erp.EticaretLoglari.ToList(), l => l.Kategori == (int)EticaretLogKategori.Hata && l.Mesaj.Contains("Unauthorized"));
            }

            // Clears the first company's data before the accepted path is checked.
            _f.VeritabaniSifirla();
            var m = Sirket("TY4");
            // The header is "Basic " followed by the base64 of key, colon and secret.
            Assert.Equal("Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("ty-key:ty-secret")), new Trendyol(m).AuthorizationHeader);
            await _runner.SiparisleriCekAsync("TY4", CancellationToken.None);
            // All 51 packages are saved, and paging stops once they have been read.
            using (var erp = m.SirketErpEntity)
                Assert.Equal(51, erp.Siparisler.Count());
        }

        [Fact]
        public async Task UrunCekme_BarkodlaUrunYaparVeListeDurumunuYazar()
        {
            StandIn();
            var m = Sirket("TY5");
            await _runner.UrunleriCekAsync("TY5", CancellationToken.None);

            using (var erp = m.SirketErpEntity)
            {
                Assert.Equal(TrendyolUrunDurumu.Satista, erp.Malzemeler.Single(x => x.EticaretBarkod1 == "8693333333333").Ozelkod2);
                Assert.Equal(TrendyolUrunDurumu.OnayBekliyor, erp.Malzemeler.Single(x => x.EticaretBarkod1 == "8694444444444").Ozelkod2);
            }
            // Precedence: blacklisted outranks archived, and archived outranks locked.
            Assert.Equal(TrendyolUrunDurumu.KaraListe, Trendyol.UrunDurumu(new TrendyolUrun { approved = true, blacklisted = true, archived = true }));
            Assert.Equal(TrendyolUrunDurumu.Arsiv, Trendyol.UrunDurumu(new TrendyolUrun { approved = true, archived = true, locked = true }));
            Assert.Equal(TrendyolUrunDurumu.Kilitli, Trendyol.UrunDurumu(new TrendyolUrun { approved = true, locked = true }));
            // An approved item on sale with zero quantity maps to TukenenVeyaFiyatBekleyen.
            Assert.Equal(TrendyolUrunDurumu.TukenenVeyaFiyatBekleyen, Trendyol.UrunDurumu(new TrendyolUrun { approved = true, onSale = true, quantity = 0, salePrice = 10 }));
        }

        [Fact]
        public async Task StokGonderme_KabulEdileniKuyruktanCikarirRetiLoglar()
        {
            var standIn = StandIn();
            var m = Sirket("TY6");
            using (var erp = m.SirketErpEntity)
            {
                var lamba = new Malzeme { SirketKodu = "TY6", Kodu = "LAMBA", EticaretBarkod1 = "8693333333333", PazarYeriGonderTrendyol = true, ETicaretFiyat = 650m };
                // LAMBA's barcode exists on the service. YOK's does not, so its update is
                // rejected.
                var yok = new Malzeme { SirketKodu = "TY6", Kodu = "YOK", EticaretBarkod1 = "0000", PazarYeriGonderTrendyol = true, ETicaretFiyat = 1m };
                erp.Malzemeler.AddRange(new[] { lamba, yok });
                erp.SaveChanges();
                erp.StokHareketleri.Add(new StokHareketleri { SirketKodu = "TY6", MalzemeId = lamba.MalzemeId, AnaMiktari = 9, GirisCikisKodu = 1 });
                erp.EticaretStokQueue.Add(new EticaretStokQueue { SirketKodu = "TY6", MalzemeId = lamba.MalzemeId });
                erp.EticaretStokQueue.Add(new EticaretStokQueue { SirketKodu = "TY6", MalzemeId = yok.MalzemeId });
                erp.SaveChanges();
            }
            await _runner.StoklariGonderAsync("TY6", CancellationToken.None);

            var urun = standIn.Trendyol.Urunler.Single(u => u.barcode == "8693333333333");
            // The accepted update carries stock 9 and price 650.
            Assert.Equal(9, urun.quantity);
            Assert.Equal(650m, urun.salePrice);
            using (var erp = m.SirketErpEntity)
            {
                // Only the rejected YOK stays queued, and its error log names the barcode.
                Assert.Equal(new[] { "YOK" }, erp.EticaretStokQueue.ToList().Select(q => erp.Malzemeler.Find(q.MalzemeId).Kodu).ToArray());
                Assert.Contains(erp.EticaretLoglari.ToList(), l => l.Kategori == (int)EticaretLogKategori.Hata && l.Mesaj.Contains("Barkod: 0000"));
            }
        }

        [Fact]
        public async Task FaturaAktarim_LinkiPaketeBirKezGonderir()
        {
            var standIn = StandIn();
            var m = Sirket("TY7");
            using (var erp = m.SirketErpEntity)
            {
                // PazarYeriId is the package the invoice link is sent to.
                var siparis = new Siparisler { SirketKodu = "TY7", No = "TY-700001", PazarYeriTipi = 1, PazarYeriId = "700001" };
                erp.Siparisler.Add(siparis);
                erp.SaveChanges();
                erp.EticaretFaturalari.Add(new EticaretFaturalari { SirketKodu = "TY7", SiparisId = siparis.SiparisId, FaturaNo = "F9", EFaturaLink = "https://efatura/F9" });
                erp.SaveChanges();
            }
            await _runner.FaturalariAktarAsync("TY7", CancellationToken.None);
            // The second run must treat the invoice as already sent, so it neither sends it again
            // nor logs an error.
            await _runner.FaturalariAktarAsync("TY7", CancellationToken.None);

            // The link is recorded under package 700001, and the invoice is marked
            // PazaryeriGonderildi.
            Assert.Equal("https://efatura/F9", standIn.Trendyol.FaturaLinkleri[700001]);
            using (var erp = m.SirketErpEntity)
            {
                Assert.True(erp.EticaretFaturalari.Single().PazaryeriGonderildi);
                Assert.DoesNotContain(erp.EticaretLoglari.ToList(), l => l.Kategori == (int)EticaretLogKategori.Hata);
            }
        }
    }
}
