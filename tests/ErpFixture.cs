using System;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ErpEntityLibrary;
using Newtonsoft.Json.Linq;
using SyriNix.Helpers;
using SyriNix.Stubs;
using Xunit;

namespace SyriNix.Tests
{
    /// <summary>
    /// A temporary SQLite ERP database made from the schema, a config file pointing the program at it
    /// and at the stand-in's loopback port, and the stand-in started in-process per test.
    /// </summary>
    public class ErpFixture : IDisposable
    {
        /// <summary>
        /// The name is unique for each fixture instance, so separate runs and files left over from
        /// earlier runs never share a directory.
        /// </summary>
        public string Dizin { get; } = Path.Combine(Path.GetTempPath(), "syrinix-test-" + Guid.NewGuid().ToString("N"));
        public string MerkezDb => Path.Combine(Dizin, "erp.db");
        public string FirmaDb => Path.Combine(Dizin, "firma2.db");
        public string Adres { get; }
        StandIn _standIn;

        public ErpFixture()
        {
            // Sets the Turkish culture for this thread and for threads started later, so number
            // and date handling in the code under test doesn't depend on the machine's settings.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("tr-TR");
            Directory.CreateDirectory(Dizin);
            var dinleyici = new TcpListener(IPAddress.Loopback, 0);
            dinleyici.Start();
            Adres = "http://127.0.0.1:" + ((IPEndPoint)dinleyici.LocalEndpoint).Port;
            dinleyici.Stop();
            string config = $@"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <connectionStrings>
    <add name=""Erp_EntitiyEntities"" connectionString=""Data Source={MerkezDb};BusyTimeout=30000"" providerName=""System.Data.SQLite"" />
    <add name=""ERP_FIRMA2"" connectionString=""metadata=res://*/ErpEntityModel.csdl|res://*/ErpEntityModel.ssdl|res://*/ErpEntityModel.msl;provider=System.Data.SQLite.EF6;provider connection string='Data Source={FirmaDb}'"" providerName=""System.Data.EntityClient"" />
    <add name=""ERP_DUZ"" connectionString=""Data Source={Path.Combine(Dizin, "duz.db")}"" providerName=""System.Data.SQLite"" />
  </connectionStrings>
  <appSettings>
    <add key=""TrendyolApiUrl"" value=""{Adres}"" />
    <add key=""HepsiburadaSiparisApiUrl"" value=""{Adres}"" />
    <add key=""HepsiburadaUrunApiUrl"" value=""{Adres}"" />
    <add key=""FarmazonApiUrl"" value=""{Adres}"" />
  </appSettings>
</configuration>";
            string configYolu = Path.Combine(Dizin, "test.config");
            File.WriteAllText(configYolu, config);
            // Sends application configuration to the file just written. It sits in the constructor
            // so it comes ahead of every test's first configuration read.
            AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", configYolu);
        }

        /// <summary>
        /// Makes the central and the second company's database anew from schema.sql.
        /// </summary>
        public void VeritabaniSifirla()
        {
            string sema = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ErpEntityLibrary", "schema.sql"));
            foreach (var db in new[] { MerkezDb, FirmaDb })
            {
                // File.Delete does nothing for a missing file, so the first reset works too.
                // Opening the connection creates a new empty file, and the whole schema script
                // then runs as one command.
                File.Delete(db);
                using (var baglanti = new SQLiteConnection("Data Source=" + db))
                {
                    baglanti.Open();
                    using (var komut = new SQLiteCommand(sema, baglanti))
                        komut.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Starts a fresh stand-in on the fixture's port from seed.json, after the test's edits.
        /// </summary>
        public StandIn StandInBaslat(Action<JObject> seedDuzenle = null)
        {
            _standIn?.App.StopAsync().GetAwaiter().GetResult();
            var seed = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
            seedDuzenle?.Invoke(seed);
            // Each start writes its own copy of the edited seed, so the shared seed.json stays as
            // it was for the next test.
            string yol = Path.Combine(Dizin, "seed-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(yol, seed.ToString());
            _standIn = StandIn.Olustur(yol, Adres);
            _standIn.App.StartAsync().GetAwaiter().GetResult();
            return _standIn;
        }

        /// <summary>
        /// Adds a company with a shipping warehouse to the central database and reloads the company list.
        /// </summary>
        public MainData SirketEkle(string kod, Action<Sirketler> ayar = null)
        {
            using (var erp = new Erp_EntitiyEntities())
            {
                // Every company gets the cargo material code KARGO unless ayar changes it.
                var sirket = new Sirketler { SirketKodu = kod, EticaretPazaryeriKargoMalzemeKodu = "KARGO" };
                ayar?.Invoke(sirket);
                erp.Sirketler.Add(sirket);
                // Only the first company added after a reset creates the user, so further
                // SirketEkle calls in the same test don't add it again.
                if (!erp.Kullanicilar.Any())
                    erp.Kullanicilar.Add(new Kullanicilar { KullaniciAdi = "Quantum", AdiSoyadi = "Eticaret Servisi" });
                erp.SaveChanges();
            }
            SqlConfigHelper.YenidenYukle();
            var mainData = MainData.GetMainData(kod);
            using (var erp = mainData.SirketErpEntity)
            {
                // Warehouse "0" is the only warehouse a company gets here. HepsiburadaTests
                // removes it for one test.
                erp.MalzemeAmbarlari.Add(new MalzemeAmbarlari { SirketKodu = kod, AmbarKodu = "0" });
                erp.SaveChanges();
            }
            return mainData;
        }

        public void Dispose()
        {
            _standIn?.App.StopAsync().GetAwaiter().GetResult();
            // Delete errors are swallowed, so a file still held open doesn't fail the run.
            try { Directory.Delete(Dizin, true); } catch { }
        }
    }

    /// <summary>
    /// Classes marked [Collection("Erp")] share one ErpFixture, and xUnit runs them one after
    /// another. The shared port, config file and databases depend on that.
    /// </summary>
    [CollectionDefinition("Erp")]
    public class ErpCollection : ICollectionFixture<ErpFixture> { }
}
