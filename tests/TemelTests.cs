/*
 * Exercises the shared plumbing behind the e-commerce jobs: per-company settings files, the keyed
 * job scheduler, loading the company list from the main database, and helper routines in
 * EticaretUtility. Every test belongs to the "Erp" collection and shares one ErpFixture. The
 * constructor wipes the fixture's databases before each test, so rows never carry over between
 * tests. Settings tests start with the settings file deleted and check both the object
 * AyarYoneticisi returns and what it leaves on disk. Log assertions read the day's log file that
 * EticaretUtility.LogYazHam is expected to append to.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ErpEntityLibrary;
using SyriNix.EticaretEntegrasyonlari;
using SyriNix.Helpers;
using SyriNix.Services;
using Xunit;

namespace SyriNix.Tests
{
    /// <summary>
    /// The "Erp" collection stops xUnit from running these tests in parallel with the other classes
    /// in it. That matters because they all reset and reuse the same fixture databases.
    /// </summary>
    [Collection("Erp")]
    public class TemelTests
    {
        /// <summary>
        /// Shared fixture that holds the databases and the company setup every test uses.
        /// </summary>
        readonly ErpFixture _f;

        public TemelTests(ErpFixture f)
        {
            _f = f;
            // The reset happens here because xUnit builds a new class instance for each test
            // method, so it runs once per test.
            _f.VeritabaniSifirla();
        }

        static string AyarDosyasi(string servis)
        {
            // This is the path AyarYoneticisi is expected to use for the given service name.
            string yol = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ayarlar", servis + "_Ayar.json");
            // Removes any file left by an earlier run so the test starts with no settings on disk.
            // File.Delete does nothing when the file is absent.
            File.Delete(yol);
            return yol;
        }

        static string GunlukLog()
        {
            // The file name comes from the current date, so this reads only today's entries.
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", $"Log_{DateTime.Now:yyyyMMdd}.txt"));
        }

        [Fact]
        public async Task Ayar_KapaliIsAtlandiYazarVeritabaninaGitmez()
        {
            // Company KAPALI has order fetching switched off, and every other flag is absent from
            // the JSON.
            File.WriteAllText(AyarDosyasi("AyarKapali"), "{\"Sirketler\":[{\"SirketKodu\":\"KAPALI\",\"SiparisCekmeAktif\":false}]}");
            var runner = new EticaretJobRunner(EticaretUtility.LogYazHam, new AyarYoneticisi("AyarKapali"));
            // KAPALI was never added to the database. The missing HATA line therefore shows that
            // the job body never ran, and only the skip was logged.
            await runner.SiparisleriCekAsync("KAPALI", CancellationToken.None);

            string log = GunlukLog();
            Assert.Contains("KAPALI | SiparisCekme | ATLANDI", log);
            Assert.DoesNotContain("KAPALI | SiparisCekme | HATA", log);
        }

        [Fact]
        public void Ayar_BilinmeyenSirketTumAnahtarlarAcikEklenirVeDegisenDosyaYenidenOkunur()
        {
            string yol = AyarDosyasi("AyarYeni");
            var ayarlar = new AyarYoneticisi("AyarYeni");
            // An unknown company code gets an entry with every flag switched on, and that entry is
            // written back into the file.
            var yeni = ayarlar.SirketAyariGetir("YENI");
            Assert.True(yeni.SiparisCekmeAktif && yeni.UrunCekmeAktif && yeni.StokGonderimAktif && yeni.FaturaAktarimAktif && yeni.UrunAktarmaAktif);
            Assert.Contains("\"YENI\"", File.ReadAllText(yol));

            File.WriteAllText(yol, "{\"Sirketler\":[{\"SirketKodu\":\"YENI\",\"UrunCekmeAktif\":false}]}");
            // The write time is moved five seconds ahead so the rewrite counts as newer than the
            // copy already read, even if both writes fall within the same timestamp tick. The next
            // call must reread the file and see the disabled flag.
            File.SetLastWriteTime(yol, DateTime.Now.AddSeconds(5));
            Assert.False(ayarlar.SirketAyariGetir("YENI").UrunCekmeAktif);
        }

        [Fact]
        public void Ayar_OkunamayanDosyaYeniSirketleEzilmez()
        {
            string yol = AyarDosyasi("AyarBozuk");
            // Truncated JSON that cannot be parsed.
            string yarim = "{\"Sirketler\":[{\"SirketKodu\":\"A\",\"StokGonderimAktif\":false},";
            File.WriteAllText(yol, yarim);
            // An unreadable file still yields all-on defaults for a new company. The file itself
            // must stay exactly as it was rather than be replaced by one holding only B.
            Assert.True(new AyarYoneticisi("AyarBozuk").SirketAyariGetir("B").SiparisCekmeAktif);
            Assert.Equal(yarim, File.ReadAllText(yol));
        }

        [Fact]
        public async Task Zamanlayici_HemenSonraSonBaslangictanAralikGecinceCalistirir()
        {
            var zamanlayici = new JobScheduler();
            int sayac = 0;
            Func<CancellationToken, Task> is1 = ct => { sayac++; return Task.CompletedTask; };
            var aralik = TimeSpan.FromMilliseconds(300);
            // The interval is measured from the last start. This first call runs the job, and the
            // immediate second call falls inside the 300 ms window and is skipped.
            await zamanlayici.IsiCalistirmayaDene("a", aralik, is1, null, CancellationToken.None);
            await zamanlayici.IsiCalistirmayaDene("a", aralik, is1, null, CancellationToken.None);
            Assert.Equal(1, sayac);
            // After 350 ms more than 300 ms have passed since the first start, so the third call
            // runs and sayac reaches 2.
            await Task.Delay(350);
            await zamanlayici.IsiCalistirmayaDene("a", aralik, is1, null, CancellationToken.None);
            Assert.Equal(2, sayac);
        }

        [Fact]
        public async Task Zamanlayici_AyniAnahtardaUstUsteCalistirmazHataAnahtariBirakir()
        {
            var zamanlayici = new JobScheduler();
            var bekle = new TaskCompletionSource<bool>();
            int sayac = 0;
            // The job blocks on bekle and is deliberately not awaited, so key "b" is still busy
            // when the next call is made.
            var ilk = zamanlayici.IsiCalistirmayaDene("b", TimeSpan.Zero, async ct => { sayac++; await bekle.Task; }, null, CancellationToken.None);
            // The interval is zero, so only the busy key can keep this call from running.
            await zamanlayici.IsiCalistirmayaDene("b", TimeSpan.Zero, ct => { sayac++; return Task.CompletedTask; }, null, CancellationToken.None);
            Assert.Equal(1, sayac);
            // Releasing bekle lets the first job, and with it ilk, complete.
            bekle.SetResult(true);
            await ilk;

            string log = null;
            // The exception should reach the log callback instead of escaping the await. It must
            // also not leave key "c" marked as running.
            await zamanlayici.IsiCalistirmayaDene("c", TimeSpan.Zero, ct => throw new InvalidOperationException("bozuk"), s => log = s, CancellationToken.None);
            Assert.Contains("bozuk", log);
            bool calisti = false;
            // This call, with no log callback, runs only if the failed job released key "c".
            await zamanlayici.IsiCalistirmayaDene("c", TimeSpan.Zero, ct => { calisti = true; return Task.CompletedTask; }, null, CancellationToken.None);
            Assert.True(calisti);
        }

        [Fact]
        public void SirketListesi_BaglantisizAyriVeritabaniAtlanirBaglantilisiKendiVeritabaninaYazar()
        {
            // AYRI keeps its data in a separate database that the fixture can reach; it is read
            // below through _f.FirmaDb.
            _f.SirketEkle("AYRI", s => { s.DatabaseAyri = true; s.DatabaseAdi = "ERP_FIRMA2"; });
            using (var erp = new Erp_EntitiyEntities())
            {
                // BAGLANTISIZ also claims a separate database, but the fixture provides no
                // connection for it.
                erp.Sirketler.Add(new Sirketler { SirketKodu = "BAGLANTISIZ", DatabaseAyri = true, DatabaseAdi = "ERP_YOK" });
                erp.SaveChanges();
            }
            // The company list is cached, so it must be reloaded after rows are added straight to
            // the table.
            SqlConfigHelper.YenidenYukle();

            var kodlar = SqlConfigHelper.GetSirketKodlari();
            // Only companies whose database can be reached appear in the list.
            Assert.Contains("AYRI", kodlar);
            Assert.DoesNotContain("BAGLANTISIZ", kodlar);
            using (var baglanti = new SQLiteConnection("Data Source=" + _f.FirmaDb))
            {
                baglanti.Open();
                // The warehouse row created for AYRI must land in its own database, and none may
                // appear in the main one.
                Assert.Equal(1L, new SQLiteCommand("select count(*) from MalzemeAmbarlari where SirketKodu='AYRI'", baglanti).ExecuteScalar());
            }
            using (var erp = new Erp_EntitiyEntities())
                Assert.Empty(erp.MalzemeAmbarlari.ToList());

            using (var erp = new Erp_EntitiyEntities())
            {
                erp.Sirketler.Add(new Sirketler { SirketKodu = "DUZ", DatabaseAyri = true, DatabaseAdi = "ERP_DUZ" });
                erp.SaveChanges();
            }
            SqlConfigHelper.YenidenYukle();
            // DUZ also names a separate database with no connection, so asking for its entity
            // context must throw.
            Assert.ThrowsAny<Exception>(() => MainData.GetMainData("DUZ").SirketErpEntity);
        }

        [Fact]
        public void Yardimci_KdvKodlarVeStok()
        {
            // 120 gross at 20% VAT: 120 / 1.20 = 100 net.
            Assert.Equal(100m, EticaretUtility.KdvAyirNetGetir(120m, 20));

            var m = _f.SirketEkle("YRD");
            using (var erp = m.SirketErpEntity)
            {
                // HB-5 already exists as a customer code, and P1 as an order's PazarYeriId.
                erp.Cariler.Add(new Cari { SirketKodu = "YRD", Kodu = "HB-5" });
                erp.Siparisler.Add(new Siparisler { SirketKodu = "YRD", PazarYeriId = "P1" });
                var malzeme = new Malzeme { SirketKodu = "YRD", Kodu = "STK" };
                erp.Malzemeler.Add(malzeme);
                erp.SaveChanges();
                // Stock for STK: 10 in, 3 out on an order line coded -1, and 1 reserved. The order
                // line coded 0 is not counted, so the result is 10 - 3 - 1 = 6.
                erp.StokHareketleri.Add(new StokHareketleri { SirketKodu = "YRD", MalzemeId = malzeme.MalzemeId, AnaMiktari = 10, GirisCikisKodu = 1 });
                erp.SiparisDetaylari.Add(new SiparisDetaylari { SirketKodu = "YRD", MalzemeId = malzeme.MalzemeId, AnaMiktari = 3, GirisCikisKodu = -1 });
                erp.SiparisDetaylari.Add(new SiparisDetaylari { SirketKodu = "YRD", MalzemeId = malzeme.MalzemeId, AnaMiktari = 2, GirisCikisKodu = 0 });
                erp.HepsiburadaRezervleri.Add(new HepsiburadaRezervleri { SirketKodu = "YRD", MalzemeId = malzeme.MalzemeId, Miktar = 1 });
                erp.SaveChanges();
            }

            // A free code comes back unchanged. A taken code gets "-1" appended, giving HB-5-1.
            Assert.Equal("HB-6", EticaretUtility.CariKoduGetir("HB-", "6", "HB-6", m));
            Assert.Equal("HB-5-1", EticaretUtility.CariKoduGetir("HB-", "5", "HB-5", m));
            // P1 is already in use, so the cancel package number must differ from it.
            Assert.NotEqual("P1", EticaretUtility.SiparisIptalPaketNoGetir("P1", "YRD", m));
            Assert.Equal(6m, EticaretUtility.StokAnaBirimMiktariGetir("STK", "YRD", m));
        }

        [Fact]
        public void Yardimci_KuyruktakiUrunlerBayraklarinaGoreListelenir()
        {
            var m = _f.SirketEkle("KYR");
            using (var erp = m.SirketErpEntity)
            {
                // A is queued and flagged for two marketplaces with price 12. B is queued, but its
                // TicimaxUrunId is "-1". C is flagged but never queued.
                var hbTy = new Malzeme { SirketKodu = "KYR", Kodu = "A", PazarYeriGonderHepsiburada = true, PazarYeriGonderTrendyol = true, ETicaretFiyat = 12m };
                var tcmx = new Malzeme { SirketKodu = "KYR", Kodu = "B", TicimaxYayinla = true, TicimaxUrunId = "-1", PazarYeriGonderFarmazon = true };
                var kuyruksuz = new Malzeme { SirketKodu = "KYR", Kodu = "C", PazarYeriGonderTrendyol = true };
                erp.Malzemeler.AddRange(new[] { hbTy, tcmx, kuyruksuz });
                erp.SaveChanges();
                erp.EticaretStokQueue.Add(new EticaretStokQueue { SirketKodu = "KYR", MalzemeId = hbTy.MalzemeId });
                erp.EticaretStokQueue.Add(new EticaretStokQueue { SirketKodu = "KYR", MalzemeId = tcmx.MalzemeId });
                erp.SaveChanges();
            }

            // Only queued products are listed, each in the list of every marketplace it is flagged
            // for. A appears in both of its lists, B only in the Farmazon list while its Ticimax
            // id is "-1", and C appears nowhere.
            dynamic listeler = EticaretUtility.PazaryeriStokGonderilcekUrunGetirWithQueue(m, null);
            Assert.Equal("A", ((Hepsiburada.HepsiBuradaUrunEklemeDto)listeler.HepsiburadaUrunler[0]).MerchantSku);
            Assert.Single(listeler.HepsiburadaUrunler);
            Assert.Equal(12m, ((Trendyol.TrendyolUrunEklemeDto)listeler.TrendyolUrunler[0]).Fiyat);
            Assert.Single(listeler.TrendyolUrunler);
            Assert.Single(listeler.FarmazonUrunler);
            Assert.Empty(listeler.TicimaxUrunler);
        }
    }
}
