/*
 * Caches the company rows and the "Quantum" user from the central ERP database in static fields
 * shared by the whole process. It also turns per-company connection string names from the
 * application config into Entity Framework connection strings. The company list is reloaded on its
 * first request and whenever it is more than ten minutes old, and a failed load is tried again on
 * later calls because the timestamp only moves on success. Lookups by code and the filtered code
 * list both go through GetAllSirketler. For a company with its own database,
 * SetErpConnectionStringFromConfig reads the named config entry, takes out the server, database
 * and credentials, and puts a rebuilt connection string on the given context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using ErpEntityLibrary;
using SyriNix.EticaretEntegrasyonlari;

namespace SyriNix.Helpers
{
    /// <summary>
    /// SQL Server helper - Çok şirketli veritabanı yönetimi
    /// </summary>
    public static class SqlConfigHelper
    {
        /// <summary>
        /// Shared list that GetAllSirketler hands out as is. YenidenYukle swaps in a new list
        /// rather than changing this one, while Dispose empties it in place.
        /// </summary>
        private static List<Sirketler> _sirketlerCache = new List<Sirketler>();
        /// <summary>
        /// DateTime.MinValue makes the first GetAllSirketler call load the list. The value moves
        /// only on a successful load.
        /// </summary>
        private static DateTime _cacheZamani = DateTime.MinValue;
        private static readonly TimeSpan CacheSuresi = TimeSpan.FromMinutes(10);
        private static Kullanicilar _quantumKullanici = null;
        /// <summary>
        /// Set before loading, so LoadFromConfig never runs its load a second time, even after a
        /// failure. Later refreshes depend on the cache time instead.
        /// </summary>
        private static bool _isLoaded = false;
        private static readonly object _lock = new object();

        public static void LoadFromConfig(string baseDir)
        {
            // The lock serializes only LoadFromConfig calls. YenidenYukle and the getters do not
            // take it.
            lock (_lock)
            {
                if (_isLoaded) return;
                
                try
                {
                    _isLoaded = true;
                    YenidenYukle();
                    YukleQuantumKullanici();
                }
                catch (Exception ex)
                {
                    EticaretUtility.LogYazHam("SQL ayarları yüklenemedi: " + ex.Message);
                }
            }
        }

        public static void YenidenYukle()
        {
            try
            {
                using (var db = new Erp_EntitiyEntities())
                {
                    _sirketlerCache = db.Sirketler.ToList();
                    // The lookup that follows also overwrites _quantumKullanici, and sets it to
                    // null when no "Quantum" row exists. GetQuantumKullanici then loads the
                    // placeholder on its next call.
                    _cacheZamani = DateTime.Now;
                    
                    // Kullanıcılar tablosundan Quantum kullanıcısını yükle
                    _quantumKullanici = db.Kullanicilar.FirstOrDefault(k => k.KullaniciAdi == "Quantum");
                    
                    EticaretUtility.LogYazHam($"Sistem DB'den {_sirketlerCache.Count} şirket yüklendi");
                }
            }
            catch (Exception ex)
            {
                EticaretUtility.LogYazHam("SqlConfigHelper.YenidenYukle() Hatası: " + ex.Message);
                // On failure the last list is kept and _cacheZamani stays as it was, so the next
                // lookup tries again.
                _sirketlerCache = _sirketlerCache ?? new List<Sirketler>();
            }
        }

        private static void YukleQuantumKullanici()
        {
            try
            {
                using (var db = new Erp_EntitiyEntities())
                {
                    _quantumKullanici = db.Kullanicilar.FirstOrDefault(k => k.KullaniciAdi == "Quantum");
                    if (_quantumKullanici == null)
                    {
                        // Placeholder with ID 0 for when the table has no such user. Both this
                        // branch and the catch below leave a non-null user.
                        _quantumKullanici = new Kullanicilar { ID = 0, KullaniciAdi = "Quantum", AdiSoyadi = "Eticaret Servisi" };
                    }
                }
            }
            catch
            {
                _quantumKullanici = new Kullanicilar { ID = 0, KullaniciAdi = "Quantum", AdiSoyadi = "Eticaret Servisi" };
            }
        }

        /// <summary>
        /// Kullanicilar tablosundan Quantum kullanıcısını getirir
        /// </summary>
        public static Kullanicilar GetQuantumKullanici()
        {
            // Loads lazily, covering calls made before LoadFromConfig and a null left by
            // YenidenYukle or Dispose.
            if (_quantumKullanici == null)
            {
                YukleQuantumKullanici();
            }
            return _quantumKullanici;
        }

        /// <summary>
        /// Tüm şirketleri listeler
        /// </summary>
        public static List<Sirketler> GetAllSirketler()
        {
            // With the initial MinValue the difference exceeds ten minutes, so the first call
            // loads. After that, a load at 12:00 is reused until 12:10.
            if (DateTime.Now - _cacheZamani > CacheSuresi)
            {
                YenidenYukle();
            }
            return _sirketlerCache;
        }

        /// <summary>
        /// Şirket kodlarını liste olarak döner - database_ayri=true olanlarda connection string kontrolü yapar
        /// </summary>
        public static List<string> GetSirketKodlari()
        {
            // Example: rows A (DatabaseAyri false), B (true, DatabaseAdi "X" with no such
            // connection string) and C (true, with a configured string) give ["A", "C"]. Blank
            // codes are dropped and repeated codes appear once.
            return GetAllSirketler()
                .Where(s => 
                {
                    // database_ayri false ise listede göster
                    if (s.DatabaseAyri != true || string.IsNullOrWhiteSpace(s.DatabaseAdi))
                        return true;
                    
                    // database_ayri true ise connection string kontrol et
                    var connStr = ReadConnectionString(s.DatabaseAdi);
                    // Checked every time the list is built, so a skipped company is logged again
                    // on each call.
                    if (string.IsNullOrWhiteSpace(connStr))
                    {
                        EticaretUtility.LogYazHam($"Şirket {s.SirketKodu} atlandı - Connection string bulunamadı: {s.DatabaseAdi}");
                        return false;
                    }
                    
                    return true;
                })
                .Select(s => s.SirketKodu)
                .Where(k => !string.IsNullOrWhiteSpace(k))
                .Distinct()
                .ToList();
        }

        public static Sirketler GetSirketByKod(string sirketKodu)
        {
            // If codes repeat, the first row wins. The result is null when the code is absent or
            // the cache is empty.
            return GetAllSirketler().FirstOrDefault(s => s.SirketKodu == sirketKodu);
        }

        /// <summary>
        /// App.config'den connection string okur
        /// </summary>
        public static string ReadConnectionString(string name)
        {
            try
            {
                // An unknown name gives an empty string rather than null. Callers test the result
                // with IsNullOrEmpty or IsNullOrWhiteSpace.
                return ConfigurationManager.ConnectionStrings[name]?.ConnectionString ?? string.Empty;
            }
            catch (Exception ex)
            {
                EticaretUtility.LogYazHam($"Connection string okuma hatası ({name}): {ex.Message}");
                return string.Empty;
            }
        }

        /// <summary>
        /// ERP Entity için connection string ayarlar - yapılandırmadaki connection string'den okuyarak
        /// </summary>
        public static void SetErpConnectionStringFromConfig(Erp_EntitiyEntities erp, string connectionStringName)
        {
            try
            {
                var providerConnStr = ReadConnectionString(connectionStringName);
                // An unknown name leaves the context on its default connection, without an error.
                if (string.IsNullOrEmpty(providerConnStr)) return;

                // The config entry is parsed as an Entity Framework connection string whose
                // provider part holds the SQL settings. An entry this builder cannot parse throws,
                // and the catch below rethrows it.
                var entityBuilder = new System.Data.Entity.Core.EntityClient.EntityConnectionStringBuilder(providerConnStr);
                var providerStr = entityBuilder.ProviderConnectionString;
                var sqlBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder(providerStr);

                var dataSource = sqlBuilder.DataSource;
                var initialCatalog = sqlBuilder.InitialCatalog;
                bool useWindows = sqlBuilder.IntegratedSecurity;
                var userId = sqlBuilder.UserID ?? string.Empty;
                var password = sqlBuilder.Password ?? string.Empty;

                // The string is rebuilt rather than reused, so MultipleActiveResultSets is on and
                // the metadata points at ErpEntityModel. If the build fails it returns an empty
                // string, and the context is then left unchanged without any exception.
                string entityConnectionString = BuildEntityConnectionString(dataSource, initialCatalog, useWindows, userId, password);
                if (!string.IsNullOrEmpty(entityConnectionString))
                {
                    var dbConn = erp.Database.Connection;
                    var eConn = dbConn as System.Data.Entity.Core.EntityClient.EntityConnection;
                    // An EntityConnection gets the full entity string. Any other connection type
                    // gets only the provider part.
                    if (eConn != null)
                        eConn.ConnectionString = entityConnectionString;
                    else
                        dbConn.ConnectionString = providerStr;
                }
            }
            catch (Exception ex)
            {
                // The context would stay on the central database, so the caller gets the error.
                EticaretUtility.LogYazHam($"SetErpConnectionStringFromConfig hatası: {ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// SQL parametrelerinden Entity Framework için connection string oluşturur
        /// </summary>
        private static string BuildEntityConnectionString(string dataSource, string initialCatalog, bool useWindowsAuth, string userId, string password)
        {
            try
            {
                var sqlBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder
                {
                    DataSource = dataSource,
                    InitialCatalog = initialCatalog,
                    MultipleActiveResultSets = true,
                };
                // With Windows authentication, any user name and password from the source are
                // dropped. Otherwise, blank values are left out rather than written as empty keys.
                if (useWindowsAuth)
                {
                    sqlBuilder.IntegratedSecurity = true;
                }
                else
                {
                    sqlBuilder.IntegratedSecurity = false;
                    if (!string.IsNullOrWhiteSpace(userId))
                        sqlBuilder.UserID = userId;
                    if (!string.IsNullOrWhiteSpace(password))
                        sqlBuilder.Password = password;
                }
                // These metadata resource names must match the model embedded in a loaded
                // assembly, or the context cannot load its mapping.
                var entityBuilder = new System.Data.Entity.Core.EntityClient.EntityConnectionStringBuilder
                {
                    Provider = "System.Data.SqlClient",
                    Metadata = "res://*/ErpEntityModel.csdl|res://*/ErpEntityModel.ssdl|res://*/ErpEntityModel.msl",
                    ProviderConnectionString = sqlBuilder.ConnectionString
                };
                return entityBuilder.ConnectionString;
            }
            catch (Exception ex)
            {
                EticaretUtility.LogYazHam($"BuildEntityConnectionString hatası: {ex.Message}");
                return string.Empty;
            }
        }

        public static void Dispose()
        {
            // Empties the shared list in place but leaves _cacheZamani and _isLoaded unchanged.
            // GetAllSirketler therefore returns an empty list until ten minutes after the last
            // load, and LoadFromConfig does nothing. GetQuantumKullanici loads the user again
            // lazily.
            _sirketlerCache?.Clear();
            _quantumKullanici = null;
        }
    }
}
