using System.Collections.Generic;

namespace SyriNix.Models
{
    /// <summary>
    /// SyriNix ayar sınıfı
    /// </summary>
    public class EticaretServisAyarlari
    {
        /// <summary>
        /// Şirket bazlı ayarlar
        /// </summary>
        public List<SirketAyari> Sirketler { get; set; } = new List<SirketAyari>();
    }

    /// <summary>
    /// Şirket için servis ayarları
    /// </summary>
    public class SirketAyari
    {
        /// <summary>
        /// Used to match this entry to the company code passed to the job runner.
        /// </summary>
        public string SirketKodu { get; set; }

        /// <summary>Stok gönderim aktif mi? (Trendyol, Hepsiburada, Farmazon, Ticimax)</summary>
        public bool StokGonderimAktif { get; set; } = true;

        /// <summary>Ticimax stok gönderim aktif mi?</summary>
        public bool TicimaxStokGonderimAktif { get; set; } = true;

        /// <summary>Sipariş çekme aktif mi?</summary>
        public bool SiparisCekmeAktif { get; set; } = true;

        /// <summary>Ürün çekme aktif mi?</summary>
        public bool UrunCekmeAktif { get; set; } = true;

        /// <summary>Fatura aktarım aktif mi?</summary>
        public bool FaturaAktarimAktif { get; set; } = true;

        /// <summary>Ürün aktarma aktif mi? (Ticimax'e aktarım)</summary>
        public bool UrunAktarmaAktif { get; set; } = true;
    }
}
