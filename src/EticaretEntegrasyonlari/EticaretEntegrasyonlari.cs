/*
 * Shared constants for marketplace integrations: display labels for product statuses, a platform
 * identifier enum and three log severity levels.
 */
namespace SyriNix.EticaretEntegrasyonlari
{
    /// <summary>
    /// Each label starts with its platform's name, so Trendyol and Hepsiburada statuses stay
    /// distinct even when mixed in one list.
    /// </summary>
    public static class TrendyolUrunDurumu
    {
        public const string Satista = "Trendyol Satışta";
        public const string OnayBekliyor = "Trendyol Onay Bekliyor";
        public const string TukenenVeyaFiyatBekleyen = "Trendyol Tükenen veya Fiyat Bekleyen";
        public const string Kilitli = "Trendyol Kilitli";
        public const string Arsiv = "Trendyol Arşiv";
        public const string KaraListe = "Trendyol Satışa Kapalı";
    }

    public static class HepsiburadaUrunDurumu
    {
        public const string Satista = "Hepsiburada Satışta";
        public const string TukenenVeyaFiyatBekleyen = "Hepsiburada Tükenen veya Fiyat Bekleyen";
        public const string KilitliVeyaEnvanterDisi = "Hepsiburada Kilitli veya Envanterde Değil";
    }

    /// <summary>
    /// Values are set explicitly and skip 3 and 4, so adding members must not reuse an existing
    /// number.
    /// </summary>
    public enum EticaretPlatformu
    {
        Trendyol = 1,
        Hepsiburada = 2,
        Ticimax = 5,
        Farmazon = 6
    }

    public enum EticaretLogKategori
    {
        Bilgilendirme = 0,
        Uyari = 1,
        Hata = 2
    }
}
