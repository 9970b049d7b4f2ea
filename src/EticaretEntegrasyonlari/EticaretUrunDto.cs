/*
 * Holds one product's data as plain settable properties with no logic of its own: identity, codes
 * for several marketplaces, a send flag for each marketplace, stock, price and extra fields.
 */
namespace SyriNix.EticaretEntegrasyonlari
{
    public class EticaretUrunDto

    {

        public string Kodu { get; set; }

        public string Adi { get; set; }



        /// <summary>
        /// Only code inside this assembly can assign the tax value; callers elsewhere can read it
        /// but cannot set it.
        /// </summary>
        public decimal Kdv { get; internal set; }

        public int MalzemeId { get; set; }


        public string EticaretBarkod1 { get; set; }

        public string PazarYeriHepsiBuradaSku { get; set; }

        public string FarmazonUrunKodu { get; set; }


        public string EkAlan1 { get; set; }

        public string EkAlan2 { get; set; }

        public string EkAlan3 { get; set; }


        public string Ozelkod1 { get; set; }

        public string Ozelkod2 { get; set; }


        public string Ozelkod3 { get; set; }

        public bool PazarYeriGonderHepsiburada { get; set; }

        public bool PazarYeriGonderFarmazon { get; set; }


        public bool PazarYeriGonderTrendyol { get; set; }


        /// <summary>
        /// Stock is a decimal, so fractional quantities can be carried.
        /// </summary>
        public decimal StokSayisi { get; set; }


        public bool Aktif { get; set; }


        public int Turu { get; set; }

        public string TicimaxUrunId { get; set; }

        public bool TicimaxYayinla { get; set; }

        public string EkAlan4 { get; set; }

        public string EkAlan5 { get; set; }

        public decimal ETicaretFiyat { get; set; }
    }
}
