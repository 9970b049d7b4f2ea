using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SyriNix.Helpers;

namespace SyriNix.EticaretEntegrasyonlari
{
    public class Farmazon
    {
        public MainData MainData { get; set; }

        public Farmazon(MainData mainData)
        {
            MainData = mainData;
        }

        public Task SiparisleriAl(DateTime baslangicTarih)
        {
            throw new NotImplementedException();
        }

        public Task UrunleriSorgulaVeAl()
        {
            throw new NotImplementedException();
        }

        public Task UrunStokGuncelle(List<FarmazonUrunEklemeDto> urunler)
        {
            throw new NotImplementedException();
        }

        public Task FaturalariAktar()
        {
            throw new NotImplementedException();
        }

        public class FarmazonUrunEklemeDto
        {
            public int MalzemeId { get; set; }
            public string Barkod { get; set; }
            public decimal StokSayisi { get; set; }
            public decimal Fiyat { get; set; }
        }
    }
}
