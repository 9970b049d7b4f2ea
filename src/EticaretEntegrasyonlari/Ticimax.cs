/*
 * Moves data both ways between the ERP database and a Ticimax shop through the shop's SOAP order
 * and product services. Orders are fetched newest first in pages of 100 from a start date, then
 * turned into ERP customers, delivery branches, items, order headers, order lines and a cargo
 * line; for orders already imported, only a shop cancellation is carried over. Shop products are
 * paged in and matched to, or created as, ERP items with barcodes, stock text and price. Stock and
 * price changes are pushed back per variant, and ERP items marked with TicimaxUrunId "-1" are
 * created in the shop. Every service call uses the URL and member code copied from the active
 * company at construction, and each writing method takes its context from MainData.SirketErpEntity
 * inside a using block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ErpEntityLibrary;
using SyriNix.Helpers;
using SyriNix.TicimaxSiparisService;
using SyriNix.TicimaxUrunService;

namespace SyriNix.EticaretEntegrasyonlari
{
    /// <summary>
    /// Service clients are created inside the methods rather than kept on the instance, so the only
    /// state shared between calls is MainData and the two connection strings.
    /// </summary>
    class Ticimax
    {

        /// <summary>
        /// Supplies the active company, the active user written into every log entry, and the ERP
        /// context. The constructor reads AktifSirket from it at once, so a null MainData or
        /// company fails at construction.
        /// </summary>
        public MainData MainData { get; set; }

        /// <summary>
        /// Copies the shop base URL and member code once. Later changes to the company's settings
        /// do not reach an existing instance, which keeps using the copied values for every client
        /// and request.
        /// </summary>
        public Ticimax(MainData mainData)
        {
            MainData = mainData;
            _ticimaxuyekodu = MainData.AktifSirket.TicimaxUyeKodu;
            _ticimaxurl = MainData.AktifSirket.TicimaxUrl;
        }
        /// <summary>
        /// Member code passed as the first argument of every order and product service call. Field
        /// initializers run before the constructor body, so the constructor's value replaces this
        /// one; a null company setting leaves it null, which the blank checks in SiparisleriAl and
        /// UrunleriSorgulaVeAl treat like empty.
        /// </summary>
        public string _ticimaxuyekodu = "";
        /// <summary>
        /// Base address of the shop. Each client appends a service path beginning with a slash, so
        /// a trailing slash here gives a doubled slash in the endpoint address.
        /// </summary>
        public string _ticimaxurl = "";

      
        /// <summary>
        /// Fetches one page of up to 100 orders for page index i, dated from the start of
        /// baslangictarihi's day up to the start of tomorrow. BaslangicIndex is i × 100, so i = 2
        /// asks for records 200 to 299 of the list sorted by Id descending. Any failure, from
        /// building the client to the call itself, is logged and becomes a null result, which
        /// SiparisleriAl handles like an empty page.
        /// </summary>
        public async Task<List<WebSiparis>> GetTicimaxSiparisler(DateTime baslangictarihi, int i)
        {
            try
            {
                // Captured once so the end bound is fixed for this request; its date plus one day
                // makes the range end at midnight after today, so orders placed today up to the
                // call fall inside it.
                DateTime dateTime = DateTime.Now;
                // The first argument names the endpoint configuration the client uses; only the
                // address is given here. A new client is created for every page.
                SiparisServisClient siparisServisClient = new SiparisServisClient("BasicHttpBinding_ISiparisServis", _ticimaxurl + "/Servis/SiparisServis.svc");
                // Only the two dates come from the arguments; every other filter value is fixed.
                // SiparisTarihiBas keeps only year, month and day, so a start of 14:30 on some day
                // becomes 00:00 of that day and earlier orders from the same day are included.
                WebSiparisFiltre filter = new WebSiparisFiltre()
                {
                    EntegrasyonAktarildi = -1,
                    EntegrasyonParams = new WebSiparisEntegrasyon()
                    {
                        AlanDeger = "",
                        Deger = "",
                        EntegrasyonKodu = "",
                        EntegrasyonParamsAktif = true,
                        TabloAlan = "",
                        Tanim = ""
                    },
                    IptalEdilmisUrunler = true,
                    FaturaNo = "",
                    OdemeDurumu = 1,
                    OdemeTipi = -1,
                    SiparisDurumu = -1,
                    SiparisID = -1,
                    SiparisKaynagi = "",
                    SiparisKodu = "",
                    SiparisTarihiBas = new DateTime(baslangictarihi.Year, baslangictarihi.Month, baslangictarihi.Day),
                    SiparisTarihiSon = dateTime.Date.AddDays(1),
                    StrSiparisDurumu = "",
                    TedarikciID = -1,
                    UyeID = -1,
                    SiparisNo = "",
                    UyeTelefon = ""
                };


                // Newest orders come first, so page 0 holds the 100 highest Ids. Because
                // SiparisleriAl reads at most 10 pages, a range with more than 1,000 matching
                // orders leaves the oldest of them unread in that run.
                WebSiparisSayfalama paging = new WebSiparisSayfalama
                {
                    BaslangicIndex = i * 100,
                    KayitSayisi = 100,
                    SiralamaDegeri = "Id",
                    SiralamaYonu = "Desc"
                };

                // The service returns an array that is copied to a list here. A null array makes
                // ToList throw, which lands in the catch below and so also gives null.
                List<WebSiparis> siparisListe = (await siparisServisClient.SelectSiparisAsync(_ticimaxuyekodu, filter, paging)).ToList();
                return siparisListe;
            }
            catch (Exception exception)
            {
                // The full exception text, stack trace included, goes into the error log, since
                // the caller only receives null.
                string log = "Sunucu Servisi | Ticimax Sipariş Getirme API'si çağrılırken hata oluştu.Hata Detayı:" + exception.ToString();
                EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                return null;
            }
        }


        /// <summary>
        /// Imports orders from siparisBaslangicTarih onward, page by page: each page is fetched,
        /// then written to the ERP before the next page is requested. Nothing happens while the URL
        /// or member code is blank. The loop ends after 10 pages, or earlier at the first page that
        /// is empty or failed.
        /// </summary>
        public async Task SiparisleriAl(DateTime siparisBaslangicTarih)
        {
            if (!String.IsNullOrWhiteSpace(_ticimaxurl) && !String.IsNullOrWhiteSpace(_ticimaxuyekodu))
            {
                for (int i = 0; i < 10; i++)
                {
                    // Awaited one page at a time, so a page is never fetched before the previous
                    // page's ERP writes have finished.
                    List<WebSiparis> res = await GetTicimaxSiparisler(siparisBaslangicTarih, i);
                    if (res != null && res.Count > 0)
                    {
                        // Runs synchronously and catches its own exceptions, so an error while
                        // saving one page does not stop the next page from being fetched.
                        SiparisleriErpKaydet(res);
                    }
                    else
                    {
                        // An empty page means the list is exhausted and a null page means the
                        // fetch failed; both end the import for this run.
                        break;
                    }
                }
            }
        }

  

        /// <summary>
        /// Writes each new shop order into the ERP. For each order it finds or creates the
        /// customer, the delivery branch and the products, then adds the order lines, the cargo
        /// line and the transfer records. For orders already imported, only cancellation (Durum 8)
        /// is applied. Saves happen many times per order, so a failure partway through can leave a
        /// customer, branch or product saved without the rest; the order's header and lines are
        /// removed then, so that the next run imports the order again.
        /// </summary>
        private void SiparisleriErpKaydet(List<WebSiparis> siparisler)
        {
            // Used as the exchange rate and also as the literal 1 for unit multipliers and the
            // cargo line quantity, since every document written here is in TL.
            int DOVIZ_KURU_TL = 1;
            // Divisor that turns a whole-number VAT rate into a fraction, and also the 100 percent
            // first discount on mixed-parcel component lines.
            int YUZDE = 100;
            // VAT rate given to a newly created cargo item, and the rate for the gross-to-net
            // split when the cargo item has none.
            int KARGO_KDV_ORANI = 20;
            // One timestamp for the whole page: every order, item and line created in this call
            // gets the same Tarih or EklemeZamani.
            var dt = DateTime.Now;

            // The context comes from MainData and is disposed when this block ends, after every
            // order of the page has been handled or the catch has run.
            using (Erp_EntitiyEntities erp = MainData.SirketErpEntity)
            {
                // The new header of the order in hand until its totals are saved.
                Siparisler yarimSiparis = null;
                try
                {
                    // The company's first warehouse row supplies AmbarId on headers and AmbarKodu
                    // on lines. With several rows and no ordering, the database decides which one
                    // is first; with none, lines get AmbarKodu "0".
                    MalzemeAmbarlari ambar = erp.MalzemeAmbarlari.FirstOrDefault(x => x.SirketKodu == MainData.AktifSirket.SirketKodu);
                    // Pages arrive newest first; sorting by ID ascending makes the orders of a
                    // page enter the ERP in shop ID order.
                    siparisler = siparisler.OrderBy(x => x.ID).ToList();
                    foreach (var siparis in siparisler)
                    {
                        // The shop order ID as text is both the duplicate key kept in PazarYeriId
                        // and the base of the ERP document number: ID 51234 gives No "TCMX-51234".
                        string siparisid = siparis.ID.ToString();
                        string belgeno = "TCMX-" + siparisid;
                        var aciklama = "Ticimax:" + siparis.SiparisNo;
                        // This lookup is the only guard against importing an order twice. It
                        // matches on company, PazarYeriId and platform type, so the same ID from
                        // another platform does not collide.
                        Siparisler sipariserp = erp.Siparisler.FirstOrDefault(s => s.SirketKodu == MainData.AktifSirket.SirketKodu && s.PazarYeriId == siparisid && s.PazarYeriTipi == (int)EticaretPlatformu.Ticimax);
                        if (sipariserp == null)
                        {
                            // Every order of one shop member shares this code, which lets a repeat
                            // customer be found again through IstasyonKodu even when CariKoduGetir
                            // gave Kodu another value.
                            var Carikodu = "TCMX-" + siparis.UyeID;
                            var CariAdi = siparis.FaturaAdresi.FirmaAdi;
                            string CariVergiNo = "";
                            string CariTcNo = "";

                            // For a corporate billing address the shop's VergiNo is taken as a tax
                            // number; otherwise the same field is taken as a national ID number. A
                            // null value becomes empty, so neither string is null from here on.
                            if (siparis.FaturaAdresi.isKurumsal)
                                CariVergiNo = siparis.FaturaAdresi.VergiNo ?? "";
                            else
                                CariTcNo = siparis.FaturaAdresi.VergiNo ?? "";
                            Cari carierp = null;

                            // A customer with a tax number is matched on the member code and that
                            // number together. The member code may sit in Kodu or in IstasyonKodu,
                            // the two fields this method fills.
                            if (CariVergiNo != null && CariVergiNo.Trim() != "")
                            {
                                carierp = erp.Cariler.FirstOrDefault(c =>
                                           c.SirketKodu == MainData.AktifSirket.SirketKodu &&
                                           (c.Kodu == Carikodu || c.IstasyonKodu == Carikodu) &&
                                           c.VergiNo == CariVergiNo);
                            }
                            else if (CariTcNo != null && CariTcNo.Trim() != "" && CariTcNo.Trim() != "11111111111" && CariTcNo.Trim() != "22222222222")
                            {
                                carierp = erp.Cariler.FirstOrDefault(c =>
                                           c.SirketKodu == MainData.AktifSirket.SirketKodu &&
                                           (c.Kodu == Carikodu || c.IstasyonKodu == Carikodu) &&
                                           c.TckNo == CariTcNo);
                            }

                            // Fallback match on member code and name, ignoring case and spaces:
                            // "Ali Veli" and "aliveli" count as equal. This also runs when a
                            // number was given but no customer had it.
                            if (carierp == null)
                            {
                                carierp = erp.Cariler
                                            .FirstOrDefault(c => c.SirketKodu == MainData.AktifSirket.SirketKodu &&
                                                    (c.Kodu == Carikodu || c.IstasyonKodu == Carikodu) &&
                                                    c.Adi.ToLower().Replace(" ", string.Empty) == CariAdi.ToLower().Replace(" ", string.Empty));
                                if (carierp == null)
                                {
                                    // A new customer is opened from the billing address, with the
                                    // shop member and order names in SahisAdi and SahisSoyadi.
                                    carierp = new Cari();
                                    carierp.SirketKodu = MainData.AktifSirket.SirketKodu;
                                    carierp.Adi = CariAdi;
                                    // Kodu comes from EticaretUtility.CariKoduGetir, while
                                    // IstasyonKodu keeps the plain TCMX- member code that the
                                    // lookups above search on.
                                    carierp.Kodu = EticaretUtility.CariKoduGetir("TCMX-", siparis.UyeID.ToString(), MainData.AktifSirket.SirketKodu, MainData);
                                    carierp.IstasyonKodu = Carikodu;
                                    carierp.Adres = siparis.FaturaAdresi.Adres;
                                    carierp.Ilce = siparis.FaturaAdresi.Ilce;
                                    carierp.Il = siparis.FaturaAdresi.Il;
                                    carierp.SahisAdi = siparis.UyeAdi;
                                    carierp.SahisSoyadi = siparis.AdiSoyadi;
                                    // This value does not survive: the tax-number branch below
                                    // sets 1 and the other branch sets 0.
                                    carierp.SirketTuru = 3;
                                    carierp.Ulke = siparis.FaturaAdresi.Ulke.Tanim;
                                    // A blank country name defaults to Türkiye, which also decides
                                    // which placeholder ID number is used below.
                                    if (String.IsNullOrWhiteSpace(carierp.Ulke))
                                    {
                                        carierp.Ulke = "Türkiye";
                                    }
                                    // Corporate customers carry only a tax number; every other
                                    // customer gets an ID number, real or placeholder, and an
                                    // empty tax number.
                                    if (CariVergiNo.Trim() != "")
                                    {
                                        carierp.SirketTuru = 1;
                                        carierp.VergiNo = CariVergiNo;
                                    }
                                    else
                                    {
                                        carierp.SirketTuru = 0;
                                        carierp.VergiNo = "";
                                        // Without an ID number the customer gets 22222222222 when
                                        // the country is not Türkiye and 11111111111 otherwise; a
                                        // blank country counts as Türkiye because of the default
                                        // above.
                                        if (CariTcNo.Trim() == "")
                                            carierp.TckNo = carierp.Ulke != "Türkiye" ? "22222222222" : "11111111111";
                                        else
                                            carierp.TckNo = CariTcNo;

                                    }
                                    if (carierp.VergiNo == "" && carierp.TckNo == "")
                                    {
                                        carierp.SirketTuru = 0;
                                        carierp.TckNo = carierp.Ulke != "Türkiye" ? "22222222222" : "11111111111";
                                    }

                                    carierp.Email = "";
                                    carierp.EmailBform = "";
                                    carierp.Risklimit = 0;
                                    carierp.RutGunu = 0;
                                    carierp.Aktif = true;
                                    carierp.BildirimGunu = 0;
                                    // Marks customers that this import opened, so they can be told
                                    // apart from customers entered another way.
                                    carierp.Ozelkod1 = "Ticimax Oto Açılış.";
                                    carierp.Turu = 3;

                                    // Saved at once so CariId exists for the branch lookup and the
                                    // order header that follow.
                                    erp.Cariler.Add(carierp);
                                    erp.SaveChanges();
                                            string logCariEk = " Sunucu Servisi |  Cari Eklendi.Kodu:" + carierp.Kodu + " Adi:" + carierp.Adi;
                                    EticaretUtility.LogYaz(logCariEk, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);


                                }

                            }
                            // The branch code is per order, not per address, so each order gets
                            // its own delivery branch under the customer even when the address
                            // repeats.
                            var SevkAdresiKodu = "TCMX-" + siparis.ID;
                            // A branch with this code already exists when an earlier attempt at
                            // the same order failed after the branch was saved; it is reused
                            // instead of duplicated.
                            CariSube sube = erp.CariSube.FirstOrDefault(c => c.SirketKodu == MainData.AktifSirket.SirketKodu && c.CariId == carierp.CariId && c.Kodu == SevkAdresiKodu);
                            if (sube == null)
                            {

                                sube = new CariSube();
                                sube.Kodu = SevkAdresiKodu;
                                sube.Adi = siparis.TeslimatAdresi.AliciAdi;
                                sube.Adres = siparis.TeslimatAdresi.Adres;
                                sube.Ilce = siparis.TeslimatAdresi.Ilce;
                                sube.Il = siparis.TeslimatAdresi.Il;
                                sube.Aktif = true;
                                sube.SirketKodu = MainData.AktifSirket.SirketKodu;
                                sube.Ozelkod1 = "Ticimax Entegrasyon";
                                sube.CariId = carierp.CariId;

                                // Saved before the header is built so that the header can take
                                // CariSubeId.
                                erp.CariSube.Add(sube);
                                erp.SaveChanges();
                                        string logElk = " Sunucu Servisi |  Teslim Adresi Eklendi." + carierp.Adi + " Şube :" + sube.Adi;
                                EticaretUtility.LogYaz(logElk, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                            }

                            // Brut is still unset when GenelToplam and Net are copied from it a few lines
                            // down. All three are zeroed afterwards and filled in from the line
                            // totals.
                            sipariserp = new Siparisler();

                            // A new header starts at 0; the cancellation path for already imported
                            // orders acts only while this value is still 0.
                            sipariserp.GerceklesmeDurumu = 0;
                            sipariserp.CariSubeId = sube.CariSubeId;

                            // Shop tracking number, order number, code, date and status are kept
                            // as text, and the optional notes below are appended to the same
                            // field.
                            sipariserp.Aciklama = "\n Kargo Takip No:" + siparis.KargoTakipNo + "\n Sipariş No:" + siparis.SiparisNo + "\n Sipariş Kodu:" + siparis.SiparisKodu + "\n Sipariş Tarihi:" + siparis.SiparisTarihi + "\n Sipariş Durumu:" + siparis.SiparisDurumu;

                            if (!string.IsNullOrWhiteSpace(siparis.BNPLNo))
                            {
                                sipariserp.Aciklama += "BNPLPAKET:" + siparis.BNPLNo;
                            }
                            if (!string.IsNullOrWhiteSpace(siparis.SiparisNotu))
                            {
                                sipariserp.Aciklama += " Sipariş Notu: " + siparis.SiparisNotu;
                            }
                            if (!string.IsNullOrWhiteSpace(siparis.HediyePaketiNotu))
                            {
                                sipariserp.Aciklama += " Hediye Paketi Notu: " + siparis.HediyePaketiNotu;
                            }


							// ambar comes from FirstOrDefault and is null when the company has no
							// warehouse row, as the later checks on ambar expect.
							sipariserp.AmbarId = ambar?.ID ;
							// BelgeNo keeps the shop's source and order number, while No below
							// holds TCMX- plus the shop ID; the transfer records and the
							// cancellation path find records by No.
							sipariserp.BelgeNo = siparis.SiparisKaynagi + ":" + siparis.SiparisNo;
                            sipariserp.BolumKodu = "0";
                            // Taken from the customer when set; 0 lets the mandatory-salesperson
                            // rule below pick a fallback.
                            sipariserp.PlasiyerId = carierp.PlasiyerId ?? 0;
                            sipariserp.GizliBelge = false;
                            sipariserp.CariId = carierp.CariId;
                            sipariserp.Durumu = 0;
                            sipariserp.EkKdv = 0;
                            sipariserp.GenelToplam = sipariserp.Brut;
                            sipariserp.Isk = 0;
                            sipariserp.Kdv = 0;
                            sipariserp.Masraf = 0;
                            sipariserp.Net = sipariserp.Brut;
                            sipariserp.No = belgeno;
                            sipariserp.Ozelkod = "TicimaxWeb";
                            sipariserp.SirketKodu = MainData.AktifSirket.SirketKodu;
                            // The header reserves stock; the cargo line further down is set not
                            // to.
                            sipariserp.RezerveEdilsin = true;
                            sipariserp.Tarih = dt;
                            // Order type 2, repeated on every line written for this header.
                            sipariserp.Turu = 2;
                            sipariserp.MiktarBrutKg = 0;
                            sipariserp.MiktarNetKg = 0;
                            sipariserp.MiktarHacimDs = 0;
                            // All amounts are in TL at rate 1, so the foreign-currency total set
                            // at the end equals GenelToplam.
                            sipariserp.DovizKuru = DOVIZ_KURU_TL;
                            sipariserp.DovizTuru = 1;
                            sipariserp.DovizGenelToplam = 0;
                            sipariserp.MobilSiparis = false;
                            sipariserp.MobilSistemeGelisTarihi = dt;
                            sipariserp.Onaylandi = true;
                            sipariserp.EklemeZamani = dt;
                            sipariserp.EkleyenKullaniciAdiSoyadi = "Ticimax Entegrasyon";
                            sipariserp.EkleyenKullaniciId = 0;
                            sipariserp.PazarYeriTipi = (int)EticaretPlatformu.Ticimax;
                            // The key that the duplicate lookup at the start of the loop searches
                            // on; it must equal siparisid exactly for the order to be recognised
                            // on a later run.
                            sipariserp.PazarYeriId = siparisid;
                            sipariserp.Goruntulenmedi = true;
                            // These zeros stay only if nothing is added; they are replaced after
                            // the lines and again after the cargo step.
                            sipariserp.Brut = 0;
                            sipariserp.Net = 0;
                            sipariserp.GenelToplam = 0;
                            // When the company requires a salesperson and the customer has none,
                            // the first salesperson whose Ozelkod1 is ETICARET is used; the query
                            // filters on that value alone. If none exists, the header keeps 0.
                            if (MainData.AktifSirket.BelgelerdePlasiyerSecimiZorunlu.GetValueOrDefault() && sipariserp.PlasiyerId == 0)
                            {
                                Plasiyer plasiyer = erp.Plasiyer.FirstOrDefault(x => x.Ozelkod1 == "ETICARET");
                                if (plasiyer != null)
                                {
                                    sipariserp.PlasiyerId = plasiyer.PlasiyerId;
                                }
                            }

                            //iptal edilmiş siparis ise
                            if (siparis.Durum == 8)
                            {
                                // An order already cancelled in the shop is still imported, as
                                // cancelled: its lines then get GirisCikisKodu 0 instead of -1.
                                sipariserp.Durumu = 1; //siparis erpden iptal etmiş
                                EticaretUtility.LogYaz(aciklama + " belge numaralı sipariş iptal edilmiş." + sipariserp.No + " Sipariş İptal.", EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                            }

                            // Only added here, not saved; the first SaveChanges after this point
                            // inserts it, and that happens while the first order line is handled.
                            erp.Siparisler.Add(sipariserp);
                            // Marks the header as incomplete until its final totals are saved, so
                            // the catch below can remove it together with its lines.
                            yarimSiparis = sipariserp;

                            // Running totals over all lines and the cargo line: toplamnet excludes
                            // VAT, toplamkdv is the VAT, and toplamtutar is both together.
                            decimal toplamnet = 0;
                            decimal toplamtutar = 0;
                            decimal toplamkdv = 0;
                            //sipariş ürünlerini erple eşleştirdim
 


                            foreach (var ticimax in siparis.Urunler)
                            {


                                // Each line triggers a separate product-service call by product
                                // card ID. The line's stock code is that of the variant with its
                                // barcode, or of the product's only variant; a product no longer
                                // in the shop gives none.
                                List<UrunKarti> urun = GetTicimaxUrunler(0, ticimax.UrunKartiID);
                                Malzeme malzeme = null;
                                // A missing barcode becomes an empty string, which the matching
                                // below treats as no barcode at all.
                                string barkod = ticimax.Barkod?.Trim() ?? "";
                                // A failed or empty product lookup yields no variants, so stokKodu
                                // ends up null and only the barcode steps can match.
                                var varyasyonlar = urun?.FirstOrDefault()?.Varyasyonlar ?? new Varyasyon[0];
                                // With variants A (barcode X) and B (barcode Y), a line barcode Y
                                // gives B's stock code; with an empty or unknown barcode and two
                                // variants the result is null; with a single variant its code is
                                // taken whatever the barcode.
                                string stokKodu = (varyasyonlar.FirstOrDefault(v => barkod != "" && v.Barkod?.Trim() == barkod) ?? (varyasyonlar.Length == 1 ? varyasyonlar[0] : null))?.StokKodu;
                                var aciklama2 = ticimax.UrunAdi;
                                var urunid = ticimax.UrunKartiID.ToString();
                                // This rate is used only for a newly created item's Kdv and
                                // AlisKdv; the line itself takes its rate from the integer kdv
                                // parsed further down.
                                var kdvorani = decimal.Parse(ticimax.KdvOrani.ToString() ?? "0");


                                // The product match is tried in this order: ERP code equal to the
                                // barcode or the e-commerce barcode equal to the stock code; then
                                // the same with the barcode; then the barcode table, where only
                                // active products count. A product is created only when all three
                                // miss. An empty barcode matches nothing.
                                if (malzeme == null && !String.IsNullOrWhiteSpace(stokKodu))
                                {
                                    // && binds tighter than ||, so this reads (barcode not empty
                                    // and Kodu equals barcode) or EticaretBarkod1 equals stokKodu,
                                    // and both are limited to the company.
                                    malzeme = erp.Malzemeler.FirstOrDefault(x => (barkod != "" && x.Kodu == barkod || x.EticaretBarkod1 == stokKodu) && x.SirketKodu == MainData.AktifSirket.SirketKodu);
                                }

                                if (malzeme == null && barkod != "")
                                {
                                    // Runs only when the stock-code step found nothing or had no
                                    // stock code; it also accepts an item whose EticaretBarkod1
                                    // holds the barcode.
                                    malzeme = erp.Malzemeler.FirstOrDefault(x => (x.Kodu == barkod || x.EticaretBarkod1 == barkod) && x.SirketKodu == MainData.AktifSirket.SirketKodu);
                                }




                                if (malzeme == null && barkod != "")
                                {
                                    // Last attempt, through the barcode table; a barcode that
                                    // belongs to an inactive item leaves malzeme null, so a new
                                    // item is created.
                                    MalzemeBarkodlari malzemebarkodu = erp.MalzemeBarkodlari.FirstOrDefault(x => x.Barkod == barkod && x.SirketKodu == MainData.AktifSirket.SirketKodu);
                                    if (malzemebarkodu != null)
                                    {
                                        malzeme = erp.Malzemeler.FirstOrDefault(m => m.SirketKodu == MainData.AktifSirket.SirketKodu && m.MalzemeId == malzemebarkodu.MalzemeId && m.Aktif == true);
                                    }
                                }
                                //malzeme sonu

                                if (malzeme == null)
                                {

                                    malzeme = new Malzeme();
                                    // The code is the variant stock code found above and is null
                                    // when no variant matched.
                                    malzeme.Kodu = stokKodu;
                                    malzeme.Adi = aciklama2;
                                    malzeme.SirketKodu = MainData.AktifSirket.SirketKodu;
                                    malzeme.Kdv = kdvorani;
                                    malzeme.AlisKdv = kdvorani;
                                    malzeme.Turu = 0;
                                    malzeme.Brm1BrutKg = 0;
                                    malzeme.Brm1 = "Adet";
                                    malzeme.EklemeZamani = dt;
                                    malzeme.EkleyenKullaniciAdiSoyadi = "Ticimax Entegrasyon";
                                    malzeme.EkVergiOrani = 0;
                                    malzeme.EkVergiOraniAlis = 0;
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
                                    // New items are flagged for publishing and tied to this line's
                                    // shop product card.
                                    malzeme.TicimaxYayinla = true;
                                    malzeme.TicimaxUrunId = urunid;
                                    malzeme.EticaretBarkod1 = barkod;
                                    // The item's shop price starts as the price at which the line
                                    // was sold.
                                    malzeme.ETicaretFiyat = Convert.ToDecimal(ticimax.SatisAniSatisFiyat);
                                    // EkAlan4 holds a stock count as text elsewhere in this class;
                                    // an item created from an order starts at 0.
                                    malzeme.EkAlan4 = "0";






                                    erp.Malzemeler.Add(malzeme);
                                    // Saved first so that MalzemeId is known for the barcode row
                                    // that follows.
                                    erp.SaveChanges();



                                    // The order line's barcode is registered as unit 1 of the new
                                    // item, with no price of its own.
                                    MalzemeBarkodlari malzemeBarkodlari = new MalzemeBarkodlari
                                    {
                                        Barkod = barkod,
                                        BirimSira = 1,
                                        MalzemeId = malzeme.MalzemeId,
                                        Fiyat = null,
                                        SirketKodu = MainData.AktifSirket.SirketKodu
                                    };
                                    erp.MalzemeBarkodlari.Add(malzemeBarkodlari);
                                    erp.SaveChanges();

                                    var log2 = "Sunucu Servisi|Malzeme Eklendi.Malzeme Kodu : " + malzeme.Kodu + " Malzeme Adi :" + malzeme.Adi;
                                            EticaretUtility.LogYaz(log2, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                                }
                                else
                                {
                                    // Queried again by key; the context returns the entity it
                                    // already tracks, so the changes below apply to the matched
                                    // item.
                                    malzeme = erp.Malzemeler.FirstOrDefault(x => x.MalzemeId == malzeme.MalzemeId);
                                    // An existing shop barcode is never overwritten; only an empty
                                    // one is filled from the line.
                                    if (string.IsNullOrEmpty(malzeme.EticaretBarkod1))
                                        malzeme.EticaretBarkod1 = barkod;
                                    malzeme.DuzeltmeZamani = dt;
                                    malzeme.DuzeltenKullaniciId = 0;
                                    malzeme.DuzeltenKullaniciAdiSoyadi = "Ticimax Entegrasyon";
                                    erp.SaveChanges();
                                    var log1 = "Sunucu Servisi|Malzeme Güncellendi.Malzeme Kodu : " + malzeme.Kodu + " Malzeme Adi :" + malzeme.Adi;
                                            EticaretUtility.LogYaz(log1, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);

                                }
                                // Both new and matched items end up pointing at this line's
                                // product card ID.
                                malzeme.TicimaxUrunId = urunid;
                                // The header added before this loop is inserted by the first save
                                // after it, which for the first line happens here at the latest,
                                // so sipariserp.SiparisId holds its stored key before the lines
                                // copy it.
                                erp.SaveChanges();

                                //2024-12-12 karma koli sipariş aktarma eklendi
                                int kdv = 0;
                                // The line's VAT rate must parse as a whole number: 18 gives 18,
                                // while text with a decimal part or anything unparsable gives 0,
                                // and the line's VAT is then 0.
                                try { kdv = int.Parse(ticimax.KdvOrani.ToString()); } catch { kdv = 0; }

                                // Turu 11 marks a mixed-parcel product. The line is expanded into
                                // one order line per parcel detail, with a synthetic "Ana Koli"
                                // row for the parcel itself inserted first, which the loop below also
                                // visits.
                                if (malzeme != null && malzeme.Turu == 11)
                                {
                                    // The parcel's component rows for this company, loaded into a
                                    // list so that the parcel row can be put in front.
                                    var karmakolilistem = erp.MalzemeKarmaKoliDetaylari.Where(x => x.MalzemeId == malzeme.MalzemeId && x.SirketKodu == MainData.AktifSirket.SirketKodu).ToList();
                                    karmakolilistem.Insert(0, new MalzemeKarmaKoliDetaylari()
                                    {
                                        MalzemeId = malzeme.MalzemeId,
                                        AnaMiktari = 1,
                                        Aciklama = "Ana Koli" + malzeme.Adi,
                                        Brm = malzeme.Brm1,
                                        BrmCarpani = 1,
                                        BrmSira = 1,
                                        KarmaKoliMalzemeId = malzeme.MalzemeId,
                                        Oran = 0,
                                        Miktar = 1,
                                        SirketKodu = MainData.AktifSirket.SirketKodu
                                    });
                                    //alt kalemleri yaziyoruz
                                    for (int ki = 0; ki < karmakolilistem.Count(); ki++)
                                    {
                                        MalzemeKarmaKoliDetaylari kkoli = karmakolilistem[ki];

                                        SiparisDetaylari sipkalem = new SiparisDetaylari();
                                        sipkalem.KarmaKoliKalemi = true;
                                        // Every row, the parcel row included, points back to the
                                        // parcel item.
                                        sipkalem.KarmaKoliId = kkoli.MalzemeId;

                                        // For the inserted parcel row KarmaKoliMalzemeId is the
                                        // parcel item itself; for the others it is the component.
                                        // A missing or inactive item gives MalzemeId 0 and only
                                        // the product name as text.
                                        var kkolimalzeme = erp.Malzemeler.FirstOrDefault(x => x.MalzemeId == kkoli.KarmaKoliMalzemeId && x.SirketKodu == MainData.AktifSirket.SirketKodu && x.Aktif == true);
                                        if (kkolimalzeme != null)
                                        {
                                            sipkalem.MalzemeId = kkoli.KarmaKoliMalzemeId;
                                            sipkalem.Aciklama = ticimax.UrunAdi + " Koli Detay:" + kkolimalzeme.Adi;
                                        }
                                        else
                                        {
                                            sipkalem.MalzemeId = 0;
                                            sipkalem.Aciklama = ticimax.UrunAdi;
                                        }
                                        // Also writes the lines added in earlier iterations; this
                                        // line is added further down and is saved by the next
                                        // save.
                                        erp.SaveChanges();
                                        if (ambar != null)
                                        {
                                            sipkalem.AmbarKodu = ambar.AmbarKodu;

                                        }
                                        else
                                        {
                                            sipkalem.AmbarKodu = "0";
                                        }
                                        sipkalem.TeklifDetayId = 0;
                                        sipkalem.Tarih = sipariserp.Tarih;
                                        sipkalem.No = sipariserp.No;
                                        // Shop quantity times the component's quantity per parcel:
                                        // 3 parcels of 4 units each give 12, and the parcel row,
                                        // with AnaMiktari 1, gives 3.
                                        sipkalem.AnaMiktari = (decimal)ticimax.Adet * kkoli.AnaMiktari;
                                        sipkalem.Miktar = (decimal)ticimax.Adet * kkoli.AnaMiktari;
                                        sipkalem.SiparisId = sipariserp.SiparisId;
                                        sipkalem.GerceklesenMiktar = 0;
                                        sipkalem.GerceklesenAnaMiktar = 0;
                                        // Cancelled orders get 0 and active ones -1; normal lines
                                        // use the same rule, and the cargo line tests the other
                                        // value with the same outcome.
                                        if (sipariserp.Durumu == 1)
                                        {
                                            sipkalem.GirisCikisKodu = 0;
                                        }
                                        else
                                        {
                                            sipkalem.GirisCikisKodu = -1;
                                        }
                                        sipkalem.Masraf = 0;

                                        sipkalem.BrmCarpani = 1;
                                        sipkalem.BrmSira = 1;
                                        sipkalem.BolumKodu = sipariserp.BolumKodu;
                                        if (malzeme != null)
                                        {
                                            sipkalem.Brm = kkoli.Brm;
                                        }
                                        else
                                        {
                                            sipkalem.Brm = "Adet";
                                        }

                                        decimal birimFiyat = (decimal)ticimax.SatisAniSatisFiyat;
                                        // Only the first row, the parcel itself, carries the sale
                                        // price and VAT. Price 100, 3 parcels, rate 20: Net 300,
                                        // Kdv 300 × 20/100 = 60, GenelTutar 360.
                                        if (ki == 0)
                                        {
                                            sipkalem.BrmFiyati = birimFiyat;
                                            sipkalem.Brut = sipkalem.BrmFiyati * sipkalem.Miktar;
                                            sipkalem.EkKdv = 0;
                                            sipkalem.KdvOran = kdv;
                                            sipkalem.Isk1 = 0;
                                            sipkalem.Isk2 = 0;
                                            sipkalem.Isk3 = 0;
                                            sipkalem.Isk4 = 0;
                                            sipkalem.Isk5 = 0;
                                            sipkalem.Isk6 = 0;
                                            sipkalem.IskTutari = 0;
                                            sipkalem.Net = birimFiyat * sipkalem.Miktar;
                                            sipkalem.Kdv = sipkalem.Net * (sipkalem.KdvOran / YUZDE);
                                            sipkalem.GenelTutar = sipkalem.Net + sipkalem.Kdv;
                                        }
                                        else
                                        {
                                            // Component rows get a token price of 0.001, fully
                                            // discounted, so they show a quantity but add nothing:
                                            // 12 units give Brut 0.012, a discount of 0.012 and
                                            // Net 0.
                                            sipkalem.BrmFiyati = 0.001M;
                                            sipkalem.Brut = sipkalem.BrmFiyati * sipkalem.Miktar;
                                            sipkalem.EkKdv = 0;
                                            sipkalem.KdvOran = kdv;
                                            sipkalem.Isk1 = YUZDE;
                                            sipkalem.Isk1Tutar = sipkalem.BrmFiyati * sipkalem.Miktar;
                                            sipkalem.IskTutari = sipkalem.BrmFiyati * sipkalem.Miktar;
                                            sipkalem.Isk2 = 0;
                                            sipkalem.Isk3 = 0;
                                            sipkalem.Isk4 = 0;
                                            sipkalem.Isk5 = 0;
                                            sipkalem.Isk6 = 0;
                                            sipkalem.GenelTutar = 0;
                                            sipkalem.Net = 0;
                                            sipkalem.Kdv = 0;
                                        }

                                        sipkalem.SirketKodu = sipariserp.SirketKodu;
                                        sipkalem.Turu = 2;
                                        sipkalem.DovizTuru = 1;
                                        sipkalem.DovizKuru = DOVIZ_KURU_TL;
                                        sipkalem.DovizBirimFiyat = sipkalem.BrmFiyati;
                                        sipkalem.DovizGenelTutar = sipkalem.GenelTutar;
                                        erp.SiparisDetaylari.Add(sipkalem);
                                        // Component rows add zero, so the order totals carry only
                                        // the parcel row's amounts.
                                        toplamnet += (decimal)sipkalem.Net;
                                        toplamtutar = toplamtutar + (decimal)sipkalem.GenelTutar;
                                        toplamkdv = toplamkdv + (decimal)sipkalem.Kdv;
                                    }

                                }
                                else
                                {

                                    // The sale price is taken as excluding VAT and VAT is added on
                                    // top below, unlike the cargo fee, which is split out of a
                                    // gross amount.
                                    var birimFiyat = (decimal)ticimax.SatisAniSatisFiyat;
                                    SiparisDetaylari sipkalem = new SiparisDetaylari();
                                    if (malzeme != null)
                                    {
                                        sipkalem.MalzemeId = malzeme.MalzemeId;
                                        sipkalem.Aciklama = ticimax.UrunAdi;
                                    }
                                    else
                                    {
                                        sipkalem.MalzemeId = 0;
                                        sipkalem.Aciklama = ticimax.UrunAdi;
                                    }
                                    // Saves pending changes, the previous line included; this line
                                    // is added further down and saved later.
                                    erp.SaveChanges();
                                    if (ambar != null)
                                    {
                                        sipkalem.AmbarKodu = ambar.AmbarKodu;

                                    }
                                    else
                                    {
                                        sipkalem.AmbarKodu = "0";
                                    }
                                    sipkalem.TeklifDetayId = 0;
                                    sipkalem.Tarih = sipariserp.Tarih;
                                    sipkalem.No = sipariserp.No;
                                    // The quantity in the main unit equals the ordered quantity
                                    // because the unit multiplier is 1.
                                    sipkalem.AnaMiktari = (decimal)ticimax.Adet;
                                    sipkalem.SiparisId = sipariserp.SiparisId;
                                    sipkalem.GerceklesenMiktar = 0;
                                    sipkalem.GerceklesenAnaMiktar = 0;
                                    sipkalem.BolumKodu = sipariserp.BolumKodu;
                                    if (malzeme != null)
                                    {
                                        // The item's first unit, which is Adet for items that this
                                        // import creates.
                                        sipkalem.Brm = malzeme.Brm1;
                                    }
                                    else
                                    {
                                        sipkalem.Brm = "Adet";
                                    }
                                    sipkalem.BrmCarpani = DOVIZ_KURU_TL;
                                    sipkalem.BrmFiyati = birimFiyat;
                                    sipkalem.Miktar = (decimal)ticimax.Adet;
                                    sipkalem.BrmSira = 1;
                                    sipkalem.Brut = sipkalem.BrmFiyati * sipkalem.Miktar;
                                    sipkalem.EkKdv = 0;
                                    sipkalem.KdvOran = kdv;
                                    if (sipariserp.Durumu == 1)
                                    {
                                        sipkalem.GirisCikisKodu = 0;
                                    }
                                    else
                                    {
                                        sipkalem.GirisCikisKodu = -1;
                                    }
                                    sipkalem.Isk1 = 0;
                                    sipkalem.Isk2 = 0;
                                    sipkalem.Isk3 = 0;
                                    sipkalem.Isk4 = 0;
                                    sipkalem.Isk5 = 0;
                                    sipkalem.Isk6 = 0;
                                    sipkalem.IskTutari = 0;
                                    sipkalem.Masraf = 0;
                                    // No discounts, so net equals gross: 2 × 50 at rate 18 gives
                                    // Net 100, Kdv 18 and GenelTutar 118.
                                    sipkalem.Net = sipkalem.Brut;
                                    sipkalem.Kdv = sipkalem.Net * (sipkalem.KdvOran / YUZDE);
                                    sipkalem.GenelTutar = sipkalem.Net + sipkalem.Kdv;
                                    sipkalem.SirketKodu = sipariserp.SirketKodu;
                                    sipkalem.Turu = 2;
                                    sipkalem.DovizTuru = 1;
                                    sipkalem.DovizKuru = DOVIZ_KURU_TL;
                                    sipkalem.DovizBirimFiyat = sipkalem.BrmFiyati;
                                    sipkalem.DovizGenelTutar = sipkalem.GenelTutar;
                                    erp.SiparisDetaylari.Add(sipkalem);
                                    toplamnet = toplamnet + (decimal)sipkalem.Net;
                                    toplamtutar = toplamtutar + (decimal)sipkalem.GenelTutar;
                                    toplamkdv = toplamkdv + (decimal)sipkalem.Kdv;
                                }
                            }

                            // Saves all order lines; the totals set next are provisional and are
                            // replaced after the cargo step.
                            erp.SaveChanges();
                            sipariserp.GenelToplam = toplamtutar;
                            sipariserp.Net = toplamnet;
                            sipariserp.Kdv = toplamkdv;
                            sipariserp.Brut = toplamnet;
                            decimal kargotutari = 0;
                            try
                            {
                                // Any conversion failure leaves the fee at 0, and then no cargo
                                // line is written.
                                kargotutari = Convert.ToDecimal(siparis.KargoTutari);
                            }
                            catch
                            {
                                kargotutari = 0;
                            }
                            if (kargotutari > 0)
                            {
                                // The cargo fee is treated as gross and split back to net at the
                                // cargo item's Kdv, KARGO_KDV_ORANI for a new one. For a fee of 60
                                // at 20%, net is 50 and the tax line gets the remaining 10.
                                SiparisDetaylari detay = new SiparisDetaylari();
                                detay.SiparisId = sipariserp.SiparisId;
                                // The cargo item is found by the code in the company setting
                                // EticaretPazaryeriKargoMalzemeKodu and created on first use;
                                // later orders reuse it.
                                var kargo = erp.Malzemeler.FirstOrDefault(m => m.SirketKodu == MainData.AktifSirket.SirketKodu && m.Kodu == MainData.AktifSirket.EticaretPazaryeriKargoMalzemeKodu);
                                if (kargo == null)
                                {
                                    kargo = new Malzeme();
                                    kargo.Kodu = MainData.AktifSirket.EticaretPazaryeriKargoMalzemeKodu;
                                    kargo.Adi = "KARGO HİZMET BEDELİ";
                                    kargo.Aciklama1 = "";
                                    kargo.BolumKodu = "0";
                                    kargo.SirketKodu = MainData.AktifSirket.SirketKodu;
                                    kargo.Kdv = KARGO_KDV_ORANI;
                                    kargo.Turu = 4;
                                    kargo.Brm1BrutKg = 0;
                                    kargo.Brm1 = "Adet";
                                    kargo.EklemeZamani = DateTime.Now;
                                    kargo.EkleyenKullaniciAdiSoyadi = "Ticimax Entegrasyon";
                                    kargo.EkVergiOrani = 0;
                                    kargo.EkVergiOraniAlis = 0;
                                    kargo.Brm2Carpan = DOVIZ_KURU_TL;
                                    kargo.Brm2Hacim = 0;
                                    kargo.Brm2NetKg = 0;
                                    kargo.Brm3 = "";
                                    kargo.Brm2 = "";
                                    kargo.Brm3BrutKg = 0;
                                    kargo.Brm3Carpan = DOVIZ_KURU_TL;
                                    kargo.Brm3Hacim = 0;
                                    kargo.Brm3NetKg = 0;
                                    kargo.Brm4Carpan = DOVIZ_KURU_TL;
                                    kargo.Brm4Hacim = 0;
                                    kargo.Brm4NetKg = 0;
                                    kargo.Brm1BrutKg = 0;
                                    kargo.Brm1Hacim = 0;
                                    kargo.Brm1NetKg = 0;
                                    kargo.En = 0;
                                    kargo.Boy = 0;
                                    kargo.Yukseklik = 0;
                                    kargo.Aktif = true;
                                    erp.Malzemeler.Add(kargo);
                                    erp.SaveChanges();
                                }
                                var kargotutariHaric = EticaretUtility.KdvAyirNetGetir(kargotutari, kargo.Kdv ?? KARGO_KDV_ORANI);
                                detay.MalzemeId = kargo.MalzemeId;
                                detay.Brm = kargo.Brm1;
                                detay.Aciklama = "KARGO BEDELİ";
                                if (ambar != null)
                                {
                                    detay.AmbarKodu = ambar.AmbarKodu;
                                }
                                else
                                {
                                    detay.AmbarKodu = "0";
                                }

                                detay.TeklifDetayId = 0;
                                detay.Tarih = sipariserp.Tarih;
                                detay.No = sipariserp.No;
                                // The cargo line is always one unit at the net fee.
                                detay.AnaMiktari = DOVIZ_KURU_TL;
                                detay.SiparisId = sipariserp.SiparisId;
                                detay.GerceklesenMiktar = 0;
                                detay.GerceklesenAnaMiktar = 0;
                                detay.BolumKodu = sipariserp.BolumKodu;
                                detay.KdvOran = kargo.Kdv;
                                detay.BrmCarpani = DOVIZ_KURU_TL;
                                detay.BrmFiyati = kargotutariHaric;
                                detay.Miktar = DOVIZ_KURU_TL;
                                detay.BrmSira = 1;
                                detay.Brut = kargotutariHaric;
                                detay.EkKdv = 0;
                                // VAT is the remainder rather than a second calculation, so Net
                                // plus Kdv equals the fee exactly even when the split rounds.
                                detay.Kdv = kargotutari - kargotutariHaric;
                                detay.Net = kargotutariHaric;
                                detay.GenelTutar = kargotutari;
                                detay.DovizTuru = 1;
                                detay.DovizKuru = DOVIZ_KURU_TL;
                                detay.DovizGenelTutar = detay.GenelTutar;
                                detay.DovizBirimFiyat = detay.BrmFiyati;
                                // Active orders get -1 and cancelled ones 0, matching the product
                                // lines.
                                if (sipariserp.Durumu == 0)
                                {
                                    detay.GirisCikisKodu = -1;
                                }
                                else
                                {
                                    detay.GirisCikisKodu = 0;
                                }
                                detay.Isk1 = 0;
                                detay.Isk2 = 0;
                                detay.Isk3 = 0;
                                detay.Isk4 = 0;
                                detay.Isk5 = 0;
                                detay.Isk6 = 0;
                                detay.IskTutari = 0;
                                detay.SirketKodu = sipariserp.SirketKodu;
                                detay.Turu = 2;
                                detay.Masraf = 0;
                                // Unlike the header, the cargo line is set not to reserve stock.
                                detay.RezerveEdilsin = false;


                                erp.SiparisDetaylari.Add(detay);
                                toplamnet = toplamnet + (decimal)detay.Net;
                                toplamtutar = toplamtutar + (decimal)detay.GenelTutar;
                                toplamkdv = toplamkdv + (decimal)detay.Kdv;
                            }
                            // Final totals including cargo. Brut takes the net total, so the
                            // component rows' token gross amounts do not show in it, and the
                            // foreign-currency total equals the TL total at rate 1.
                            sipariserp.GenelToplam = toplamtutar;
                            sipariserp.Net = toplamnet;
                            sipariserp.Kdv = toplamkdv;
                            sipariserp.Brut = toplamnet;
                            sipariserp.DovizGenelToplam = toplamtutar;
                            // This save completes the order. yarimSiparis is cleared right after
                            // it, so a failure from here on no longer removes the order.
                            erp.SaveChanges();
                            yarimSiparis = null;
                            //Virman
                            string logki = EticaretUtility.EticaretSiparisVirmanOlustur(sipariserp.No, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                            if (logki != null)
                            {
                                            EticaretUtility.LogYaz(logki, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                            }





                            var log = String.Format(" Sunucu Servisi |  Sipariş eklendi. Sipariş No: {0}, Tarih: {1:dd.MM.yyyy}", sipariserp.No, sipariserp.Tarih );
                                    EticaretUtility.LogYaz(log, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        }
                        else
                        {
                            //iptal edilmiş siparis ise
                            if (siparis.Durum == 8)
                            {
                                // A cancellation is carried over only while GerceklesmeDurumu is
                                // 0; once the ERP has moved the order on, only a warning is logged
                                // for manual handling.
                                if (sipariserp.GerceklesmeDurumu == 0)
                                {
                                    sipariserp.Durumu = 1; //siparis erpden iptal etmiş
                                    // The lines stop counting for stock, in the same way as the
                                    // lines of an order imported as already cancelled.
                                    var siparisdetaylari = erp.SiparisDetaylari.Where(x => x.SiparisId == sipariserp.SiparisId);
                                    foreach (var sdetay in siparisdetaylari)
                                    {
                                        sdetay.GirisCikisKodu = 0;
                                    }
                                    // All of the company's current-account movements and movement
                                    // slips with the order's document number are deleted, removing
                                    // whatever was booked under that number.
                                    var virmanlariCari = erp.CariHareketleri.Where(x => x.SirketKodu == sipariserp.SirketKodu && x.No == sipariserp.No);
                                    var virmanlariStok = erp.CariHareketFisleri.Where(x => x.SirketKodu == sipariserp.SirketKodu && x.No == sipariserp.No);

                                    erp.CariHareketleri.RemoveRange(virmanlariCari);
                                    erp.CariHareketFisleri.RemoveRange(virmanlariStok);

                                    // Status, line codes and deletions are saved together. The
                                    // shop keeps reporting status 8, so every later run that
                                    // fetches this order repeats this block and logs it again.
                                    erp.SaveChanges();
                                    var log = String.Format(" Sunucu Servisi |  Sipariş iptal edildi ve virmanlar silindi. Sipariş No: {0}, Tarih: {1:dd.MM.yyyy}", sipariserp.No, sipariserp.Tarih );
                                    EticaretUtility.LogYaz(log, EticaretLogKategori.Uyari, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);

                                }
                                else
                                {
                                    var log = " Sunucu Servisi |  İşlem yapılmış (faturalı/sevke kapalı) sipariş iptal edilemedi. Lütfen manuel kontrol sağlayınız." + String.Format("Sipariş No: {0}, Tarih: {1:dd.MM.yyyy}", sipariserp.No, sipariserp.Tarih );
                                    EticaretUtility.LogYaz(log, EticaretLogKategori.Uyari, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);

                                }
                            }
                        }

                    }
                }
                catch (Exception exception)
                {
                    // One failing order ends the whole page: the orders after it are not handled
                    // in this call, but because the error is caught here SiparisleriAl goes on
                    // with the next page, and the skipped orders are found again on a later run
                    // since none of them was saved.
                    var log = " Sunucu Servisi |  Sipariş Erpye Kaydetme Hatası.Hata Detayı:" + exception.ToString();
                    EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                    // Removes the unfinished header and its lines; yarimSiparis is null when the
                    // failure came before a header was added or after the last one was completed.
                    EticaretUtility.YarimSiparisSil(erp, yarimSiparis);
                }
            }

        }
        /// <summary>
        /// Fetches one page of up to 100 shop products sorted by ID ascending; pageNo 3 starts at
        /// record 300. UrunleriSorgulaVeAl pages with malzemeid 0, while the order import and the
        /// stock update pass a single product card ID with page 0. Every failure is logged and
        /// returns null, so callers receive the same result for a failed call as for a missing
        /// product.
        /// </summary>
        private List<UrunKarti> GetTicimaxUrunler(int pageNo, int malzemeid = 0)
        {
            try
            {

                // A new client per call, closed after a successful call and aborted after a failed
                // one.
                UrunServisClient client = new UrunServisClient("BasicHttpBinding_IUrunServis", _ticimaxurl + "/Servis/UrunServis.svc");
                // Aktif is fixed at 1 and the flag, category and brand values are fixed as well,
                // so only the card ID and the page vary between calls.
                UrunFiltre filtre = new UrunFiltre
                {
                    Aktif = 1,
                    Firsat = -1,
                    Indirimli = -1,
                    Vitrin = -1,
                    KategoriID = 0,
                    MarkaID = 0,
                    UrunKartiID = malzemeid
                };
                UrunSayfalama sayfalama = new UrunSayfalama
                {
                    BaslangicIndex = pageNo * 100,
                    KayitSayisi = 100,
                    SiralamaDegeri = "ID",
                    SiralamaYonu = "ASC"
                };

                try
                {

                    // This call blocks the calling thread, also inside the async methods that use
                    // it.
                    var liste = client.SelectUrun(_ticimaxuyekodu, filtre, sayfalama).ToList();
                    client.Close();
                    return liste;
                }
                catch (Exception exception)
                {
                    // Abort rather than Close, because closing a faulted WCF channel throws again.
                    client.Abort();
                    var log = "Sunucu Servisi | Ticimax Bağlantısı Yapılamadı! Hata: " + exception.Message;
                    EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                    return null;
                }
                
            }
            catch (Exception exception)
            {
                // Reached only by failures outside the inner try, such as building the client or
                // the filter.
                var log = $"Sunucu Servisi | Ürün Getirme API'si çağrılırken hata oluştu. Hata Detayı: {exception}";
                EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
            }

            // Only the outer catch falls through to this return.
            return null;
        }

        /// <summary>
        /// Reads at most 100 pages, which is 10,000 products, and stops at the first empty or
        /// failed page.
        /// </summary>
        public async Task UrunleriSorgulaVeAl()
        {
            // Nothing is read while either connection setting is blank.
            if(!String.IsNullOrWhiteSpace(_ticimaxurl) && !String.IsNullOrWhiteSpace(_ticimaxuyekodu) )
            {   
                for (int i = 0; i < 100; i++)
                {
                    // Each page is written to the ERP before the next is fetched, so a failure
                    // partway through leaves the earlier pages saved.
                    List<UrunKarti> products = GetTicimaxUrunler(i);
                    if (products == null || products.Count == 0)
                    {
                        break;
                    }
                    else
                    {
                        // UrunleriErpKaydet has no catch of its own, so an ERP error here ends the
                        // loop and faults the returned task.
                        UrunleriErpKaydet(products, 1); 
                    }
                }
            }
        }
        /// <summary>
        /// Writes shop products into ERP items, one item per variant. Each variant is looked up by
        /// stock code, then through the barcode table, then by EticaretBarkod1, and a new item is
        /// created when every lookup misses. Matched and new items alike get the shop product ID,
        /// publish flag, stock text and a VAT-inclusive price. Exceptions are not caught here.
        /// </summary>
        public void UrunleriErpKaydet(List<UrunKarti> products, int state)
        {
            int DOVIZ_KURU_TL = 1;
            using (Erp_EntitiyEntities erp = MainData.SirketErpEntity)
            {
                // A null or empty list writes nothing.
                if (products != null && products.Count > 0)
                {

                    // Inactive products are skipped entirely, variants included.
                    foreach (UrunKarti product in products.Where(x => x.Aktif == true).ToList())
                    {
                        foreach (Varyasyon variant in product.Varyasyonlar)
                        {
                            // The stock code becomes Kodu for a new item and is the first match
                            // key.
                            string StokKodu = variant.StokKodu;
                            // A null barcode becomes empty, which skips both barcode lookups and
                            // the barcode row at the end.
                            string Malzemebarkodu = variant.Barkod ?? "";

                            var urunadi = product.UrunAdi;

                            if (variant.Ozellikler != null && variant.Ozellikler.Length > 0)
                            {
                                try
                                {                                
                                    // Option values are appended in EkSecenekId order: product
                                    // "Shirt" with option values Red and L becomes "Shirt Red L".
                                    // Any error keeps the plain product name.
                                    urunadi += " " + string.Join(" ", variant.Ozellikler.OrderBy(x => x.EkSecenekId).Select(x => x.Deger).ToArray());
                                }
                                catch(Exception ex)
                                {
                                    urunadi = product.UrunAdi;
                                }   
                            }
                            Malzeme malzeme = null;



                            if (malzeme == null)
                            {
                                // First match: an item of the company whose code equals the
                                // variant's stock code.
                                malzeme = erp.Malzemeler.FirstOrDefault(m => m.SirketKodu == MainData.AktifSirket.SirketKodu && m.Kodu == StokKodu);
                            }

                            // A barcode match overrides a stock code match found just above. A
                            // product whose code matches one item but whose barcode belongs to
                            // another is therefore written onto the barcode's item. A missing
                            // barcode counts as empty and matches nothing.
                            if (Malzemebarkodu != "")
                            {
                                // Barcode table lookup within the company; the item itself is then
                                // loaded by its ID alone.
                                MalzemeBarkodlari barkoddb = erp.MalzemeBarkodlari.FirstOrDefault(b => b.SirketKodu == MainData.AktifSirket.SirketKodu && b.Barkod == Malzemebarkodu);
                                if (barkoddb != null)
                                {
                                    malzeme = erp.Malzemeler.FirstOrDefault(m => m.MalzemeId == barkoddb.MalzemeId);
                                }

                            }
                            if (malzeme == null && Malzemebarkodu != "")
                            {
                                // Fallback: an item that holds this barcode only as its shop
                                // barcode.
                                malzeme = erp.Malzemeler.FirstOrDefault(m => m.SirketKodu == MainData.AktifSirket.SirketKodu && m.EticaretBarkod1 == Malzemebarkodu);
                            }

                            if (malzeme == null)
                            {
                                malzeme = new Malzeme();
                                // A new item is named after the product and its options, with its
                                // VAT taken from the variant.
                                malzeme.Kodu = StokKodu;
                                malzeme.BolumKodu = "0";
                                malzeme.Adi = urunadi;
                                malzeme.Marka = product.Marka;
                                malzeme.SirketKodu = MainData.AktifSirket.SirketKodu;
                                // Both sale and purchase VAT come from the variant's rate.
                                malzeme.Kdv = Convert.ToDecimal(variant.KdvOrani);
                                malzeme.AlisKdv = malzeme.Kdv;
                                malzeme.Turu = 0;
                                malzeme.Brm1BrutKg = 0;
                                malzeme.Brm1 = "Adet";
                                malzeme.EklemeZamani = DateTime.Now;
                                malzeme.EkleyenKullaniciAdiSoyadi = "Ticimax Entegrasyon";
                                malzeme.EkVergiOrani = 0;
                                malzeme.EkVergiOraniAlis = 0;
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
                                // Stock is kept as text of its whole part: 7.9 becomes "7".
                                malzeme.EkAlan4 = ((int)Math.Floor(variant.StokAdedi)).ToString();
                                try
                                {
                                    malzeme.ETicaretFiyat = Convert.ToDecimal(variant.SatisFiyati) * (DOVIZ_KURU_TL + (malzeme.Kdv / 100 ));
                                }
                                catch
                                {
                                    malzeme.ETicaretFiyat = 0;
                                }
                                malzeme.En = 0;
                                malzeme.Boy = 0;
                                malzeme.Yukseklik = 0;
                                malzeme.Aktif = true;

                            }
                            // Runs for matched items too, so each import overwrites the shop ID,
                            // publish flag, stock text and price of an existing item; for a new
                            // item the stock text and price repeat the values set above.
                            malzeme.TicimaxUrunId = product.ID.ToString();
                            malzeme.TicimaxYayinla = true;
                            malzeme.EkAlan4 = ((int)Math.Floor(variant.StokAdedi)).ToString();
                            
                            try
                            {
                                // The shop price is treated as excluding VAT and stored including
                                // it, at the item's own rate: 100 at 20 gives 120. For a matched
                                // item the rate is the ERP item's, not the variant's.
                                malzeme.ETicaretFiyat = Convert.ToDecimal(variant.SatisFiyati) * (DOVIZ_KURU_TL + (malzeme.Kdv/100 ));
                            }
                            catch
                            {
                                malzeme.ETicaretFiyat = 0;
                            }
                            // MalzemeId 0 means the item was created above and is not in the
                            // database yet; matched items are already tracked and only need the
                            // save.
                            if (malzeme.MalzemeId == 0)
                            {
                                erp.Malzemeler.Add(malzeme);
                            }
                            erp.SaveChanges();


                            if (Malzemebarkodu.Length > 0)
                            {
                                // A barcode row is added only when this item does not already have
                                // this exact barcode; the new row stores the barcode trimmed.
                                if (!erp.MalzemeBarkodlari.Where(x => x.MalzemeId == malzeme.MalzemeId && x.Barkod == Malzemebarkodu).Any())
                                {
                                    MalzemeBarkodlari barkod = new MalzemeBarkodlari
                                    {
                                        Barkod = variant.Barkod.Trim(),
                                        BirimSira = 1,
                                        MalzemeId = malzeme.MalzemeId,
                                        Fiyat = 0,
                                        SirketKodu = MainData.AktifSirket.SirketKodu,
                                        KaynakSirketBarkodId = 0
                                    };

                                    erp.MalzemeBarkodlari.Add(barkod);
                                    erp.SaveChanges();
                                }
                            }
                            // Logged for every variant, whether its item was matched or created.
                            var log = "Sunucu Servisi | Ürün Getirme: Ticimax'dan yeni ürün eklendi. (Malzeme Adı:" + malzeme.Adi + " Malzeme Kodu:" + malzeme.Kodu + "  Ticimax Urun Id:" + malzeme.TicimaxUrunId + " Ticimax Barkod:" + Malzemebarkodu + ")";
                            EticaretUtility.LogYaz(log, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pushes ERP stock and price to the shop for each product in ticimaxList. The product card
        /// is fetched by PazaryeriId, each listed variant is matched to a shop variant, and the
        /// whole card is sent back with stock, price and active flag marked for update. A
        /// successful send also updates the ERP item's stock text and removes its stock queue
        /// record.
        /// </summary>
        public async Task UrunStokGuncelle(List<TicimaxUrunGuncelleDto> ticimaxList)
        {
            try
            {
                // One context serves the whole list, and any exception ends the rest of the list
                // through the outer catch.
                using (Erp_EntitiyEntities erp = MainData.SirketErpEntity)
                {
                    foreach (var urunBilgisi in ticimaxList)
                    {
                        // int.Parse throws for a non-numeric PazaryeriId; page 0 filtered by the
                        // card ID gives that card alone or nothing.
                        List<UrunKarti> urunlerResponse = GetTicimaxUrunler(0, int.Parse(urunBilgisi.PazaryeriId) );
                        // GetTicimaxUrunler also returns null when the call fails, so a failed
                        // fetch takes the same branch as a product missing from the shop.
                        if (urunlerResponse == null || urunlerResponse.Count == 0)
                        {
                            // Geçersiz ID temizle ve tekrar aktarıma işaretle
                            var malzeme = erp.Malzemeler.FirstOrDefault(x => x.TicimaxUrunId == urunBilgisi.PazaryeriId && x.SirketKodu == MainData.AktifSirket.SirketKodu);
                            if (malzeme != null)
                            {
                                // An ID of -1 puts the item into the set that UrunAktar selects
                                // for creation in the shop.
                                malzeme.TicimaxUrunId = "-1";
                                erp.SaveChanges();
                                var warnMsg = "Geçersiz TicimaxUrunId temizlendi ve tekrar aktarım için işaretlendi. Malzeme: " + malzeme.Kodu + ", Eski ID: " + urunBilgisi.PazaryeriId;
                                EticaretUtility.LogYaz(warnMsg, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                            }
                            else
                            {
                                var warnMsg = "Belirtilen ürün Ticimax'te bulunamadı. Pazaryeri ID: " + urunBilgisi.PazaryeriId;
                                EticaretUtility.LogYaz(warnMsg, EticaretLogKategori.Uyari, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                            }
                            continue;
                        }

                        foreach (var varyasyon in urunBilgisi.Varyasyonlar)
                        {
                            
                            // A shop variant matches when any stock code or barcode on one side
                            // equals either one on the other. This is plain equality, so a null
                            // barcode in the request matches the first shop variant that also has
                            // a null barcode.
                            Varyasyon mevcutVaryasyon = 
                                urunlerResponse[0].Varyasyonlar.FirstOrDefault(x => (x.StokKodu == varyasyon.StokKodu || x.StokKodu == varyasyon.Barkod || x.Barkod == varyasyon.StokKodu) || x.Barkod == varyasyon.Barkod);

                            
                            if (mevcutVaryasyon == null)
                            {
                                // Fallback through the ERP item: its code and shop barcode are
                                // compared with the shop variant's stock code and barcode.
                                Malzeme eksistokkodlu = erp.Malzemeler.FirstOrDefault(x => x.MalzemeId == varyasyon.MalzemeId && x.SirketKodu == MainData.AktifSirket.SirketKodu);
                                if (eksistokkodlu != null)
                                {
                                    mevcutVaryasyon = urunlerResponse[0].Varyasyonlar.FirstOrDefault(x => (x.StokKodu == eksistokkodlu.Kodu || x.Barkod == eksistokkodlu.Kodu || x.StokKodu == eksistokkodlu.EticaretBarkod1) || x.Barkod == eksistokkodlu.EticaretBarkod1);
                                }
                            }

                            if (mevcutVaryasyon == null)
                            {
                                var log = $"Ticimax Ürün varyasyonu bulunamadı. Stok Kodu: {varyasyon.StokKodu}, Barkod: {varyasyon.Barkod}";
                                EticaretUtility.LogYaz(log, EticaretLogKategori.Uyari, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                            }
                            else
                            {
                                // The matching variant is changed in place inside the fetched
                                // card.
                                int varyasyonIndex = Array.IndexOf(urunlerResponse[0].Varyasyonlar, mevcutVaryasyon);
                                // Stock is rounded down and the price to 2 decimals away from
                                // zero: 4.9 becomes 4 and 12.345 becomes 12.35.
                                urunlerResponse[0].Varyasyonlar[varyasyonIndex].StokAdedi = (double)Math.Floor(varyasyon.StokSayisi);
                                urunlerResponse[0].Varyasyonlar[varyasyonIndex].SatisFiyati = (double)Math.Round(varyasyon.Fiyat,2, MidpointRounding.AwayFromZero);

                                // The card's total is recalculated over all its variants, so
                                // unchanged variants still count with their current shop stock.
                                double toplamStok = urunlerResponse[0].Varyasyonlar?.Sum(x => x.StokAdedi) ?? 0;
                                urunlerResponse[0].ToplamStokAdedi = toplamStok;
                                
                                // The same fetched card is sent once per listed variant, each time
                                // carrying the changes of the earlier variants as well.
                                UrunKarti[] urunKartlari = { urunlerResponse[0] };

                                UrunKartiAyar urunKartiAyar = new UrunKartiAyar
                                {
                                    YeniUrunGuncelle = true
                                };

                               // Only stock, sale price and active flag of the variants are marked
                               // for update.
                               VaryasyonAyar varyasyonAyar = new VaryasyonAyar
                                {
                                    StokAdediGuncelle = true,
                                    SatisFiyatiGuncelle = true,
                                    AktifGuncelle = true
                                };

                                // A new client is created for each variant update.
                                UrunServisClient client = new UrunServisClient("BasicHttpBinding_IUrunServis", _ticimaxurl + "/Servis/UrunServis.svc");
                                // SaveUrun takes the array by ref, so the service may return an
                                // updated card array in its place.
                                int result = client.SaveUrun(_ticimaxuyekodu, ref urunKartlari, urunKartiAyar, varyasyonAyar);

                                // Only 1 counts as failure here; any other result is handled as
                                // success.
                                if (result == 1)
                                {
                                    var log = "Pazaryerinde ürün güncelleme başarısız oldu. Stok Kodu: " + varyasyon.StokKodu;
                                    EticaretUtility.LogYaz(log, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                                }
                                else
                                {
                                    // The ERP item is found by the request's stock code, not by
                                    // MalzemeId.
                                    Malzeme malzeme2 = erp.Malzemeler.Where(x => x.Kodu == varyasyon.StokKodu && x.SirketKodu == MainData.AktifSirket.SirketKodu).FirstOrDefault();
                                    if(malzeme2 != null)
                                    {
                                        // EkAlan4 gets the stock value unrounded, unlike the
                                        // rounded-down value sent to the shop.
                                        malzeme2.EkAlan4 = varyasyon.StokSayisi.ToString();
                                        erp.SaveChanges();
                                        // The item's pending stock queue record is removed once
                                        // the shop has taken the new values.
                                        EticaretUtility.EticaretStokQueueKayitSil(malzeme2.MalzemeId, erp, "Silindi");
                                    }

                                    var log = "Pazaryerinde Ürün Güncellendi.Stok Kodu: " + varyasyon.StokKodu;
                                    EticaretUtility.LogYaz(log, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var log = $"Sunucu Servisi | Ürün Stok Güncelleme API'si çağrılırken hata oluştu. Hata Detayı: {ex}";
                EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
            }
        }
        /// <summary>
        /// Input for UrunStokGuncelle: a shop product card ID as text and the variants to update on
        /// that card.
        /// </summary>
        public class TicimaxUrunGuncelleDto
        {
            /// <summary>
            /// Must be the numeric shop product card ID; it is parsed with int.Parse and compared
            /// with Malzeme.TicimaxUrunId.
            /// </summary>
            public string PazaryeriId { get; set; }
            public List<TicimaxUrunGuncelleVaryasyonDto> Varyasyonlar { get; set; }
        }

        public class TicimaxUrunGuncelleVaryasyonDto
        {
            /// <summary>
            /// ERP item ID, used only when no shop variant matches StokKodu or Barkod directly.
            /// </summary>
            public int MalzemeId { get; set; }

            /// <summary>
            /// Sent to the shop rounded down to a whole number and stored on the ERP item
            /// unrounded.
            /// </summary>
            public decimal StokSayisi { get; set; }
            /// <summary>
            /// Sent rounded to two decimals, away from zero at a midpoint.
            /// </summary>
            public decimal Fiyat { get; set; }

            /// <summary>
            /// Compared with both stock code and barcode of the shop variants, and also used to
            /// find the ERP item after a successful update.
            /// </summary>
            public string StokKodu { get; set; }
            public string Barkod { get; set; }
        }
        /// <summary>
        /// Creates shop products for ERP items marked with TicimaxUrunId -1, at most 50 per call.
        /// Brands and suppliers are read from the shop first; a failure in either read, or a
        /// supplier list that is empty, ends the run. Each item needs a brand whose name matches a
        /// shop brand, ignoring case and outer spaces. An item that is saved gets the shop's new
        /// ID, which takes it out of the next selection; items that fail keep -1 and can be
        /// selected again by a later run.
        /// </summary>
        public async Task UrunAktar()
        {
            try
            {
                using (Erp_EntitiyEntities erp = MainData.SirketErpEntity)
                {
                    // Ticimax'e aktarılacak ürünleri al
                    var aktarilacakUrunler = erp.Malzemeler
                        .Where(x => x.SirketKodu == MainData.AktifSirket.SirketKodu 
                                 && x.TicimaxYayinla == true 
                                 && x.TicimaxUrunId != null
                                 && x.TicimaxUrunId == "-1"
                                 && x.Aktif == true)
                        .Take(50) // İlk etapta 50 ürün
                        .ToList();

                    // With nothing marked, the run ends before any shop call.
                    if (aktarilacakUrunler.Count == 0)
                    {
                        var log = "Ticimax'e aktarılacak ürün bulunamadı.";
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        return;
                    }
                    // marka id ve tedarikçi id alımı

                    UrunServisClient client = new UrunServisClient("BasicHttpBinding_IUrunServis", _ticimaxurl + "/Servis/UrunServis.svc");

                    List<Marka> ticimaxMarkaList;
                    try
                    {
                        // The brand list is read once and used for every item, and a failure here
                        // ends the whole run.
                        ticimaxMarkaList = client.SelectMarka(_ticimaxuyekodu,0,0).ToList();

                        var log = $"Ticimax'ten {ticimaxMarkaList?.Count ?? 0} marka çekildi.";
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                    }
                    catch (Exception ex)
                    {
                        var log = "Ticimax marka listesi çekilemedi: " + ex.Message;
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        return;
                    }

                    int varsayilanTedarikciID = 0;
                    try
                    {
                        var ticimaxTedarikciList = client.SelectTedarikci(_ticimaxuyekodu,0,0).ToList();
                        if (ticimaxTedarikciList != null && ticimaxTedarikciList.Count > 0)
                        {
                            // The first supplier in the shop's list becomes the supplier of every
                            // product created in this run.
                            varsayilanTedarikciID = ticimaxTedarikciList.First().ID;
                            var log = $"Ticimax'ten {ticimaxTedarikciList.Count} tedarikçi çekildi. Varsayılan tedarikçi ID: {varsayilanTedarikciID}";
                            EticaretUtility.LogYaz(log, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        }
                        else
                        {
                            var log = "Ticimax'te tedarikçi bulunamadı.";
                            EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                            // Without a supplier no product is sent, so the run ends here.
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        var log = "Ticimax tedarikçi listesi çekilemedi: " + ex.Message;
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        return;
                    }

                    // A fixed category ID serves as both the main category and the only listed
                    // category of every created product.
                    int varsayilanKategoriID = 1;
                    try
                    {
                        //belirli bir kategor id bulunamadı, direkt bulunanı göndersek bile hata aliyor, static bir id verip onu göndermesini sağlıyoruz.

                        var log = $"Varsayılan kategori ID kullanılıyor: {varsayilanKategoriID}";
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                    }
                    catch (Exception ex)
                    {
                        var log = "Kategori listesi çekilemedi, varsayılan kategori kullanılacak: " + ex.Message;
                        EticaretUtility.LogYaz(log, EticaretLogKategori.Uyari, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                    }

                    // Her bir ürünü Ticimax'e gönder
                    foreach (var malzeme in aktarilacakUrunler)
                    {
                        try
                        {
                            // Marka ID'sini bul
                            int markaID = 0;
                            // An item without a brand is skipped and keeps -1, so later runs can
                            // select and log it again.
                            if (!string.IsNullOrWhiteSpace(malzeme.Marka))
                            {
                                // Brand names are compared trimmed and lower-cased: " Nike " and
                                // "nike" are equal.
                                var ticimaxMarka = ticimaxMarkaList?.FirstOrDefault(x => 
                                    x.Tanim?.Trim().ToLower() == malzeme.Marka.Trim().ToLower());
                                
                                if (ticimaxMarka != null)
                                {
                                    markaID = ticimaxMarka.ID;
                                }
                                else
                                {
                                    var log = $"Ürün aktarılamadı - Marka Ticimax'te bulunamadı. Malzeme Kodu: {malzeme.Kodu}, Marka: {malzeme.Marka}";
                                    EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                                    continue; // Bu ürünü atla, bir sonrakine geç
                                }
                            }
                            else
                            {
                                var log = $"Ürün aktarılamadı - Marka bilgisi eksik. Malzeme Kodu: {malzeme.Kodu}";
                                EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                                continue; // Bu ürünü atla, bir sonrakine geç
                            }

                            // ID 0 asks for a new card. The description falls back to the item
                            // name, and the three SEO fields all take the name.
                            UrunKarti urunKarti = new UrunKarti
                            {
                                ID = 0, // Yeni ürün için 0
                                UrunAdi = malzeme.Adi,
                                Aciklama = malzeme.Aciklama1 ?? malzeme.Adi,
                                AnaKategori = "Genel",
                                AnaKategoriID = varsayilanKategoriID,
                                Kategoriler = new[] { varsayilanKategoriID },
                                MarkaID = markaID,
                                TedarikciID = varsayilanTedarikciID,
                                Resimler = new string[0],
                                SatisBirimi = "Adet",
                                UcretsizKargo = false,
                                TedarikciKodu = malzeme.Kodu,
                                Aktif = true,
                                OnYazi = malzeme.Aciklama2 ?? "",
                                SeoSayfaBaslik = malzeme.Adi,
                                SeoSayfaAciklama = malzeme.Adi,
                                SeoAnahtarKelime = malzeme.Adi,
                                Vitrin = true,
                                YeniUrun = false,
                                FirsatUrunu = false,
                                TahminiTeslimSuresi = 1,
                                UrunTipi = 0,
                                ListedeGoster = true,
                                YayinTarihi = DateTime.Now
                            };

                            // Stock comes from EticaretUtility.StokAnaBirimMiktariGetir for the
                            // item code, not from EkAlan4.
                            decimal miktar = EticaretUtility.StokAnaBirimMiktariGetir(malzeme.Kodu, MainData.AktifSirket.SirketKodu, MainData);
                            // One variant per card, keyed by the item code.
                            Varyasyon varyasyon = new Varyasyon
                            {
                                ID = 0,
                                StokKodu = malzeme.Kodu,
                                Barkod = !string.IsNullOrWhiteSpace(malzeme.EticaretBarkod1) ? malzeme.EticaretBarkod1 : malzeme.Kodu,
                                SatisFiyati = (double)malzeme.ETicaretFiyat.GetValueOrDefault(),
                                StokAdedi = (double)miktar,
                                KdvOrani = (double)malzeme.Kdv.GetValueOrDefault(20),
                                ParaBirimiID = 1, // TL
                                Aktif = true
                            };

                            //barkodları da ekliyoruuz.
                             MalzemeBarkodlari malzemeBarkod = erp.MalzemeBarkodlari.FirstOrDefault(x => x.MalzemeId == malzeme.MalzemeId && x.SirketKodu == MainData.AktifSirket.SirketKodu);
                            // The item's first barcode row, when its barcode is not empty, wins
                            // over both EticaretBarkod1 and the code.
                            if (malzemeBarkod != null && !string.IsNullOrEmpty(malzemeBarkod.Barkod))
                            {
                                varyasyon.Barkod = malzemeBarkod.Barkod;
                            }

                            urunKarti.Varyasyonlar = new[] { varyasyon };

                            UrunKarti[] urunListesi = new UrunKarti[] { urunKarti };

                            var sendLog = $"Ürün gönderiliyor - Kod: {malzeme.Kodu}, Fiyat: {varyasyon.SatisFiyati}, Stok: {varyasyon.StokAdedi}";
                            EticaretUtility.LogYaz(sendLog, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);

                            // Every listed card field is marked for update, so a card created here
                            // takes all of them from this request.
                            UrunKartiAyar urunKartiAyar = new UrunKartiAyar
                            {
                                YeniUrunGuncelle = true,
                                UrunAdiGuncelle = true,
                                AciklamaGuncelle = true,
                                OnYaziGuncelle = true,
                                SeoSayfaBaslikGuncelle = true,
                                SeoSayfaAciklamaGuncelle = true,
                                SeoAnahtarKelimeGuncelle = true,
                                VitrinGuncelle = true,
                                AktifGuncelle = true,
                                MarkaGuncelle = true,
                                KategoriGuncelle = true,
                                UrunTipiGuncelle = true,
                                ListedeGosterGuncelle = true,
                                FirsatUrunuGuncelle = true,
                                UcretsizKargoGuncelle = true,
                                TahminiTeslimSuresiGuncelle = true
                            };

                            VaryasyonAyar varyasyonAyar = new VaryasyonAyar
                            {
                                StokAdediGuncelle = true,
                                SatisFiyatiGuncelle = true,
                                AktifGuncelle = true,
                                BarkodGuncelle = true,
                                KdvOraniGuncelle = true
                            };

                            // Ürünü Ticimax'e gönder
                            int result = client.SaveUrun(_ticimaxuyekodu, ref urunListesi, urunKartiAyar, varyasyonAyar);

                            // Success needs result 0 and a positive ID written back into the ref
                            // array.
                            if (result == 0 && urunListesi.Length > 0 && urunListesi[0].ID > 0)
                            {
                                // Başarıyla aktarıldı, Ticimax ürün ID'sini kaydet
                                malzeme.TicimaxUrunId = urunListesi[0].ID.ToString();
                                // Saved at once for each item, so a success stays recorded even
                                // when a later item fails.
                                erp.SaveChanges();

                                var log = $"✓ Ürün başarıyla aktarıldı - Kod: {malzeme.Kodu}, Ticimax ID: {urunListesi[0].ID}";
                                EticaretUtility.LogYaz(log, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                            }
                            else
                            {
                                // The item keeps -1 and can be selected again by a later run.
                                var log = $"✗ Ürün aktarılamadı - Kod: {malzeme.Kodu}, Result: {result}, ID: {urunListesi?[0]?.ID ?? 0}";
                                EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure for one item is logged, and the loop goes on with the next
                            // item.
                            var log = "Ürün aktarımında hata oluştu. Malzeme Kodu: " + malzeme.Kodu + ", Hata: " + ex.Message;
                            EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                            
                            // Detaylı hata bilgisi
                            var detailLog = $"Hata detayları - Malzeme: {malzeme.Kodu}, EkAlan4: '{malzeme.EkAlan4}', ETicaretFiyat: {malzeme.ETicaretFiyat}, Kdv: {malzeme.Kdv}";
                            EticaretUtility.LogYaz(detailLog, EticaretLogKategori.Hata, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                        }

                        // Her ürün arasında kısa bir bekleme (rate limiting)
                        await Task.Delay(100);
                    }
                    
                    // The count includes items skipped for a missing brand and items whose send
                    // failed.
                    var toplamLog = $"Ticimax ürün aktarım işlemi tamamlandı. Toplam işlenen ürün: {aktarilacakUrunler.Count}";
                    EticaretUtility.LogYaz(toplamLog, EticaretLogKategori.Bilgilendirme, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
                }
            }
            catch (Exception exception)
            {
                // Catches failures outside the per-item handling, such as the initial query or
                // building the client.
                var log = $"Sunucu Servisi | Ürün Aktarma API'si çağrılırken hata oluştu. Hata Detayı: {exception}";
                EticaretUtility.LogYaz(log, EticaretLogKategori.Hata, EticaretPlatformu.Ticimax, MainData.AktifSirket, MainData.AktifKullanici, MainData);
            }
        }
    }
}
