using System;
using ErpEntityLibrary;
using SyriNix.EticaretEntegrasyonlari;

namespace SyriNix.Helpers
{
    /// <summary>
    /// Çok şirketli sistemde aktif şirket ve kullanıcı bilgilerini yönetir
    /// </summary>
    public class MainData
    {
        /// <summary>
        /// Aktif şirket bilgisi
        /// </summary>
        public Sirketler AktifSirket { get; set; }
        
        /// <summary>
        /// Şirket numarası (AktifSirket.SirketKodu ile aynı)
        /// </summary>
        public string SirketNo { get; set; }
        
        /// <summary>
        /// Aktif kullanıcı bilgisi
        /// </summary>
        public Kullanicilar AktifKullanici { get; set; }
        
        /// <summary>
        /// Şirketin Erp_EntitiyEntities context'i - her zaman yeni instance döndürür
        /// </summary>
        public Erp_EntitiyEntities SirketErpEntity => CreateNewSirketErpEntity(AktifSirket);

        /// <summary>
        /// Şirket koduna göre MainData oluşturur
        /// </summary>
        public static MainData GetMainData(string sirketKodu)
        {
            try
            {
                // Şirket bilgilerini al
                var sirket = SqlConfigHelper.GetSirketByKod(sirketKodu);
                if (sirket == null)
                {
                    EticaretUtility.LogYazHam($"Şirket bulunamadı: {sirketKodu}");
                    // Null means an unknown company or a failed lookup, and callers must check for
                    // it.
                    return null;
                }

                // Kullanıcı bilgilerini al
                var kullanici = SqlConfigHelper.GetQuantumKullanici();

                // MainData oluştur
                MainData data = new MainData
                {
                    AktifSirket = sirket,
                    SirketNo = sirketKodu,
                    AktifKullanici = kullanici
                };

                return data;
            }
            catch (Exception ex)
            {
                EticaretUtility.LogYazHam($"MainData oluşturma hatası: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Şirkete özel yeni ERP Entity context oluşturur
        /// </summary>
        public static Erp_EntitiyEntities CreateNewSirketErpEntity(Sirketler sirket)
        {
            try
            {
                var erp = new Erp_EntitiyEntities();

                // Şirkete özel database varsa bağlantı connection string'i kullan
                if (sirket.DatabaseAyri == true && !string.IsNullOrWhiteSpace(sirket.DatabaseAdi))
                {
                    SqlConfigHelper.SetErpConnectionStringFromConfig(erp, sirket.DatabaseAdi);
                }

                // With no proxies or lazy loading, related data must be loaded explicitly, and
                // returned entities stay plain after disposal.
                erp.Configuration.ProxyCreationEnabled = false;
                erp.Configuration.LazyLoadingEnabled = false;
                // The command timeout is 300 seconds for long sync queries.
                erp.Database.CommandTimeout = 300;

                return erp;
            }
            catch (Exception ex)
            {
                // A null sirket throws at the first check and again here, escaping the catch.
                EticaretUtility.LogYazHam($"Şirket {sirket.SirketKodu} ERP Entity oluşturma hatası: {ex.Message}");
                // A company with its own database never falls back to the central one.
                if (sirket.DatabaseAyri == true)
                    throw;
                // Hata durumunda basit context dön
                return new Erp_EntitiyEntities();
            }
        }

        /// <summary>
        /// MainData nesnesini temizler
        /// </summary>
        public void Dispose()
        {
            // The property builds a fresh context, so this disposes only that one and never a
            // context handed out earlier.
            SirketErpEntity?.Dispose();
        }
    }
}
