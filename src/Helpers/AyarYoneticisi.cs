/*
 * Keeps one service's settings in a JSON file in an Ayarlar folder beside the application, and
 * holds the parsed EticaretServisAyarlari in memory. The constructor loads that file or writes a
 * default one. SirketAyariGetir and TumAyarlariGetir both call YenidenYukle first, which reads the
 * file again only when its last write time is later than the last successful read. An unknown
 * company code gets an entry with every flag on, and that entry is saved back unless the file
 * failed to load. Most errors are caught and logged to .log files in the same folder, and work
 * carries on with defaults.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using SyriNix.Models;

namespace SyriNix.Helpers
{
    public class AyarYoneticisi
    {
        private readonly string _ayarDosyaYolu;
        private EticaretServisAyarlari _ayarlar;
        /// <summary>
        /// Set only after a successful read. The default-creation and failure paths leave it
        /// unchanged, so starting from DateTime.MinValue any existing file counts as newer and is
        /// read again on the next YenidenYukle.
        /// </summary>
        private DateTime _sonOkunmaZamani;
        // True while the file on disk fails to load, so the defaults in memory never replace it.
        private bool _dosyaOkunamadi;

        public AyarYoneticisi(string servisAdi)
        {
            // Uygulama klasöründe Ayarlar dizini oluştur
            string uygulamaDizini = AppDomain.CurrentDomain.BaseDirectory;
            string ayarDizini = Path.Combine(uygulamaDizini, "Ayarlar");
            if (!Directory.Exists(ayarDizini))
            {
                Directory.CreateDirectory(ayarDizini);
            }
            // There is one file per service name, so a servisAdi of "Stok" gives
            // Ayarlar\Stok_Ayar.json.
            _ayarDosyaYolu = Path.Combine(ayarDizini, servisAdi + "_Ayar.json");
            YukleVeyaOlustur();
        }

        private void YukleVeyaOlustur()
        {
            try
            {
                // Ayar dosyası varsa yükle
                if (File.Exists(_ayarDosyaYolu))
                {
                    string json = File.ReadAllText(_ayarDosyaYolu);
                    // Replaces the whole in-memory object, so a reference taken earlier from
                    // TumAyarlariGetir no longer sees later changes.
                    _ayarlar = JsonConvert.DeserializeObject<EticaretServisAyarlari>(json);
                    // A successful read clears the flag, which lets SirketAyariGetir save new
                    // companies again.
                    _dosyaOkunamadi = false;
                    _sonOkunmaZamani = DateTime.Now;
                    
                    // Başarılı yükleme log'u
                    string logDosyasi = Path.Combine(Path.GetDirectoryName(_ayarDosyaYolu), "ayar_basarili.log");
                    File.AppendAllText(logDosyasi, $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] Ayar dosyası başarıyla yüklendi: {_ayarDosyaYolu}\n");
                }
                else
                {
                    // Yoksa yeni oluştur
                    _ayarlar = new EticaretServisAyarlari();
                    // Writes the defaults to disk. _sonOkunmaZamani is not set here, so the next
                    // YenidenYukle finds the new file newer than DateTime.MinValue and reads it
                    // back.
                    Kaydet();
                    
                    // Varsayılan oluşturma log'u
                    string logDosyasi = Path.Combine(Path.GetDirectoryName(_ayarDosyaYolu), "ayar_varsayilan.log");
                    File.AppendAllText(logDosyasi, $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] Varsayılan ayar dosyası oluşturuldu: {_ayarDosyaYolu}\n");
                }
            }
            catch (Exception ex)
            {
                // Hata durumunda varsayılan ayarları kullan
                _ayarlar = new EticaretServisAyarlari();
                // _sonOkunmaZamani is not updated here, so each later YenidenYukle tries the load
                // again for as long as the file's write time is later than the last good read.
                _dosyaOkunamadi = true;
                
                // Hata detaylarını log'a yaz
                string logDosyasi = Path.Combine(Path.GetDirectoryName(_ayarDosyaYolu), "ayar_hata.log");
                // Any read or parse error falls back to defaults in memory only, and the bad file
                // is left in place until it loads again.
                File.AppendAllText(logDosyasi, $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] Ayar yükleme hatası: {ex.Message}\n");
                File.AppendAllText(logDosyasi, $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] Inner Exception: {ex.InnerException?.Message}\n");
                File.AppendAllText(logDosyasi, $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] Stack Trace: {ex.StackTrace}\n\n");
            }
        }

        /// <summary>
        /// Overwrites the file with the current in-memory settings without checking
        /// _dosyaOkunamadi. That check is left to the caller, as SirketAyariGetir does. Write
        /// errors are logged, not thrown.
        /// </summary>
        public void Kaydet()
        {
            try
            {
                string json = JsonConvert.SerializeObject(_ayarlar, Formatting.Indented);
                // The new write time is later than _sonOkunmaZamani, so the next YenidenYukle
                // reads back what was just saved.
                File.WriteAllText(_ayarDosyaYolu, json);
                
                // Başarılı kaydetme log'u
                string logDosyasi = Path.Combine(Path.GetDirectoryName(_ayarDosyaYolu), "ayar_basarili.log");
                File.AppendAllText(logDosyasi, $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] Ayar dosyası başarıyla kaydedildi: {_ayarDosyaYolu}\n");
            }
            catch (Exception ex)
            {
                // Hata detaylarını log'a yaz
                string logDosyasi = Path.Combine(Path.GetDirectoryName(_ayarDosyaYolu), "ayar_hata.log");
                File.AppendAllText(logDosyasi, $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] Ayar kaydetme hatası: {ex.Message}\n");
                File.AppendAllText(logDosyasi, $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] Inner Exception: {ex.InnerException?.Message}\n");
                File.AppendAllText(logDosyasi, $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] Stack Trace: {ex.StackTrace}\n\n");
            }
        }

        public void YenidenYukle()
        {
            try
            {
                // A missing file keeps the in-memory settings. Nothing recreates the file on this
                // path.
                if (!File.Exists(_ayarDosyaYolu)) return;
                
                DateTime dosyaSonYazmaZamani = File.GetLastWriteTime(_ayarDosyaYolu);
                // Both values are local clock times. A file edited after the last good read, or
                // any file when no read has succeeded yet, starts a full reload through
                // YukleVeyaOlustur.
                if (dosyaSonYazmaZamani > _sonOkunmaZamani)
                {
                    YukleVeyaOlustur();
                }
            }
            catch { }
        }

        public SirketAyari SirketAyariGetir(string sirketKodu)
        {
            try
            {
                YenidenYukle();
                // Exact, case-sensitive match on SirketKodu. If Sirketler is null, the exception
                // lands in the catch below and a default entry is returned.
                var sirket = _ayarlar.Sirketler.Find(s => s.SirketKodu == sirketKodu);
                if (sirket == null)
                {
                    sirket = new SirketAyari
                    {
                        SirketKodu = sirketKodu,
                        StokGonderimAktif = true,
                        TicimaxStokGonderimAktif = true,
                        SiparisCekmeAktif = true,
                        UrunCekmeAktif = true,
                        FaturaAktarimAktif = true,
                        UrunAktarmaAktif = true
                    };
                    // Kept in the in-memory list, so later calls return this same object until a
                    // reload replaces the list.
                    _ayarlar.Sirketler.Add(sirket);
                    // The new entry is saved to disk so it shows up in the file where it can be
                    // switched off, unless the file failed to load and would be overwritten.
                    if (!_dosyaOkunamadi)
                        Kaydet();
                    
                    // Yeni şirket oluşturma log'u
                    string logDosyasi = Path.Combine(Path.GetDirectoryName(_ayarDosyaYolu), "ayar_yeni_sirket.log");
                    File.AppendAllText(logDosyasi, $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] Yeni şirket ayarı oluşturuldu: {sirketKodu}\n");
                }
                return sirket;
            }
            catch (Exception ex)
            {
                // Hata durumunda varsayılan şirket ayarı döndür
                string logDosyasi = Path.Combine(Path.GetDirectoryName(_ayarDosyaYolu), "ayar_hata.log");
                File.AppendAllText(logDosyasi, $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] SirketAyariGetir hatası ({sirketKodu}): {ex.Message}\n");
                File.AppendAllText(logDosyasi, $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] Stack Trace: {ex.StackTrace}\n\n");
                
                // This fallback is not added to the list, so each failing call gets a new object
                // with every flag on.
                return new SirketAyari
                {
                    SirketKodu = sirketKodu,
                    StokGonderimAktif = true,
                    TicimaxStokGonderimAktif = true,
                    SiparisCekmeAktif = true,
                    UrunCekmeAktif = true,
                    FaturaAktarimAktif = true,
                    UrunAktarmaAktif = true
                };
            }
        }

        public EticaretServisAyarlari TumAyarlariGetir()
        {
            YenidenYukle();
            // Returns the shared instance itself. A caller's changes reach the file only if Kaydet
            // runs before the next reload replaces the object.
            return _ayarlar;
        }
    }
}
