/*
 * Turns marketplace order records into ERP records in a fixed order for each order: customer
 * (Cari), delivery branch (CariSube), header (Siparisler), products (Malzeme, MalzemeBarkodlari)
 * and detail lines (SiparisDetaylari). Every step saves through one shared context, so later steps
 * can use the keys that earlier saves generated. Orders are keyed by package number and platform,
 * and a package already in Siparisler only gets its description refreshed. The header is saved
 * with zero totals before any line; the totals are then summed from the lines and written back
 * last, while yarimSiparis holds the header across that gap for the error handler.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Collections.Concurrent;
using ErpEntityLibrary;
using Newtonsoft.Json;
using RestSharp;

namespace SyriNix.EticaretEntegrasyonlari
{
    partial class Hepsiburada
    {       
        /// <summary>
        /// Imports each marketplace order once into the ERP. It creates or reuses the customer,
        /// delivery branch and products, writes the order header, writes one detail line per item
        /// (several for bundles), then fills in the header totals. All work shares one context. Any
        /// exception stops the rest of the batch after it is logged; orders already saved stay saved,
        /// and the failing order's header and lines are removed so that the next run imports it again.
        /// </summary>
        private void TumSiparisleriKaydet(List<OrderStatusRoot> hepsiburadaSiparisler)
        {
            // Holds 1 and is used for more than exchange rates: it is also the unit multipliers of
            // new products, and the quantity and unit multiplier of a bundle's parent row.
            int siparisKaydedilecekDovizKuru = 1;
            // Divisor and base for turning a VAT percentage into a multiplier in the bundle
            // parent-row totals.
            int YUZDE = 100;
            // A single timestamp taken once, so every record this batch creates or edits carries
            // the same time.
            DateTime bugun = DateTime.Now;
            // The context comes from MainData.SirketErpEntity and is disposed when the method
            // ends, with or without an exception.
            using (Erp_EntitiyEntities _context = MainData.SirketErpEntity)
            {
                // The header saved for the order in hand until its totals are saved.
                Siparisler yarimSiparis = null;
                try
                {
                    // Warehouse code "0" is the shipping point. It may be null: the header and the
                    // detail lines check it.
                    MalzemeAmbarlari hepsiburadaSevkYeri = _context.MalzemeAmbarlari.Where(x => x.SirketKodu == SirketNo && x.AmbarKodu == "0").FirstOrDefault();
                    // Orders are processed oldest first by orderDate. Because an exception ends
                    // the whole loop, the orders saved before a failure are always the older ones.
                    hepsiburadaSiparisler = hepsiburadaSiparisler.OrderBy(x => x.orderDate).ToList();
                    foreach (var item in hepsiburadaSiparisler)
                    {
                        string siparisKodu = item.orderNumber;
                        // The ERP key for an order is the package number of its first item. An
                        // order with an empty items list throws here, and the catch at the end
                        // stops the batch.
                        string siparisNumarasi = item.items.First().packageNumber.ToString();
                        string belgeNo = "Hepsiburada:" + siparisKodu;
                        // The duplicate check matches company, package number (PazarYeriId) and
                        // platform. When it finds a row, creation is skipped, but the Aciklama
                        // update at the end of the loop still runs for it.
                        Siparisler sipariserp = _context.Siparisler.Where(s => s.SirketKodu == SirketNo && s.PazarYeriId == siparisNumarasi && s.PazarYeriTipi == (int)EticaretPlatformu.Hepsiburada).FirstOrDefault();
                        if (sipariserp == null)
                        {

                            //******************Müşteri **************
                            string Carikodu = "HB-" + item.customer.customerId.ToString();
                            string CariAdi = item.invoice.address.name;
                            // Null tax and identity numbers become "", so the Trim calls further
                            // down never see null.
                            string CariVergiNo = item.invoice.taxNumber == null ? "" : item.invoice.taxNumber.ToString();
                            string CariTcNo = item.invoice.turkishIdentityNumber == null ? "" : item.invoice.turkishIdentityNumber;
                            //TCKN VEYA VNO KRİTER
                            Cari oncekiCari = null;
                            // A tax number takes precedence over an identity number. The two fixed
                            // 11-digit identity values are excluded from the lookup, so they never
                            // match a customer.
                            if (CariVergiNo != null && CariVergiNo.Trim() != "")
                            {
                                oncekiCari = _context.Cariler.Where(c => c.SirketKodu == SirketNo && (c.Kodu == Carikodu || c.IstasyonKodu == Carikodu) && c.VergiNo == CariVergiNo).FirstOrDefault();
                            }
                            else if (CariTcNo != null && CariTcNo.Trim() != "" && CariTcNo.Trim() != "11111111111" && CariTcNo.Trim() != "22222222222")
                            {
                                oncekiCari = _context.Cariler.Where(c => c.SirketKodu == SirketNo && (c.Kodu == Carikodu || c.IstasyonKodu == Carikodu) && c.TckNo == CariTcNo).FirstOrDefault();
                            }
                            // The last resort is a name match inside the same key, ignoring case
                            // and spaces. For example, "Ayşe  Kaya" matches a stored "ayşekaya".
                            if (oncekiCari == null)
                            {
                                oncekiCari = _context.Cariler.Where(c => c.SirketKodu == SirketNo && (c.Kodu == Carikodu || c.IstasyonKodu == Carikodu) && c.Adi.ToLower().Replace(" ", string.Empty) == CariAdi.ToLower().Replace(" ", string.Empty)).FirstOrDefault();
                                if (oncekiCari == null)
                                {
                                    oncekiCari = new Cari();
                                    oncekiCari.SirketKodu = SirketNo;
                                    oncekiCari.Adi = CariAdi;
                                    // The helper returns the ERP code. IstasyonKodu keeps the raw
                                    // "HB-" key so that later lookups by Carikodu hit this row
                                    // whatever code the helper returned.
                                    oncekiCari.Kodu = EticaretUtility.CariKoduGetir("HB-", item.customer.customerId.ToString(), Carikodu, MainData);
                                    oncekiCari.IstasyonKodu = Carikodu;
                                    oncekiCari.Adres = item.invoice.address.address;
                                    oncekiCari.Ilce = item.invoice.address.district;
                                    oncekiCari.Il = item.invoice.address.city;
                                    oncekiCari.SirketTuru = 3;
                                    oncekiCari.SahisSoyadi = " ";
                                    try
                                    {
                                        // The person's name is split on spaces. "Ali Veli Can"
                                        // gives first name "Ali Veli" and surname "Can". With four
                                        // words, "Ali Veli Can Deniz" gives "Ali Veli" and
                                        // "Deniz", and the third word is not kept. A single word
                                        // "Ali" fills both fields.
                                        string[] cariAdi = item.customer.name.Split(' ');
                                        if (cariAdi.Count() > 2)
                                        {
                                            oncekiCari.SahisAdi = cariAdi[0] + " " + cariAdi[1];
                                            oncekiCari.SahisSoyadi = cariAdi[cariAdi.Length - 1];
                                        }
                                        else if (cariAdi.Count() == 2)
                                        {
                                            oncekiCari.SahisAdi = cariAdi[0];
                                            oncekiCari.SahisSoyadi = cariAdi[1];
                                        }
                                        else
                                        {
                                            oncekiCari.SahisAdi = cariAdi[0];
                                            oncekiCari.SahisSoyadi = cariAdi[cariAdi.Length - 1];
                                        }
                                    }
                                    catch
                                    {
                                        // Reached when Split throws, for example on a null
                                        // customer name. The name then goes into SahisAdi whole
                                        // and the surname is left empty.
                                        oncekiCari.SahisAdi = item.customer.name;
                                        oncekiCari.SahisSoyadi = "";
                                    }
                                    // With a tax number, SirketTuru is 1 and only VergiNo is
                                    // filled. Otherwise SirketTuru is 0 and TckNo gets either the
                                    // given identity number or one of two fixed values chosen by
                                    // whether the invoice country code is "TR".
                                    if (CariVergiNo.Trim() != "")
                                    {
                                        oncekiCari.SirketTuru = 1;
                                        oncekiCari.VergiNo = CariVergiNo;
                                    }
                                    else
                                    {
                                        oncekiCari.SirketTuru = 0;
                                        oncekiCari.VergiNo = "";
                                        if (CariTcNo.Trim() == "")
                                        {
                                            if (item.invoice.address.countryCode.ToUpper() != "TR")
                                            {
                                                oncekiCari.TckNo = "22222222222";
                                            }
                                            else
                                            {
                                                oncekiCari.TckNo = "11111111111";
                                            }

                                        }
                                        else
                                        {
                                            oncekiCari.TckNo = CariTcNo;
                                        }
                                    }
                                    if (oncekiCari.VergiNo == "" && oncekiCari.TckNo == "")
                                    {
                                        oncekiCari.SirketTuru = 0;
                                        if (item.invoice.address.countryCode.ToUpper() != "TR")
                                        {
                                            oncekiCari.TckNo = "22222222222";
                                        }
                                        else
                                        {
                                            oncekiCari.TckNo = "11111111111";
                                        }
                                    }
                                    // The same invoice e-mail address is written to both e-mail
                                    // fields.
                                    oncekiCari.Email = item.invoice.address.email;
                                    oncekiCari.EmailBform = item.invoice.address.email;
                                    oncekiCari.Risklimit = 0;
                                    oncekiCari.RutGunu = 0;
                                    oncekiCari.Aktif = true;
                                    oncekiCari.BildirimGunu = 0;
                                    oncekiCari.Ozelkod1 = "Hepsiburada Oto Açılışı.";
                                    oncekiCari.Turu = 3;
                                    oncekiCari.Ulke = item.invoice.address.countryCode;

                                    oncekiCari.WebSite = "https://www.hepsiburada.com";
                                    // The save gives the new customer its CariId, which the branch
                                    // lookup and the header both need.
                                    _context.Cariler.Add(oncekiCari);
                                    _context.SaveChanges();
                                    string logText = "Sunucu Servisi |  Cari Eklendi.Kodu:" + oncekiCari.Kodu + " Adi:" + oncekiCari.Adi;
                                    EticaretUtility.LogYaz(logText, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                                }
                            }
                            // The e-mail is refreshed for customers found by the lookups too, so a
                            // customer reused across orders keeps the e-mail from its latest
                            // order.
                            oncekiCari.Email = item.invoice.address.email;
                            oncekiCari.EmailBform = item.invoice.address.email;
                            _context.SaveChanges();
                            #region TeslimAdresiinsert
                            // The branch code is unique per package ("HB-" plus package number),
                            // so every package gets its own delivery branch under the customer. A
                            // package imported again reuses its branch.
                            string SevkAdresiKodu = "HB-" + siparisNumarasi;
                            CariSube oncekiCariSevkAdresi = _context.CariSube.Where(c => c.SirketKodu == SirketNo && c.CariId == oncekiCari.CariId && c.Kodu == SevkAdresiKodu).FirstOrDefault();
                            if (oncekiCariSevkAdresi == null)
                            {
                                oncekiCariSevkAdresi = new CariSube();
                                oncekiCariSevkAdresi.Kodu = SevkAdresiKodu;
                                oncekiCariSevkAdresi.Adi = item.deliveryAddress.name;
                                oncekiCariSevkAdresi.Adres = item.deliveryAddress.address;
                                oncekiCariSevkAdresi.Ilce = item.deliveryAddress.district;
                                oncekiCariSevkAdresi.Il = item.deliveryAddress.city;
                                oncekiCariSevkAdresi.Aktif = true;
                                oncekiCariSevkAdresi.SirketKodu = SirketNo;
                                oncekiCariSevkAdresi.Ozelkod1 = "Hepsiburada Entegrasyon";
                                oncekiCariSevkAdresi.CariId = oncekiCari.CariId;
                                _context.CariSube.Add(oncekiCariSevkAdresi);
                                _context.SaveChanges();
                                string logText = "Sunucu Servisi |  Teslim Adresi Eklendi." + oncekiCari.Adi + " Şube :" + oncekiCariSevkAdresi.Adi;
                                EticaretUtility.LogYaz(logText, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                            }
                            #endregion
                            #region Siparis Başlık Ekle
                            
                                // The header is saved first with all totals at 0 so that SiparisId
                                // exists for the detail lines. yarimSiparis records it so the
                                // catch can remove it if a later step throws.
                                sipariserp = new Siparisler();
                                sipariserp.GerceklesmeDurumu = 0;
                                sipariserp.GizliBelge = false;
                                sipariserp.CariSubeId = oncekiCariSevkAdresi.CariSubeId;
                                // Stays null when the "0" warehouse was not found.
                                sipariserp.AmbarId = hepsiburadaSevkYeri?.ID;
                                sipariserp.BelgeNo = belgeNo;
                                sipariserp.BolumKodu = "0";
                                sipariserp.PlasiyerId = 0;
                                sipariserp.GizliBelge = false;
                                sipariserp.CariId = oncekiCari.CariId;
                                sipariserp.Durumu = 0;
                                sipariserp.EkKdv = 0;
                                sipariserp.GenelToplam = 0; sipariserp.Brut = 0;
                                sipariserp.Isk = 0;
                                sipariserp.Kdv = 0;
                                sipariserp.Masraf = 0;
                                sipariserp.Net = 0;
                                // "HB-" plus the package number. The detail lines copy it, and
                                // after the totals are saved the transfer helper is called with
                                // it.
                                sipariserp.No = "HB-" + siparisNumarasi;
                                sipariserp.Ozelkod = "Pazaryeri Hepsiburada";
                                sipariserp.SirketKodu = SirketNo;
                                // Tarih is the import time, not the marketplace order date. The
                                // order date is written into Aciklama at the end of the loop.
                                sipariserp.Tarih = bugun;
                                sipariserp.Turu = 2;
                                sipariserp.MiktarBrutKg = 0;
                                sipariserp.MiktarNetKg = 0;
                                sipariserp.MiktarHacimDs = 0;
                                sipariserp.DovizKuru = siparisKaydedilecekDovizKuru;
                                sipariserp.DovizTuru = 1;
                                // This is assigned while GenelToplam is still 0. The totals step
                                // after the lines sets GenelToplam, Net, Kdv and Brut only.
                                sipariserp.DovizGenelToplam = sipariserp.GenelToplam;
                                sipariserp.MobilSiparis = false;
                                sipariserp.MobilSistemeGelisTarihi = bugun;
                                sipariserp.Onaylandi = true;
                                sipariserp.EklemeZamani = bugun;
                                sipariserp.EkleyenKullaniciAdiSoyadi = "Hepsiburada Entegrasyon";
                                sipariserp.EkleyenKullaniciId = 0;
                                sipariserp.PazarYeriTipi = (int)EticaretPlatformu.Hepsiburada;
                                sipariserp.PazarYeriId = siparisNumarasi;
                                _context.Siparisler.Add(sipariserp);
                                _context.SaveChanges();
                                yarimSiparis = sipariserp;
                           
                            #endregion
                            #region Sipariş Detayları
                            // Running sums over every detail row of this order, bundle component
                            // rows included. They are written to the header after all lines are
                            // added.
                            decimal toplamnet = 0;
                            decimal toplamgenel = 0;
                            decimal toplamkdv = 0;
                            // Each marketplace item becomes one detail row, or, for a bundle
                            // product, one parent row plus one row per stored component.
                            foreach (OrderStatusAddressOrderItem sd in item.items)
                            {
                                //*******************BURASI ÖNEMLİ ÜRÜNLER OLUŞTURULUYOR
                                Malzeme malzeme = null;
                                // A missing barcode or SKU becomes "", and every lookup below then
                                // compares against "".
                                string barkod = sd.productBarcode?.Trim() ?? "";
                                string hbSku = sd.sku?.Trim() ?? "";
                                string malzemeAdi = sd.name;
                                // vatRate is already an int, so parsing its text yields the same
                                // rate. It is used as the VAT rate of a newly created product.
                                int MalzemeKdv = int.Parse((sd.vatRate).ToString());

                                // 1. Önce SKU ile bak (Kodu veya HB SKU)
                                malzeme = _context.Malzemeler
                                    .Where(x => (x.Kodu == hbSku || x.PazarYeriHepsiBuradaSku == hbSku) && x.SirketKodu == SirketNo)
                                    .FirstOrDefault();

                                // 2. Bulunamadıysa EticaretBarkod1 / Kodu ile Barkod'a bak
                                if (malzeme == null)
                                {
                                     malzeme = _context.Malzemeler
                                        .Where(x => (x.Kodu == barkod || x.EticaretBarkod1 == barkod) && x.SirketKodu == SirketNo)
                                        .FirstOrDefault();
                                }

                                // 3. Hala yoksa MalzemeBarkodlari tablosuna bak (Çoklu barkod desteği)
                                if (malzeme == null)
                                {
                                    MalzemeBarkodlari malzemebarkodu = _context.MalzemeBarkodlari.Where(x => x.Barkod == barkod && x.SirketKodu == SirketNo).FirstOrDefault();
                                    if (malzemebarkodu != null)
                                    {
                                         // A barcode row that points to an inactive product gives
                                         // no match, so the code falls through to creating a new
                                         // product with that barcode as its code.
                                         malzeme = _context.Malzemeler.Where(m => m.SirketKodu == SirketNo && m.MalzemeId == malzemebarkodu.MalzemeId && m.Aktif == true).FirstOrDefault();
                                    }
                                }
                                // Creation runs only when all three lookups fail. The new
                                // product's Kodu and EticaretBarkod1 are the barcode, and the
                                // marketplace SKU is stored alongside them.
                                if (malzeme == null)
                                {
                                    
                                        malzeme = new Malzeme();
                                        malzeme.Kodu = barkod;
                                        malzeme.Adi = malzemeAdi;
                                        malzeme.SirketKodu = SirketNo;
                                        malzeme.Kdv = MalzemeKdv;
                                        malzeme.AlisKdv = MalzemeKdv;
                                        malzeme.Turu = 0;
                                        malzeme.Brm1BrutKg = 0;
                                        malzeme.Brm1 = "Adet";
                                        malzeme.EklemeZamani = bugun;
                                        malzeme.EkleyenKullaniciAdiSoyadi = "Hepsiburada Entegrasyon";
                                        malzeme.EkVergiOrani = 0;
                                        malzeme.EkVergiOraniAlis = 0;
                                        // The unit multipliers take the value 1 held in
                                        // siparisKaydedilecekDovizKuru, while the second and third
                                        // unit names are left empty.
                                        malzeme.Brm2Carpan = siparisKaydedilecekDovizKuru;
                                        malzeme.Brm2Hacim = 0;
                                        malzeme.Brm2NetKg = 0;
                                        malzeme.Brm3 = "";
                                        malzeme.Brm2 = "";
                                        malzeme.Brm3BrutKg = 0;
                                        malzeme.Brm3Carpan = siparisKaydedilecekDovizKuru;
                                        malzeme.Brm3Hacim = 0;
                                        malzeme.Brm3NetKg = 0;
                                        malzeme.Brm4Carpan = siparisKaydedilecekDovizKuru;
                                        malzeme.Brm4Hacim = 0;
                                        malzeme.Brm4NetKg = 0;
                                        malzeme.Brm1BrutKg = 0;
                                        malzeme.Brm1Hacim = 0;
                                        malzeme.Brm1NetKg = 0;
                                        malzeme.En = 0;
                                        malzeme.Boy = 0;
                                        malzeme.Yukseklik = 0;
                                        malzeme.Aktif = true;
                                        malzeme.EticaretBarkod1 = barkod;
                                        malzeme.PazarYeriHepsiBuradaSku = hbSku;
                                        malzeme.PazarYeriGonderHepsiburada = true;
                                        malzeme.EkAlan2 = "0";

                                        malzeme.Ozelkod2 = HepsiburadaUrunDurumu.Satista;
                                        _context.Malzemeler.Add(malzeme);
                                        // The product is saved before its barcode row so that
                                        // MalzemeId is set. The barcode row lets the third lookup
                                        // find the product from its barcode alone.
                                        _context.SaveChanges();
                                        MalzemeBarkodlari malzemebarkodu = new MalzemeBarkodlari()
                                        {
                                            Barkod = barkod,
                                            BirimSira = 1,
                                            MalzemeId = malzeme.MalzemeId,
                                            Fiyat = null,
                                            SirketKodu = SirketNo
                                        };
                                        _context.MalzemeBarkodlari.Add(malzemebarkodu);
                                        _context.SaveChanges();
                                        string loglama = "Sunucu Servisi | Malzeme Eklendi.Malzeme Kodu : " + malzeme.Kodu + " Malzeme Adi :" + malzeme.Adi;
                                        EticaretUtility.LogYaz(loglama, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                                    }
                                    else
                                    {
                                        // A product that was found is flagged for Hepsiburada. Its
                                        // SKU and barcode fields are filled only when blank, so
                                        // values already stored are never overwritten by the
                                        // order's data.
                                        malzeme.PazarYeriGonderHepsiburada = true;
                                        // Diğer pazar yeri açıkken HB'de satıyorsa, HB SKU ve Barkod bilgisini tekrar set et
                                        if (malzeme.PazarYeriHepsiBuradaSku == null || malzeme.PazarYeriHepsiBuradaSku.Trim() == "") {
                                            malzeme.PazarYeriHepsiBuradaSku = hbSku;
                                        }
                                        if (malzeme.EticaretBarkod1 == null || malzeme.EticaretBarkod1.Trim() == "") {
                                            malzeme.EticaretBarkod1 = barkod;
                                        }
                                        malzeme.DuzeltmeZamani = bugun;
                                        malzeme.DuzeltenKullaniciId = 0;
                                        malzeme.DuzeltenKullaniciAdiSoyadi = "Hepsiburada Entegrasyon";
                                        _context.SaveChanges();
                                        string loglama = string.Format("Sunucu Servisi | Malzeme Güncellendi. Malzeme Id:{0} Malzeme Adı:{1}  Malzeme Kodu:{2} Hepsiburada Kodu:{3} Hepsiburada Barkod:{4}", malzeme.MalzemeId, malzeme.Adi, malzeme.Kodu, hbSku, barkod);
                                        EticaretUtility.LogYaz(loglama, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                                    }

                                    // Runs for new and found products alike, so every product that
                                    // appears in an imported order ends up marked as on sale.
                                    malzeme.Ozelkod2 = HepsiburadaUrunDurumu.Satista;
                                    _context.SaveChanges();
                                    int MalzemeKdvAyiklamaDegeri = 0;
                                    try
                                {
                                    // The rate used to split VAT out of prices for this item. It
                                    // falls back to 0 if the parse throws.
                                    MalzemeKdvAyiklamaDegeri = int.Parse((sd.vatRate).ToString());
                                }
                                catch
                                {
                                    MalzemeKdvAyiklamaDegeri = 0;
                                }
                                
                                //Karma Koli Kontrolü
                                if (malzeme != null && malzeme.Turu == 11)
                                {
                                    // A synthetic parent row is put at index 0 with quantity 1 and
                                    // KarmaKoliMalzemeId set to the bundle itself. In the loop, i
                                    // == 0 is therefore always the bundle, and only that row
                                    // carries the price.
                                    var karmaKoliDetaylari = _context.MalzemeKarmaKoliDetaylari.Where(x => x.MalzemeId == malzeme.MalzemeId && x.SirketKodu == SirketNo).ToList();
                                    // Ana Koli kalemi ekle
                                    karmaKoliDetaylari.Insert(0, new MalzemeKarmaKoliDetaylari()
                                    {
                                        MalzemeId = malzeme.MalzemeId,
                                        AnaMiktari = siparisKaydedilecekDovizKuru,
                                        Aciklama = "Ana Koli" + malzeme.Adi,
                                        Brm = malzeme.Brm1,
                                        BrmCarpani = siparisKaydedilecekDovizKuru,
                                        BrmSira = 1,
                                        KarmaKoliMalzemeId = malzeme.MalzemeId,
                                        Miktar = siparisKaydedilecekDovizKuru,
                                        Oran = 0,
                                        SirketKodu = SirketNo
                                    });
                                    for (int i = 0; i < karmaKoliDetaylari.Count; i++)
                                    {
                                        var detay = karmaKoliDetaylari[i];
                                        SiparisDetaylari siparisDetay = new SiparisDetaylari();
                                        // Aciklama5 stores the marketplace line id, so all rows
                                        // produced for one bundle item share it.
                                        siparisDetay.Aciklama5 =( sd.id).ToString();
                                        siparisDetay.KarmaKoliKalemi = true;
                                        // KarmaKoliId is the bundle's id on every row, the parent
                                        // included, which ties the rows together.
                                        siparisDetay.KarmaKoliId = detay.MalzemeId;
                                        // A component is looked up among active products only. If
                                        // none is found, the row gets MalzemeId 0 and just the
                                        // item name.
                                        var koliMalzemesi = _context.Malzemeler.Where(x => x.MalzemeId == detay.KarmaKoliMalzemeId && x.SirketKodu == SirketNo && x.Aktif == true).FirstOrDefault();
                                        if (koliMalzemesi != null)
                                        {
                                            siparisDetay.MalzemeId = detay.KarmaKoliMalzemeId;
                                            siparisDetay.Aciklama = (sd.name)+" Koli Detay:" + koliMalzemesi.Adi;
                                        }
                                        else
                                        {
                                            siparisDetay.MalzemeId = 0;
                                            siparisDetay.Aciklama = (sd.name);
                                        }
                                        // For a customer whose Ulke is not "TR", the product's
                                        // country of origin and customs code are appended to the
                                        // description whenever they are set.
                                        if (oncekiCari.Ulke != "TR" && !string.IsNullOrEmpty(malzeme.UretimYeriUlke))
                                        {
                                            siparisDetay.Aciklama = siparisDetay.Aciklama + " Menşei:" + malzeme.UretimYeriUlke;
                                        }
                                        if (oncekiCari.Ulke != "TR" && !string.IsNullOrEmpty(malzeme.GtipKodu))
                                        {
                                            siparisDetay.Aciklama = siparisDetay.Aciklama + " Gtip Kodu:" + malzeme.GtipKodu;
                                        }
                                        _context.SaveChanges();
                                        if (hepsiburadaSevkYeri != null)
                                        {
                                            siparisDetay.AmbarKodu = hepsiburadaSevkYeri.AmbarKodu;
                                        }
                                        else
                                        {
                                            siparisDetay.AmbarKodu = "0";
                                        }
                                        siparisDetay.TeklifDetayId = 0;
                                        siparisDetay.Tarih = sipariserp.Tarih;
                                        siparisDetay.No = sipariserp.No;
                                        // The quantity is the ordered amount times the component's
                                        // amount per bundle. For example, 3 bundles with 2 units
                                        // of a component give 6, and the parent row gets 3 × 1 =
                                        // 3.
                                        siparisDetay.AnaMiktari = sd.quantity * detay.AnaMiktari;
                                        siparisDetay.Miktar = sd.quantity * detay.AnaMiktari;
                                        siparisDetay.SiparisId = sipariserp.SiparisId;
                                        siparisDetay.GerceklesenMiktar = 0;
                                        siparisDetay.GerceklesenAnaMiktar = 0;
                                        siparisDetay.GirisCikisKodu = -1;
                                        siparisDetay.Masraf = 0;
                                        siparisDetay.BrmCarpani = siparisKaydedilecekDovizKuru;
                                        siparisDetay.BrmSira = 1;
                                        siparisDetay.BolumKodu = sipariserp.BolumKodu;

                                        if (malzeme != null)
                                        {
                                            // The row's unit comes from the bundle detail, which
                                            // for the parent row is the bundle's own first unit.
                                            siparisDetay.Brm = detay.Brm;
                                        }
                                        else
                                        {
                                            siparisDetay.Brm = "Adet";
                                        }

                                        if (i == 0)
                                        {
                                            // Ana Koli Kalemi için Fiyatlama
                                            decimal fiyat = Convert.ToDecimal(sd.totalPrice.amount);
                                            // The unit price is the item's total price divided by
                                            // the parent-row quantity, passed through
                                            // KdvAyirNetGetir with the VAT rate. For example, a
                                            // total of 300 for 3 bundles gives 100 before the
                                            // helper. A quantity of 0 throws on this decimal
                                            // division.
                                            decimal fiyat4 = EticaretUtility.KdvAyirNetGetir(fiyat / siparisDetay.AnaMiktari.Value, MalzemeKdvAyiklamaDegeri);
                                            siparisDetay.BrmFiyati = fiyat4;
                                            siparisDetay.Brut = siparisDetay.BrmFiyati * siparisDetay.Miktar;
                                            siparisDetay.EkKdv = 0;
                                            siparisDetay.KdvOran = MalzemeKdvAyiklamaDegeri;
                                            siparisDetay.GirisCikisKodu = -1;
                                            siparisDetay.Isk1 = 0;
                                            siparisDetay.Isk2 = 0;
                                            siparisDetay.Isk3 = 0;
                                            siparisDetay.Isk4 = 0;
                                            siparisDetay.Isk5 = 0;
                                            siparisDetay.Isk6 = 0;
                                            siparisDetay.IskTutari = 0;
                                            siparisDetay.GenelTutar = (fiyat4 * siparisDetay.Miktar) * ((YUZDE + siparisDetay.KdvOran) / YUZDE);
                                            siparisDetay.Net = fiyat4 * siparisDetay.Miktar;
                                            siparisDetay.Kdv = siparisDetay.GenelTutar.Value - siparisDetay.Net.Value;
                                        }
                                        else
                                        {
                                            // Alt kalemler için 0 fiyat
                                            siparisDetay.BrmFiyati = 0.001m;
                                            // A component row gets a token unit price of 0.001
                                            // with a 100% first discount, so its net, VAT and
                                            // gross stay 0. For example, 6 units give a gross of
                                            // 0.006 and a discount of 0.006.
                                            siparisDetay.Brut = siparisDetay.BrmFiyati * siparisDetay.Miktar;
                                            siparisDetay.EkKdv = 0;
                                            siparisDetay.KdvOran = MalzemeKdvAyiklamaDegeri;
                                            siparisDetay.Isk1 = 100;
                                            siparisDetay.Isk1Tutar = siparisDetay.BrmFiyati * siparisDetay.Miktar;
                                            siparisDetay.IskTutari = siparisDetay.BrmFiyati * siparisDetay.Miktar;
                                            siparisDetay.Isk2 = 0;
                                            siparisDetay.Isk3 = 0;
                                            siparisDetay.Isk4 = 0;
                                            siparisDetay.Isk5 = 0;
                                            siparisDetay.Isk6 = 0;
                                            siparisDetay.GenelTutar = 0;
                                            siparisDetay.Net = 0;
                                            siparisDetay.Kdv = 0;
                                        }

                                        siparisDetay.SirketKodu = sipariserp.SirketKodu;
                                        siparisDetay.Turu = 2;
                                        siparisDetay.DovizTuru = 1;
                                        siparisDetay.DovizKuru = siparisKaydedilecekDovizKuru;
                                        siparisDetay.DovizBirimFiyat = siparisDetay.BrmFiyati;
                                        siparisDetay.DovizGenelTutar = siparisDetay.GenelTutar;

                                        // The rows are only added here; they are saved together
                                        // with the header totals after the item loop.
                                        _context.SiparisDetaylari.Add(siparisDetay);
                                        // Component rows add 0 to each sum, so a bundle's totals
                                        // come from its parent row alone.
                                        toplamnet += siparisDetay.Net.Value;
                                        toplamgenel += siparisDetay.GenelTutar.Value;
                                        toplamkdv += siparisDetay.Kdv.Value;
                                    }
                                }
                                else
                                {
                                    // An item that is not a bundle maps to exactly one detail row.
                                    SiparisDetaylari siparisDetay = new SiparisDetaylari();
                                    siparisDetay.Aciklama5 =( sd.id).ToString();

                                    if (malzeme != null)
                                    {
                                        siparisDetay.MalzemeId = malzeme.MalzemeId;
                                        siparisDetay.Aciklama = sd.name;
                                    }
                                    else
                                    {
                                        siparisDetay.MalzemeId = 0;
                                        siparisDetay.Aciklama = (sd.name) ;
                                    }

                                    if (oncekiCari.Ulke != "TR" && !string.IsNullOrEmpty(malzeme.UretimYeriUlke))
                                    {
                                        siparisDetay.Aciklama = siparisDetay.Aciklama + " Menşei:" + malzeme.UretimYeriUlke;
                                    }
                                    if (oncekiCari.Ulke != "TR" && !string.IsNullOrEmpty(malzeme.GtipKodu))
                                    {
                                        siparisDetay.Aciklama = siparisDetay.Aciklama + " Gtip Kodu:" + malzeme.GtipKodu;
                                    }

                                    _context.SaveChanges();
                                    if (hepsiburadaSevkYeri != null)
                                    {
                                        siparisDetay.AmbarKodu = hepsiburadaSevkYeri.AmbarKodu;
                                    }
                                    else
                                    {
                                        siparisDetay.AmbarKodu = "0";
                                    }

                                    siparisDetay.TeklifDetayId = 0;
                                    siparisDetay.Tarih = sipariserp.Tarih;
                                    siparisDetay.No = sipariserp.No;
                                    // AnaMiktari and Miktar are both the ordered quantity, with no
                                    // unit conversion.
                                    siparisDetay.AnaMiktari = sd.quantity;
                                    siparisDetay.SiparisId = sipariserp.SiparisId;
                                    siparisDetay.GerceklesenMiktar = 0;
                                    siparisDetay.GerceklesenAnaMiktar = 0;

                                    siparisDetay.BolumKodu = sipariserp.BolumKodu;

                                    if (malzeme != null)
                                    {
                                        siparisDetay.Brm = malzeme.Brm1;
                                    }
                                    else
                                    {
                                        siparisDetay.Brm = "Adet";
                                    }
                                    // The unit price is the gross unit price passed through
                                    // KdvAyirNetGetir with the item's VAT rate.
                                    decimal fiyat = EticaretUtility.KdvAyirNetGetir(Convert.ToDecimal(sd.unitPrice.amount), MalzemeKdvAyiklamaDegeri);
                                    siparisDetay.BrmCarpani = siparisKaydedilecekDovizKuru;
                                    siparisDetay.BrmFiyati = fiyat;
                                    siparisDetay.Miktar = sd.quantity;
                                    siparisDetay.BrmSira = 1;
                                    siparisDetay.Brut = siparisDetay.BrmFiyati * siparisDetay.Miktar;
                                    siparisDetay.EkKdv = 0;
                                    siparisDetay.KdvOran = MalzemeKdvAyiklamaDegeri;
                                    // The gross line total is the marketplace unit price times the
                                    // quantity. For example, 2 × 118 = 236. Net is the helper
                                    // applied to 236, and Kdv is 236 minus that net.
                                    siparisDetay.GenelTutar = (Convert.ToDecimal(sd.unitPrice.amount) * siparisDetay.Miktar);
                                    siparisDetay.GirisCikisKodu = -1;
                                    siparisDetay.Isk1 = 0;
                                    siparisDetay.Isk2 = 0;
                                    siparisDetay.Isk3 = 0;
                                    siparisDetay.Isk4 = 0;
                                    siparisDetay.Isk5 = 0;
                                    siparisDetay.Isk6 = 0;
                                    siparisDetay.IskTutari = 0;
                                    siparisDetay.Masraf = 0;
                                    siparisDetay.Net = EticaretUtility.KdvAyirNetGetir(siparisDetay.GenelTutar.Value, MalzemeKdvAyiklamaDegeri);
                                    // Brut ends up equal to Net, replacing the unit price ×
                                    // quantity value set a few steps earlier.
                                    siparisDetay.Brut = siparisDetay.Net;
                                    siparisDetay.Kdv = siparisDetay.GenelTutar.Value - siparisDetay.Net.Value;
                                    siparisDetay.SirketKodu = sipariserp.SirketKodu;
                                    siparisDetay.Turu = 2;

                                    siparisDetay.DovizTuru = 1;
                                    siparisDetay.DovizKuru = siparisKaydedilecekDovizKuru;
                                    siparisDetay.DovizBirimFiyat = siparisDetay.BrmFiyati;
                                    siparisDetay.DovizGenelTutar = siparisDetay.GenelTutar;

                                    _context.SiparisDetaylari.Add(siparisDetay);
                                    toplamnet += siparisDetay.Net.Value;
                                    toplamgenel += siparisDetay.GenelTutar.Value;
                                    toplamkdv += siparisDetay.Kdv.Value;
                                }
                            }
                            #endregion
                            // This save writes the detail rows. The second save writes the header
                            // totals, with Brut set to the net total.
                            _context.SaveChanges();
                            sipariserp.GenelToplam = toplamgenel;
                            sipariserp.Net = toplamnet;
                            sipariserp.Kdv = toplamkdv;
                            sipariserp.Brut = toplamnet;
                            _context.SaveChanges();
                            // Once the totals are saved the order is complete. Clearing
                            // yarimSiparis keeps a failure in a later order from deleting this
                            // one.
                            yarimSiparis = null;

                            // A transfer record is requested for the saved order number, and a
                            // non-null result is written to the log.
                            string virmanId = EticaretUtility.EticaretSiparisVirmanOlustur(sipariserp.No, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                            if (virmanId != null)
                                EticaretUtility.LogYaz(virmanId, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                            string log1 = $"Sunucu Servisi |  Sipariş geldi.Sipariş Eklendi. Sipariş No: {sipariserp.No}, Tarih: {sipariserp.Tarih:dd.MM.yyyy}";
                            EticaretUtility.LogYaz(log1, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        }
                        // Runs for new and previously imported packages alike. The description is
                        // rebuilt from the package number, the marketplace order date and number,
                        // and the first item's cargo company and tracking barcode.
                        sipariserp.Aciklama = "Paket No:" + siparisNumarasi + " Sipariş Tarihi:" + item.orderDate.ToString() + " Sipariş No:" + siparisKodu + " Kargo Firması:" + item.items.First().cargoCompany + " Kargo Takip No:" + item.items.First().barcode;
                        _context.SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    string ex1 = "Sunucu Servisi |  Sipariş Erpye Kaydetme Hatası.Hata Detayı:" + ex.ToString();
                    EticaretUtility.LogYaz(ex1, EticaretLogKategori.Hata, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                    // yarimSiparis is non-null only between the header save and the totals save. A
                    // failure before the header or after the totals passes null to the helper.
                    EticaretUtility.YarimSiparisSil(_context, yarimSiparis);
                }
            }
        }
    }
}
