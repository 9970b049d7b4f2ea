/*
 * Imports a batch of Hepsiburada package orders into the ERP database through one Entity Framework
 * context that every step shares. Packages are taken oldest first. For each one not yet stored,
 * the code finds or creates the customer, a delivery-address branch and each product, then saves
 * an order header, its product and bundle lines and an optional shipping-fee line, and rewrites
 * the header totals from those lines. SaveChanges runs right after each new row whose id a later
 * row needs, so customer, branch, product and header are saved in that order. After the totals are
 * saved, a stock transfer is created from the order number. Every package, new or already stored,
 * then gets its tracking text refreshed, and any exception ends the batch, is logged, and hands
 * the order held in yarimSiparis to YarimSiparisSil.
 */
namespace SyriNix.EticaretEntegrasyonlari
{
    using ErpEntityLibrary;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using RestSharp;
    using RestSharp.Authenticators;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    internal partial class Hepsiburada
    {
        /// <summary>
        /// Takes the packages fetched from Hepsiburada and writes each new one into the ERP as an
        /// order, then refreshes the tracking text of every package in the list. The parameter is
        /// reassigned to a sorted copy, so the caller's list keeps its own order. A null list makes
        /// OrderBy throw inside the try, so it is logged like any other failure.
        /// </summary>
        private void PackageSiparisleriErpKaydet(List<PackageOrderRoot> hepsiburadaSiparisler)
        {
            // The value 1 serves as exchange rate, unit multiplier and shipping quantity
            // throughout.
            int DOVIZ_KURU_TL = 1;
            // This is the percentage base used to turn a VAT rate into a factor.
            int YUZDE = 100;
            // This is the VAT rate given to a newly created shipping product.
            int KARGO_KDV_ORANI = 20;
           
            // Read once, so every header, line and new product of the batch shares one timestamp
            // however long the batch runs. The shipping product created further down reads the
            // clock again instead.
            DateTime bugun = DateTime.Now;
            // The context is disposed when the batch ends, so entities loaded here must not be
            // used afterwards.
            using (Erp_EntitiyEntities erp = MainData.SirketErpEntity)
            {
                // One try covers the whole batch. The first exception stops every remaining
                // package. Rows saved by earlier SaveChanges calls stay in the database, but the
                // header and lines of an order whose lines failed are removed in the catch, so the
                // next run imports that order again.
                Siparisler yarimSiparis = null;
                // Set right after a header is saved and cleared right after its totals are saved,
                // so the catch only ever receives an order whose header exists but whose totals
                // were not written.
                try
                {
                    // The warehouse with code 0 of this company is read once for the whole batch.
                    // When none exists, headers get a null AmbarId and every line falls back to
                    // AmbarKodu "0" below.
                    var Ambar = erp.MalzemeAmbarlari.Where(x => x.SirketKodu == SirketNo && x.AmbarKodu == "0").FirstOrDefault();
                    // Orders are handled oldest first, so earlier packages get their customer,
                    // address and product rows before later packages need them.
                    hepsiburadaSiparisler = hepsiburadaSiparisler.OrderBy(x => x.orderDate).ToList();
                    // Each package runs on the same context as the ones before it. Customers,
                    // branches and products saved for an earlier package are therefore found by
                    // the lookups of later packages.
                    foreach (var order in hepsiburadaSiparisler)
                    {
                        // The part of the e-mail before the first underscore is used as the order
                        // reference in BelgeNo and in the tracking description.
                        var siparisKodu = order.email.Split('_')[0];
                        // The package number is the duplicate-check key in PazarYeriId. It is
                        // reused for the order number HB-{number} and for the delivery-branch
                        // code, so one package maps to one order and one branch.
                        var siparisNo = order.packageNumber.ToString();
                        // For example, an e-mail whose part before the underscore is ABC123 gives
                        // the document number Hepsiburada:ABC123.
                        var belgeNo = "Hepsiburada:" + siparisKodu;
                        // A package is imported only once. It is matched on its package number
                        // with PazarYeriTipi 2. When a match exists, everything down to the
                        // tracking update below is skipped.
                        var sipkontrol = erp.Siparisler.Where(s => s.SirketKodu == SirketNo && s.PazarYeriId == siparisNo && s.PazarYeriTipi == (int)EticaretPlatformu.Hepsiburada).FirstOrDefault();
                        // Both paths end at the tracking update. An existing order keeps its lines
                        // untouched. A new one is built inside this block and assigned to
                        // sipkontrol, so the update after the block writes to it.
                        if (sipkontrol == null)
                        {
                            // For example, customer id 12345 gives HB-12345. This code is compared
                            // with both Kodu and IstasyonKodu, so customers whose Kodu came out
                            // different from CariKoduGetir are still matched.
                            string Carikodu = "HB-" + order.customerId.ToString();
                            string CariAdi = order.companyName;
                            // A missing tax number becomes an empty string. This sends the lookup
                            // to the identity-number branch and later makes a new customer an
                            // individual.
                            string CariVergiNo = order.taxNumber?.ToString() ?? "";
                            // A missing identity number also becomes an empty string, so the Trim
                            // calls below never see null.
                            string CariTcNo = order.identityNo ?? "";
                            // Filled by one of the lookups below or by a newly created customer.
                            // Every later step reads CariId and Ulke from it.
                            Cari mevcutCari = null;
                            // The customer is matched first on tax number. Without one it is
                            // matched on identity number, ignoring the two placeholder numbers
                            // that the code itself assigns. Finally it falls back to the name,
                            // ignoring case and spaces. Every step is limited to the HB- code.
                            if (CariVergiNo != null && CariVergiNo.Trim() != "")
                            {
                                // A customer with the right HB- code but a different tax number is
                                // not taken here. The name fallback below can still pick it.
                                mevcutCari = erp.Cariler.Where(c =>
                                    c.SirketKodu == SirketNo &&
                                    (c.Kodu == Carikodu || c.IstasyonKodu == Carikodu) &&
                                    c.VergiNo == CariVergiNo).FirstOrDefault();
                            }
                            else if (CariTcNo != null && CariTcNo.Trim() != ""
                                && CariTcNo.Trim() != "11111111111" && CariTcNo.Trim() != "22222222222")
                            {
                                // Reached only when there is no tax number. The placeholder
                                // numbers are left out because the code gives them to every
                                // customer without a real number, so they cannot single one out.
                                mevcutCari = erp.Cariler.Where(c =>
                                    c.SirketKodu == SirketNo &&
                                    (c.Kodu == Carikodu || c.IstasyonKodu == Carikodu) &&
                                    c.TckNo == CariTcNo).FirstOrDefault();
                            }
                            if (mevcutCari == null)
                            {
                                // This name fallback also runs when a tax or identity number was
                                // given but matched nothing.
                                mevcutCari = erp.Cariler.Where(c =>
                                    c.SirketKodu == SirketNo &&
                                    (c.Kodu == Carikodu || c.IstasyonKodu == Carikodu) &&
                                    c.Adi.ToLower().Replace(" ", string.Empty) == CariAdi.ToLower().Replace(" ", string.Empty)).FirstOrDefault();
                                // Nothing matched on code, number or name, so a new customer is
                                // created from the billing fields of this package.
                                if (mevcutCari == null)
                                {
                                    mevcutCari = new Cari();
                                    mevcutCari.SirketKodu = SirketNo;
                                    // Adi holds the company name from the API. The person's name
                                    // goes to SahisAdi and SahisSoyadi below.
                                    mevcutCari.Adi = CariAdi;
                                    // The code from CariKoduGetir may differ from Carikodu.
                                    // IstasyonKodu keeps the plain HB- code so the lookups above
                                    // still find this customer.
                                    mevcutCari.Kodu = EticaretUtility.CariKoduGetir("HB-", order.customerId, Carikodu, MainData);
                                    mevcutCari.IstasyonKodu = Carikodu;
                                    // The billing address becomes the customer's own address. The
                                    // delivery address is kept separately on the branch created
                                    // below.
                                    mevcutCari.Adres = order.billingAddress;
                                    mevcutCari.Ilce = order.billingDistrict;
                                    mevcutCari.Il = order.billingCity;
                                    // This value is always replaced further down: by 1 when there
                                    // is a tax number, otherwise by 0.
                                    mevcutCari.SirketTuru = 3;
                                    // A single space is the starting surname. Every path of the
                                    // name split below, including the catch, replaces it.
                                    mevcutCari.SahisSoyadi = " ";
                                    try
                                    {
                                        // With more than two words, the first two form the first
                                        // name and the last word is the surname, so middle words
                                        // are dropped. "Ali Veli Can Demir" becomes "Ali Veli" and
                                        // "Demir". A single word fills both fields. A null name
                                        // throws and is caught below.
                                        var adsoyad = order.customerName.Split(' ');
                                        // With three or more words, the first two form the first
                                        // name.
                                        if (adsoyad.Count() > 2)
                                        {
                                            mevcutCari.SahisAdi = adsoyad[0] + " " + adsoyad[1];
                                            mevcutCari.SahisSoyadi = adsoyad[adsoyad.Length - 1];
                                        }
                                        else if (adsoyad.Count() == 2)
                                        {
                                            // Exactly two words map directly to first name and
                                            // surname.
                                            mevcutCari.SahisAdi = adsoyad[0];
                                            mevcutCari.SahisSoyadi = adsoyad[1];
                                        }
                                        else
                                        {
                                            // One word, or an empty name that Split turns into one
                                            // empty entry, puts the same entry into both the first
                                            // name and the surname.
                                            mevcutCari.SahisAdi = adsoyad[0];
                                            mevcutCari.SahisSoyadi = adsoyad[adsoyad.Length - 1];
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // Reached when customerName is null, so SahisAdi becomes
                                        // null and SahisSoyadi empty.
                                        mevcutCari.SahisAdi = order.customerName;
                                        mevcutCari.SahisSoyadi = "";
                                    }
                                    // A tax number makes this a company customer. Otherwise it is
                                    // an individual, and a missing identity number gets a
                                    // placeholder chosen by whether the billing country is TR.
                                    if (CariVergiNo.Trim() != "")
                                    {
                                        // SirketTuru 1 marks a company. The tax number is stored
                                        // as received, after the null-to-empty step above.
                                        mevcutCari.SirketTuru = 1;
                                        mevcutCari.VergiNo = CariVergiNo;
                                    }
                                    else
                                    {
                                        // SirketTuru 0 marks an individual. TckNo is set in both
                                        // branches below, so an individual is never saved here
                                        // with an empty identity number.
                                        mevcutCari.SirketTuru = 0;
                                        mevcutCari.VergiNo = "";
                                        // TC Kimlik No: API'den gelen varsa kullan, yoksa ülkeye göre placeholder
                                        if (CariTcNo.Trim() == "")
                                            mevcutCari.TckNo = order.billingCountryCode.ToUpper() != "TR" ? "22222222222" : "11111111111";
                                        else
                                            mevcutCari.TckNo = CariTcNo;
                                    }
                                    if (mevcutCari.VergiNo == "" && mevcutCari.TckNo == "")
                                    {
                                        mevcutCari.SirketTuru = 0;
                                        mevcutCari.TckNo = order.billingCountryCode.ToUpper() != "TR" ? "22222222222" : "11111111111";
                                    }
                                    // The full package e-mail, including the part after the
                                    // underscore, is stored in both e-mail fields.
                                    mevcutCari.Email = order.email;
                                    mevcutCari.EmailBform = order.email;
                                    // Risk limit, route day and notification day start at 0, and
                                    // the customer is created active.
                                    mevcutCari.Risklimit = 0;
                                    mevcutCari.RutGunu = 0;
                                    mevcutCari.Aktif = true;
                                    mevcutCari.BildirimGunu = 0;
                                    // Ozelkod1 marks the customer as opened automatically by this
                                    // import.
                                    mevcutCari.Ozelkod1 = "Hepsiburada Oto Açılış.";
                                    mevcutCari.Turu = 3;
                                    // Ulke keeps the raw billing country code. The order lines
                                    // compare it with "TR" to decide whether origin and GTIP text
                                    // is added.
                                    mevcutCari.Ulke = order.billingCountryCode;
                                    mevcutCari.WebSite = "https://www.hepsiburada.com";
                                    erp.Cariler.Add(mevcutCari);
                                    // Saved at once so that CariId is set before the branch lookup
                                    // and the order header use it.
                                    erp.SaveChanges();
                                    string mesaj = "Sunucu Servisi |  Cari Eklendi." +
                                                  "Kodu:" + mevcutCari.Kodu + " Adi:" + mevcutCari.Adi;

                                    // Each new customer is logged as information with its final
                                    // code and name.
                                    EticaretUtility.LogYaz(mesaj, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                                }
                            }
                            // Teslimat adresi ayrı bir cari subesi olarak kaydediliyor, CariSubeId artık kargo adresi için kullanılıyor
                            string SevkAdresiKodu = "HB-" + siparisNo;
                            // The branch code is HB- plus the package number and is looked up
                            // under this customer. Every package therefore gets its own delivery
                            // branch, and a re-run finds the same one.
                            CariSube subeGonderim = erp.CariSube.Where(c =>
                                c.SirketKodu == SirketNo &&
                                c.CariId == mevcutCari.CariId &&
                                c.Kodu == SevkAdresiKodu).FirstOrDefault();
                            if (subeGonderim == null)
                            {
                                subeGonderim = new CariSube();
                                subeGonderim.Kodu = SevkAdresiKodu;
                                // The branch name is the recipient, who can differ from the
                                // billing customer.
                                subeGonderim.Adi = order.recipientName;
                                // Shipping fields fill the branch, which keeps the delivery
                                // address apart from the billing address stored on the customer.
                                subeGonderim.Adres = order.shippingAddressDetail;
                                subeGonderim.Ilce = order.shippingDistrict;
                                subeGonderim.Il = order.shippingCity;
                                subeGonderim.Aktif = true;
                                subeGonderim.SirketKodu = SirketNo;
                                subeGonderim.Ozelkod1 = "Hepsiburada Entegrasyon";
                                // The branch belongs to the customer found or created above, which
                                // is why that customer was saved first.
                                subeGonderim.CariId = mevcutCari.CariId;
                                erp.CariSube.Add(subeGonderim);
                                // Saved at once so that CariSubeId exists for the header.
                                erp.SaveChanges();
                                string mesaj = "Sunucu Servisi |  Teslim Adresi Eklendi." + mevcutCari.Adi +
                                          " Şube :" + subeGonderim.Adi;

                                EticaretUtility.LogYaz(mesaj, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);

                            }
                            #region sipariş ekleme

                            // The order header is saved before its lines so that SiparisId exists
                            // for them. Its amounts are provisional here and are replaced by the
                            // line sums further down.
                            sipkontrol = new Siparisler();
                            // GerceklesmeDurumu and Durumu start at 0, so the order begins with
                            // nothing fulfilled.
                            sipkontrol.GerceklesmeDurumu = 0;
                            sipkontrol.GizliBelge = false;
                            // The header points at the delivery branch, not at the customer's
                            // billing address.
                            sipkontrol.CariSubeId = subeGonderim.CariSubeId;
                            // This is null when the company has no warehouse with code 0.
                            sipkontrol.AmbarId = Ambar?.ID;
                            sipkontrol.BelgeNo = belgeNo;
                            sipkontrol.BolumKodu = "0";
                            sipkontrol.PlasiyerId = 0;
                            sipkontrol.GizliBelge = false;
                            // A totalPrice that cannot be converted leaves Brut at its default.
                            // The header totals are replaced after the lines in any case.
                            try
                            {
                                // The API total is provisional: the totals are overwritten later.
                                sipkontrol.Brut = Convert.ToDecimal(order.totalPrice);
                            }
                            catch { }
                            sipkontrol.CariId = mevcutCari.CariId;
                            sipkontrol.Durumu = 0;
                            sipkontrol.EkKdv = 0;
                            // GenelToplam, Net and DovizGenelToplam copy the provisional Brut. All
                            // of them are overwritten from the line sums later.
                            sipkontrol.GenelToplam = sipkontrol.Brut;
                            sipkontrol.Isk = 0;
                            sipkontrol.Kdv = 0;
                            sipkontrol.Masraf = 0;
                            sipkontrol.Net = sipkontrol.Brut;
                            // No is HB- plus the package number, for example HB-987654. The stock
                            // transfer later finds the order through this value.
                            sipkontrol.No = "HB-" + siparisNo;
                            sipkontrol.Ozelkod = "Pazaryeri Hepsiburada";
                            sipkontrol.SirketKodu = SirketNo;
                            // The order date is the import time, not the platform's orderDate.
                            // orderDate appears only in the tracking text.
                            sipkontrol.Tarih = bugun;
                            // Turu 2 is also written on every line of the order.
                            sipkontrol.Turu = 2;
                            sipkontrol.MiktarBrutKg = 0;
                            sipkontrol.MiktarNetKg = 0;
                            sipkontrol.MiktarHacimDs = 0;
                            // With a rate of 1 and currency type 1, the foreign-currency totals
                            // equal the local ones.
                            sipkontrol.DovizKuru = DOVIZ_KURU_TL;
                            sipkontrol.DovizTuru = 1;
                            sipkontrol.DovizGenelToplam = sipkontrol.GenelToplam;
                            sipkontrol.MobilSiparis = false;
                            sipkontrol.MobilSistemeGelisTarihi = bugun;
                            // The order is stored as already approved.
                            sipkontrol.Onaylandi = true;
                            sipkontrol.EklemeZamani = bugun;
                            sipkontrol.EkleyenKullaniciAdiSoyadi = "Hepsiburada Entegrasyon";
                            sipkontrol.EkleyenKullaniciId = 0;
                            // These two fields are the keys that the duplicate check at the top of
                            // the loop looks for.
                            sipkontrol.PazarYeriTipi = (int)EticaretPlatformu.Hepsiburada;
                            sipkontrol.PazarYeriId = siparisNo;
                            erp.Siparisler.Add(sipkontrol);
                            // This save assigns SiparisId, which every detail line below needs.
                            erp.SaveChanges();
                            // From here until the totals are saved, a failure hands this header to
                            // YarimSiparisSil in the catch.
                            yarimSiparis = sipkontrol;

                            // Running sums over product lines, bundle rows and the shipping line.
                            // They replace the provisional header amounts at the end.
                            decimal ToplamNet = 0;
                            decimal ToplamGenelTutar = 0;
                            decimal ToplamKdv = 0;
                            // Every item of the package becomes one order line, or several lines
                            // when its product is a bundle.
                            foreach (var item in order.items)
                            {
                                // 1) Önce HB SKU ile dene (hbSku)
                                Malzeme malzeme = null;
                                // Both keys are trimmed and turned from null into empty strings
                                // before they are used in queries and stored on new products.
                                var barkod = item.productBarcode?.Trim() ?? "";
                                var hbSku = item.hbSku?.Trim() ?? "";
                                // The platform's product name is used for a new product and as the
                                // line description.
                                string malzemeAdi = item.productName;
                                // int.Parse here throws for a non-integer VAT rate and aborts the
                                // batch. The guarded parse below is what feeds the lines.
                                int KdvOraniSayi = int.Parse(item.vatRate.ToString());
                                // Products are searched by HB SKU first, then by barcode on the
                                // code and e-commerce barcode fields, then through the barcode
                                // table. The barcode table step accepts only active products.
                                malzeme = erp.Malzemeler.Where(x => (x.Kodu == hbSku || x.PazarYeriHepsiBuradaSku == hbSku) && x.SirketKodu == SirketNo).FirstOrDefault();
                                // The next lookup falls back to the barcode, matched against the
                                // product code and the first e-commerce barcode.
                                if (malzeme == null)
                                {
                                    malzeme = erp.Malzemeler.Where(x => (x.Kodu == barkod || x.EticaretBarkod1 == barkod) && x.SirketKodu == SirketNo).FirstOrDefault();
                                }
                                if (malzeme == null)
                                {
                                    // Last, the barcode table is searched, and a hit leads back to
                                    // a product through its MalzemeId.
                                    var malzemebarkodu = erp.MalzemeBarkodlari.Where(x => x.Barkod == barkod && x.SirketKodu == SirketNo).FirstOrDefault();
                                    if (malzemebarkodu != null)
                                    {
                                        // Only an active product is taken from the barcode table.
                                        // A barcode row that belongs to an inactive product leads
                                        // to a new product being created.
                                        malzeme = erp.Malzemeler.Where(m => m.SirketKodu == SirketNo && m.MalzemeId == malzemebarkodu.MalzemeId && (bool)m.Aktif).FirstOrDefault();
                                    }
                                }
                                if (malzeme == null)
                                {
                                    // No lookup matched, so a product is created with the barcode
                                    // as its code and this item's VAT rate for both sale and
                                    // purchase.
                                    malzeme = new Malzeme();
                                    malzeme.Kodu = barkod;
                                    malzeme.Adi = malzemeAdi;
                                    malzeme.SirketKodu = SirketNo;
                                    malzeme.Kdv = KdvOraniSayi;
                                    malzeme.AlisKdv = KdvOraniSayi;
                                    // Turu 0 is a plain product, so a product created here never
                                    // takes the bundle branch below.
                                    malzeme.Turu = 0;
                                    malzeme.Brm1BrutKg = 0;
                                    malzeme.Brm1 = "Adet";
                                    malzeme.EklemeZamani = bugun;
                                    malzeme.EkleyenKullaniciAdiSoyadi = "Hepsiburada Entegrasyon";
                                    malzeme.EkVergiOrani = 0;
                                    malzeme.EkVergiOraniAlis = 0;
                                    // Unit multipliers 2 to 4 are 1, and all weights, volumes and
                                    // dimensions are 0.
                                    malzeme.Brm2Carpan = DOVIZ_KURU_TL;
                                    malzeme.Brm2Hacim = 0;
                                    malzeme.Brm2NetKg = 0;
                                    malzeme.Brm3 = "";
                                    malzeme.Brm2 = "";
                                    malzeme.Brm3BrutKg = 0;
                                    malzeme.Brm3Carpan = DOVIZ_KURU_TL;
                                    malzeme.Brm3Hacim = 0;
                                    malzeme.Brm3NetKg = 0;
                                    malzeme.Brm4Carpan = DOVIZ_KURU_TL;
                                    malzeme.Brm4Hacim = 0;
                                    malzeme.Brm4NetKg = 0;
                                    malzeme.Brm1BrutKg = 0;
                                    malzeme.Brm1Hacim = 0;
                                    malzeme.Brm1NetKg = 0;
                                    malzeme.En = 0;
                                    malzeme.Boy = 0;
                                    malzeme.Yukseklik = 0;
                                    malzeme.Aktif = true;
                                    // Storing the barcode and SKU on the new product lets the
                                    // first two lookups find it on the next import.
                                    malzeme.EticaretBarkod1 = barkod;
                                    malzeme.PazarYeriHepsiBuradaSku = hbSku;
                                    // The new product is flagged for Hepsiburada and marked as on
                                    // sale.
                                    malzeme.PazarYeriGonderHepsiburada = true;
                                    malzeme.EkAlan2 = "0";
                                    malzeme.Ozelkod2 = HepsiburadaUrunDurumu.Satista;
                                    erp.Malzemeler.Add(malzeme);
                                    // Saved first so that MalzemeId exists for the barcode row
                                    // that follows.
                                    erp.SaveChanges();
                                    // The barcode row is added so that the barcode-table lookup
                                    // also finds this product on later imports.
                                    MalzemeBarkodlari malzemebarkodu = new MalzemeBarkodlari { Barkod = barkod, BirimSira = 1, MalzemeId = malzeme.MalzemeId, Fiyat = null, SirketKodu = SirketNo }; erp.MalzemeBarkodlari.Add(malzemebarkodu);
                                    // Saves the barcode row, which has unit order 1 and no price.
                                    erp.SaveChanges();
                                    string mesaj = "Sunucu Servisi | Malzeme Eklendi." +
                                                   "Malzeme Adı:" + malzeme.Adi +
                                                   " Malzeme Kodu:" + malzeme.Kodu +
                                                   " Hepsiburada Kodu:" + hbSku +
                                                   " Hepsiburada Barkod:" + barkod;

                                    // Logs the new product together with both platform keys.
                                    EticaretUtility.LogYaz(mesaj, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                                }
                                else
                                {
                                    // Existing products are only filled in where the SKU or
                                    // barcode is empty. Values already set are never overwritten.
                                    malzeme = erp.Malzemeler.Where(x => x.MalzemeId == malzeme.MalzemeId).FirstOrDefault();
                                    // The product is flagged for Hepsiburada whatever its earlier
                                    // setting was.
                                    malzeme.PazarYeriGonderHepsiburada = true;
                                    if (string.IsNullOrWhiteSpace(malzeme.PazarYeriHepsiBuradaSku))
                                    {
                                        malzeme.PazarYeriHepsiBuradaSku = hbSku;
                                    }
                                    if (string.IsNullOrWhiteSpace(malzeme.EticaretBarkod1))
                                    {
                                        malzeme.EticaretBarkod1 = barkod;
                                    }
                                    // The edit time and editor name record this import as the last
                                    // change.
                                    malzeme.DuzeltmeZamani = bugun;
                                    malzeme.DuzeltenKullaniciId = 0;
                                    malzeme.DuzeltenKullaniciAdiSoyadi = "Hepsiburada Entegrasyon";
                                    // Saves the filled-in fields before the update is logged.
                                    erp.SaveChanges();
                                    var mesaj = $"Sunucu Servisi |  Malzeme Güncellendi." +
                                                 $"Malzeme Id:{malzeme.MalzemeId} " +
                                                 $"Malzeme Adı:{malzeme.Adi} " +
                                                 $"Hepsiburada Kodu:{hbSku} " +
                                                 $"Hepsiburada Barkod:{barkod}";

                                    EticaretUtility.LogYaz(mesaj, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                                }
                                // These steps run for new and existing products alike. Ozelkod2 is
                                // set to on sale on every import, so a product found with another
                                // status is switched back.
                                malzeme.PazarYeriGonderHepsiburada = true;
                                if (string.IsNullOrWhiteSpace(malzeme.PazarYeriHepsiBuradaSku))
                                {
                                    malzeme.PazarYeriHepsiBuradaSku = hbSku;
                                }
                                malzeme.Ozelkod2 = HepsiburadaUrunDurumu.Satista;
                                // Saves the platform flag and status before the lines are built.
                                erp.SaveChanges();

                                // A VAT rate that does not parse as an integer gives 0 here, so
                                // such a line would be priced without VAT.
                                int KdvOran = 0;
                                try
                                {
                                    KdvOran = int.Parse(item.vatRate.ToString());
                                }
                                catch
                                {
                                    KdvOran = 0;
                                }
                                // Type 11 is a bundle. The bundle itself becomes the first row,
                                // followed by one row per component. Only that first row carries
                                // the price, so the order total equals the bundle price once.
                                if (malzeme != null && malzeme.Turu == 11)
                                {
                                    // The component rows of the bundle are loaded into a list so
                                    // that the bundle row can be put in front of them.
                                    var koli = erp.MalzemeKarmaKoliDetaylari.Where(x => x.MalzemeId == malzeme.MalzemeId && x.SirketKodu == SirketNo).ToList();
                                    // This synthetic row at index 0 stands for the bundle itself.
                                    // It points at its own MalzemeId and has AnaMiktari 1, so the
                                    // i == 0 branch below prices it.
                                    koli.Insert(0, new MalzemeKarmaKoliDetaylari() { MalzemeId = malzeme.MalzemeId, AnaMiktari = 1, Aciklama = "Ana Koli" + malzeme.Adi, Brm = malzeme.Brm1, BrmCarpani = 1, BrmSira = 1, KarmaKoliMalzemeId = malzeme.MalzemeId, Miktar = 1, Oran = 0, SirketKodu = SirketNo });

                                    // Each row, the bundle first and then the components in query
                                    // order, becomes one order line.
                                    for (int i = 0; i < koli.Count(); i++)
                                    {
                                        SiparisDetaylari detay = new SiparisDetaylari();
                                        MalzemeKarmaKoliDetaylari koliGelen = koli[i];
                                        // Every row is marked as a bundle line. KarmaKoliId holds
                                        // the bundle's own id on all of them, which ties the
                                        // component lines to the bundle line.
                                        detay.KarmaKoliKalemi = true;
                                        detay.KarmaKoliId = koliGelen.MalzemeId;
                                        // Aciklama5 keeps the platform line-item id on every row
                                        // of the bundle, as it does on plain lines.
                                        detay.Aciklama5 = item.lineItemId;
                                        // An inactive or missing component is written with
                                        // MalzemeId 0 and only the product name as its
                                        // description.
                                        var malzemekoli = erp.Malzemeler.Where(x => x.MalzemeId == koliGelen.KarmaKoliMalzemeId && x.SirketKodu == SirketNo && x.Aktif == true).FirstOrDefault();
                                        // For the first row the lookup finds the bundle itself, so
                                        // the bundle keeps its own id only while it is active.
                                        if (malzemekoli != null)
                                        {
                                            // KarmaKoliMalzemeId is the component's product id, or
                                            // the bundle's own id on the first row.
                                            detay.MalzemeId = koliGelen.KarmaKoliMalzemeId;
                                            // The description joins the platform product name and
                                            // the component's ERP name.
                                            detay.Aciklama = item.productName + " Koli Detay:" + malzemekoli.Adi;
                                        }
                                        else
                                        {
                                            detay.MalzemeId = 0;
                                            detay.Aciklama = item.productName;
                                        }
                                        // For customers outside TR, origin country and GTIP code
                                        // are appended to the description when the product has
                                        // them.
                                        if (mevcutCari.Ulke != "TR" && !string.IsNullOrEmpty(malzeme.UretimYeriUlke))
                                        {
                                            detay.Aciklama = detay.Aciklama + " Menşei:" + malzeme.UretimYeriUlke;
                                        }
                                        if (mevcutCari.Ulke != "TR" && !string.IsNullOrEmpty(malzeme.GtipKodu))
                                        {
                                            detay.Aciklama = detay.Aciklama + " Gtip Kodu:" + malzeme.GtipKodu;
                                        }
                                        // Nothing new has been added to the context at this point.
                                        // The detail row is saved later together with the others.
                                        erp.SaveChanges();
                                        // Lines take the code of the batch warehouse, or "0" when
                                        // none was found.
                                        if (Ambar != null)
                                        {
                                            detay.AmbarKodu = Ambar.AmbarKodu;
                                        }
                                        else { detay.AmbarKodu = "0"; }
                                        detay.TeklifDetayId = 0;
                                        // Date and number come from the header, so all lines match
                                        // it.
                                        detay.Tarih = sipkontrol.Tarih;
                                        detay.No = sipkontrol.No;
                                        // Component quantity is the ordered quantity times the
                                        // component's per-bundle amount. For example, 2 bundles
                                        // holding 3 units each give 6.
                                        detay.AnaMiktari = item.quantity * koliGelen.AnaMiktari;
                                        // Miktar equals AnaMiktari because the unit multiplier is
                                        // 1.
                                        detay.Miktar = item.quantity * koliGelen.AnaMiktari;
                                        // SiparisId exists because the header was saved before the
                                        // item loop.
                                        detay.SiparisId = sipkontrol.SiparisId;
                                        // Nothing is fulfilled yet, so both fulfilled quantities
                                        // start at 0.
                                        detay.GerceklesenMiktar = 0;
                                        detay.GerceklesenAnaMiktar = 0;
                                        // GirisCikisKodu -1 is written on every line of this
                                        // import.
                                        detay.GirisCikisKodu = -1;
                                        detay.Masraf = 0;
                                        detay.BrmCarpani = DOVIZ_KURU_TL;
                                        detay.BrmSira = 1;
                                        detay.BolumKodu = sipkontrol.BolumKodu;
                                        // malzeme is never null inside the bundle branch, so the
                                        // unit comes from the row: the bundle's Brm1 on the first
                                        // row, the stored unit on components.
                                        if (malzeme != null)
                                        {
                                            detay.Brm = koliGelen.Brm;
                                        }
                                        else
                                        {
                                            detay.Brm = "Adet";
                                        }
                                        // The line total is split over the quantity and then VAT
                                        // is removed. For example, a total of 240 with quantity 2
                                        // at 20% gives 120 gross, so 100 net per unit.
                                        if (i == 0)
                                        {
                                            // totalPrice.amount is the whole line total, not a
                                            // unit price.
                                            decimal fiyat = Convert.ToDecimal(item.totalPrice.amount);
                                            // On the first row this equals the ordered quantity,
                                            // because its AnaMiktari is 1. A quantity of 0 makes
                                            // the division throw and ends the batch.
                                            decimal BrutMiktar = detay.AnaMiktari.Value;
                                            decimal BrmFiyat = EticaretUtility.KdvAyirNetGetir(fiyat / BrutMiktar, KdvOran);

                                            detay.BrmFiyati = BrmFiyat;
                                            // Brut is the net unit price times the quantity, which
                                            // gives 200 in the 240 example above.
                                            detay.Brut = detay.BrmFiyati * detay.Miktar;
                                            detay.EkKdv = 0;
                                            // The line rate is the guarded parse of the item rate,
                                            // or 0 when it did not parse.
                                            detay.KdvOran = KdvOran;

                                            detay.GirisCikisKodu = -1;
                                            // No discounts apply to the priced bundle row.
                                            detay.Isk1 = 0;
                                            detay.Isk2 = 0;
                                            detay.Isk3 = 0;
                                            detay.Isk4 = 0;
                                            detay.Isk5 = 0;
                                            detay.Isk6 = 0;
                                            detay.IskTutari = 0;
                                            // The net is scaled up by (100 + rate) / 100 to get
                                            // the gross. At a 20% rate, 100 becomes 120, which
                                            // leaves 20 VAT on the next line.
                                            detay.GenelTutar = (BrmFiyat * detay.Miktar) * ((YUZDE + detay.KdvOran) / YUZDE);
                                            detay.Net = (BrmFiyat * detay.Miktar);

                                            detay.Kdv = detay.GenelTutar.Value - detay.Net.Value;
                                        }
                                        else
                                        {
                                            // Components carry a nominal unit price of 0.001 with
                                            // a 100% first discount, so each one has a tiny Brut
                                            // that the discount cancels. For example, 6 units give
                                            // Brut 0.006 and a discount of 0.006, with GenelTutar,
                                            // Net and Kdv of 0.
                                            detay.BrmFiyati = 0.001m;
                                            detay.Brut = detay.BrmFiyati * detay.Miktar;
                                            detay.EkKdv = 0;
                                            detay.KdvOran = KdvOran;
                                            // An Isk1 of YUZDE is a 100 percent discount.
                                            detay.Isk1 = YUZDE;
                                            detay.Isk1Tutar = detay.BrmFiyati * detay.Miktar;
                                            detay.IskTutari = detay.BrmFiyati * detay.Miktar;
                                            detay.Isk2 = 0;
                                            detay.Isk3 = 0;
                                            detay.Isk4 = 0;
                                            detay.Isk5 = 0;
                                            detay.Isk6 = 0;
                                            // Zero amounts keep the component rows out of the
                                            // order total.
                                            detay.GenelTutar = 0;
                                            detay.Net = 0;
                                            detay.Kdv = 0;
                                        }
                                        // The line copies the company and document type of the
                                        // header.
                                        detay.SirketKodu = sipkontrol.SirketKodu;
                                        detay.Turu = 2;
                                        detay.DovizTuru = 1;
                                        detay.DovizKuru = DOVIZ_KURU_TL;
                                        // With a rate of 1, the foreign-currency unit price and
                                        // total copy the local ones.
                                        detay.DovizBirimFiyat = detay.BrmFiyati;
                                        detay.DovizGenelTutar = detay.GenelTutar;
                                        // The line is only added here. It is saved with the rest
                                        // of the package after the item loop.
                                        erp.SiparisDetaylari.Add(detay);
                                        // Component rows add 0, so the bundle is counted once,
                                        // through its first row.
                                        ToplamNet += detay.Net.Value;
                                        ToplamGenelTutar += detay.GenelTutar.Value;
                                        ToplamKdv += detay.Kdv.Value;
                                    }
                                }
                                else
                                {
                                    // A plain product gives exactly one line.
                                    SiparisDetaylari detay = new SiparisDetaylari();
                                    detay.Aciklama5 = item.lineItemId;
                                    if (malzeme != null)
                                    {
                                        // The line points at the matched or created product and
                                        // uses the platform name, not the ERP name.
                                        detay.MalzemeId = malzeme.MalzemeId;
                                        detay.Aciklama = item.productName;
                                    }
                                    else
                                    {
                                        detay.MalzemeId = 0;
                                        detay.Aciklama = item.productName;
                                    }
                                    // As on bundle rows, customers outside TR get origin and GTIP
                                    // text appended when the product has it.
                                    if (mevcutCari.Ulke != "TR" && !string.IsNullOrEmpty(malzeme.UretimYeriUlke))
                                    {
                                        detay.Aciklama = detay.Aciklama + " Menşei:" + malzeme.UretimYeriUlke;
                                    }
                                    if (mevcutCari.Ulke != "TR" && !string.IsNullOrEmpty(malzeme.GtipKodu))
                                    {
                                        detay.Aciklama = detay.Aciklama + " Gtip Kodu:" + malzeme.GtipKodu;
                                    }
                                    erp.SaveChanges();
                                    // Lines take the code of the batch warehouse, or "0" when none
                                    // was found.
                                    if (Ambar != null)
                                    {
                                        detay.AmbarKodu = Ambar.AmbarKodu;
                                    }
                                    else { detay.AmbarKodu = "0"; }
                                    detay.TeklifDetayId = 0;
                                    detay.Tarih = sipkontrol.Tarih;
                                    detay.No = sipkontrol.No;
                                    // The quantity is taken as it comes, with unit order 1 and
                                    // multiplier 1, so no unit conversion happens.
                                    detay.AnaMiktari = item.quantity;
                                    detay.SiparisId = sipkontrol.SiparisId;
                                    detay.GerceklesenMiktar = 0;
                                    detay.GerceklesenAnaMiktar = 0;
                                    detay.BolumKodu = sipkontrol.BolumKodu;
                                    if (malzeme != null)
                                    {
                                        // The line unit is the product's first unit, which is Adet
                                        // for a product created here.
                                        detay.Brm = malzeme.Brm1;
                                    }
                                    else
                                    {
                                        detay.Brm = "Adet";
                                    }
                                    // price.amount is taken as a VAT-inclusive unit price. For
                                    // example, 120 at 20% gives a net unit price of 100.
                                    decimal fiyat = EticaretUtility.KdvAyirNetGetir(Convert.ToDecimal(item.price.amount), KdvOran);
                                    detay.BrmCarpani = DOVIZ_KURU_TL;
                                    // BrmFiyati holds the net unit price, 100 in the example
                                    // above.
                                    detay.BrmFiyati = fiyat;
                                    detay.Miktar = item.quantity;
                                    detay.BrmSira = 1;
                                    // This first Brut, the net unit price times the quantity, is
                                    // replaced by Net a few lines down.
                                    detay.Brut = detay.BrmFiyati * detay.Miktar;
                                    detay.EkKdv = 0;
                                    detay.KdvOran = KdvOran;
                                    // Gross is the unit price times the quantity. Net is then
                                    // derived from that gross, and Brut is replaced by Net. For
                                    // example, 120 × 3 = 360 gross, 300 net and 60 VAT.
                                    detay.GenelTutar = Convert.ToDecimal(item.price.amount) * detay.Miktar;
                                    detay.GirisCikisKodu = -1;
                                    detay.Isk1 = 0;
                                    detay.Isk2 = 0;
                                    detay.Isk3 = 0;
                                    detay.Isk4 = 0;
                                    detay.Isk5 = 0;
                                    detay.Isk6 = 0;
                                    detay.IskTutari = 0;
                                    detay.Masraf = 0;
                                    detay.Net = EticaretUtility.KdvAyirNetGetir(detay.GenelTutar.Value, KdvOran);
                                    // Brut ends up equal to Net, so plain lines carry no separate
                                    // gross figure in Brut.
                                    detay.Brut = detay.Net;
                                    // VAT is the gross minus the net, 60 in the example above.
                                    detay.Kdv = detay.GenelTutar.Value - detay.Net.Value;

                                    detay.SirketKodu = sipkontrol.SirketKodu;
                                    detay.Turu = 2;
                                    detay.DovizTuru = 1;
                                    detay.DovizKuru = DOVIZ_KURU_TL;
                                    detay.DovizBirimFiyat = detay.BrmFiyati;
                                    detay.DovizGenelTutar = detay.GenelTutar;
                                    // The line is only added here and is saved together with the
                                    // other lines after the loop.
                                    erp.SiparisDetaylari.Add(detay);
                                    ToplamNet += detay.Net.Value;
                                    ToplamGenelTutar += detay.GenelTutar.Value;
                                    ToplamKdv += detay.Kdv.Value;
                                }
                            }
                            // All product and bundle lines of the package are saved here in one
                            // call.
                            erp.SaveChanges();
                            // A shipping total that does not convert to a number counts as 0, so
                            // no shipping line is written.
                            decimal Kargobedeli = 0;
                            try
                            {
                                Kargobedeli = Convert.ToDecimal(order.shippingTotalPrice);
                            }
                            catch
                            {
                                Kargobedeli = 0;
                            }
                            // Only a positive fee adds a line. A fee of 0 or below leaves the
                            // order without one.
                            if (Kargobedeli > 0)
                            {
                                // The fee includes VAT at the shipping product's rate, 20% for a
                                // newly created one. For example, 24 splits into 20 net and 4 VAT.
                                SiparisDetaylari detay = new SiparisDetaylari();
                                // The shipping line belongs to the same saved header as the
                                // product lines.
                                detay.SiparisId = sipkontrol.SiparisId;
                                // The shipping product is looked up by the code configured on the
                                // active company and is created on first use. An existing product
                                // keeps its own Kdv, which is used for the split and as the line
                                // rate.
                                Malzeme kargomalzeme = erp.Malzemeler.Where(m => m.SirketKodu == SirketNo && m.Kodu == MainData.AktifSirket.EticaretPazaryeriKargoMalzemeKodu).FirstOrDefault();
                                // The code comes from EticaretPazaryeriKargoMalzemeKodu on the
                                // active company, so once the shipping product exists, all
                                // packages share it.
                                if (kargomalzeme == null)
                                {
                                    kargomalzeme = new Malzeme();
                                    kargomalzeme.Kodu = MainData.AktifSirket.EticaretPazaryeriKargoMalzemeKodu;
                                    // The new shipping product gets a fixed name, the rate
                                    // KARGO_KDV_ORANI and Turu 4.
                                    kargomalzeme.Adi = "KARGO HiZMET BEDELi";
                                    kargomalzeme.Aciklama1 = "";
                                    kargomalzeme.BolumKodu = "0";
                                    kargomalzeme.SirketKodu = SirketNo;
                                    kargomalzeme.Kdv = KARGO_KDV_ORANI;
                                    kargomalzeme.Turu = 4;
                                    kargomalzeme.Brm1BrutKg = 0;
                                    kargomalzeme.Brm1 = "Adet";
                                    // This creation time reads the clock again instead of using
                                    // bugun.
                                    kargomalzeme.EklemeZamani = DateTime.Now;
                                    kargomalzeme.EkleyenKullaniciAdiSoyadi = "Hepsiburada Entegrasyon";
                                    kargomalzeme.EkVergiOrani = 0;
                                    kargomalzeme.EkVergiOraniAlis = 0;
                                    kargomalzeme.Brm2Carpan = DOVIZ_KURU_TL;
                                    kargomalzeme.Brm2Hacim = 0;
                                    kargomalzeme.Brm2NetKg = 0;
                                    kargomalzeme.Brm3 = "";
                                    kargomalzeme.Brm2 = "";
                                    kargomalzeme.Brm3BrutKg = 0;
                                    kargomalzeme.Brm3Carpan = DOVIZ_KURU_TL;
                                    kargomalzeme.Brm3Hacim = 0;
                                    kargomalzeme.Brm3NetKg = 0;
                                    kargomalzeme.Brm4Carpan = DOVIZ_KURU_TL;
                                    kargomalzeme.Brm4Hacim = 0;
                                    kargomalzeme.Brm4NetKg = 0;
                                    kargomalzeme.Brm1BrutKg = 0;
                                    kargomalzeme.Brm1Hacim = 0;
                                    kargomalzeme.Brm1NetKg = 0;
                                    kargomalzeme.En = 0;
                                    kargomalzeme.Boy = 0;
                                    kargomalzeme.Yukseklik = 0;
                                    kargomalzeme.Aktif = true;
                                    erp.Malzemeler.Add(kargomalzeme);
                                    // Saved at once so that MalzemeId exists for the shipping
                                    // line.
                                    erp.SaveChanges();
                                }
                                // A product without a Kdv value is split at KARGO_KDV_ORANI.
                                decimal KargobedeliHaric = EticaretUtility.KdvAyirNetGetir(Kargobedeli, kargomalzeme.Kdv ?? KARGO_KDV_ORANI);
                                detay.MalzemeId = kargomalzeme.MalzemeId;
                                detay.Brm = kargomalzeme.Brm1;
                                // The line description is fixed, whatever the product is named.
                                detay.Aciklama = "KARGO BEDELİ";
                                if (Ambar != null)
                                {
                                    detay.AmbarKodu = Ambar.AmbarKodu;
                                }
                                else { detay.AmbarKodu = "0"; }
                                detay.TeklifDetayId = 0;
                                detay.Tarih = sipkontrol.Tarih;
                                detay.No = sipkontrol.No;
                                // AnaMiktari and Miktar use DOVIZ_KURU_TL, so the shipping line
                                // always has a quantity of 1.
                                detay.AnaMiktari = DOVIZ_KURU_TL;
                                detay.SiparisId = sipkontrol.SiparisId;
                                detay.GerceklesenMiktar = 0;
                                detay.GerceklesenAnaMiktar = 0;
                                detay.BolumKodu = sipkontrol.BolumKodu;
                                // KdvOran is the product's own Kdv and can be null, while the
                                // split above falls back to KARGO_KDV_ORANI in that case.
                                detay.KdvOran = kargomalzeme.Kdv;
                                detay.BrmCarpani = DOVIZ_KURU_TL;
                                // With a quantity of 1, the unit price, Brut and Net all equal the
                                // net fee, 20 in the 24 example, while GenelTutar keeps the full
                                // 24.
                                detay.BrmFiyati = KargobedeliHaric;
                                detay.Miktar = DOVIZ_KURU_TL;
                                detay.BrmSira = 1;
                                detay.Brut = KargobedeliHaric;
                                detay.EkKdv = 0;
                                detay.Kdv = Kargobedeli - KargobedeliHaric;
                                detay.Net = KargobedeliHaric;
                                detay.GenelTutar = Kargobedeli;
                                detay.GirisCikisKodu = -1;
                                detay.Isk1 = 0;
                                detay.Isk2 = 0;
                                detay.Isk3 = 0;
                                detay.Isk4 = 0;
                                detay.Isk5 = 0;
                                detay.Isk6 = 0;
                                detay.IskTutari = 0;
                                detay.SirketKodu = sipkontrol.SirketKodu;
                                detay.Turu = 2;
                                detay.Masraf = 0;
                                // RezerveEdilsin is set, to false, only on the shipping line.
                                detay.RezerveEdilsin = false;
                                detay.DovizKuru = DOVIZ_KURU_TL;
                                detay.DovizTuru = 1;
                                // The foreign-currency amounts of the shipping line are left at 0,
                                // unlike the product lines, which copy the local amounts.
                                detay.DovizGenelTutar = 0;
                                detay.DovizBirimFiyat = 0;
                                // The line is only added here. The totals save below writes it.
                                erp.SiparisDetaylari.Add(detay);
                                // The shipping amounts join the running sums, so the header totals
                                // include the fee.
                                ToplamNet += detay.Net.Value;
                                ToplamGenelTutar += detay.GenelTutar.Value;
                                ToplamKdv += detay.Kdv.Value;
                            }
                            // The header totals come only from the lines written above: product
                            // lines, bundle rows and the shipping fee. Brut is set to the net sum,
                            // not to a gross figure.
                            sipkontrol.GenelToplam = ToplamGenelTutar;
                            sipkontrol.Net = ToplamNet;
                            sipkontrol.Kdv = ToplamKdv;
                            sipkontrol.Brut = ToplamNet;
                            // One save writes the shipping line and the final header totals
                            // together.
                            erp.SaveChanges();
                            // The order is now complete, so a later failure in this batch no
                            // longer hands it to YarimSiparisSil.
                            yarimSiparis = null;
                            #endregion sipariş ekleme
                            #region virman(eticaret depoya çıkış) kaydetme

                            // The stock transfer is built from the order number, so it has to run
                            // after the order and all its lines are saved. A non-null result is
                            // only logged.
                            var sonuc = EticaretUtility.EticaretSiparisVirmanOlustur(sipkontrol.No, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                            // A non-null result is logged as information, not as an error, and the
                            // batch goes on.
                            if (sonuc != null)
                            {
                                EticaretUtility.LogYaz(sonuc, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                            }

                            #endregion virman(eticaret depoya çıkış) kaydetme
                            // The success message shows the order number and the import date in
                            // dd.MM.yyyy form.
                            string mesajSiparis = $"Sunucu Servisi |  Sipariş geldi." +
                                           $"Sipariş Eklendi. Sipariş No: {sipkontrol.No}, " +
                                           $"Tarih: {sipkontrol.Tarih:dd.MM.yyyy}";

                            EticaretUtility.LogYaz(mesajSiparis, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        }
                        // Kargo takip bilgileri her zaman güncellenir (mevcut siparişlerde de)
                        sipkontrol.Aciklama = string.Format("Paket No: {0}, Sipariş Tarihi: {1:dd.MM.yyyy}, Sipariş No: {2}, ", order.packageNumber, order.orderDate, siparisKodu)
                        + "Kargo Firması: " + order.cargoCompany + ", Kargo Takip No: " + order.barcode;
                        // The description is replaced, not appended to, on every run, so it always
                        // shows the carrier and barcode from the latest fetch. For a new order
                        // this is one more save after the totals.
                        erp.SaveChanges();
                    }
                }
                catch (Exception ex)
                {
                    // The message carries the full exception text, stack trace included, as
                    // ex.ToString gives it.
                    var mesaj = "Sunucu Servisi |  Sipariş Erpye Kaydetme Hatası." +
                                "Hata Detayı:" + ex.ToString();
                    // Logged under the error category, unlike the information messages above.
                    EticaretUtility.LogYaz(mesaj, EticaretLogKategori.Hata, EticaretPlatformu.Hepsiburada, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                    // yarimSiparis is non-null only when the failure came after a header save and
                    // before its totals save. The same context that failed is passed along.
                    EticaretUtility.YarimSiparisSil(erp, yarimSiparis);
                }
            }
        }
    }
}
