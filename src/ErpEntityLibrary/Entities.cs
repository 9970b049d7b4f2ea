/*
 * Maps the ERP tables that the e-commerce integration reads and writes to plain EF6 entity
 * classes, one class per table named by its Table attribute. Most rows carry a SirketKodu, and the
 * integration filters every query by it, so one database holds several companies' rows side by
 * side. Keys are database-generated identities except in Sirketler, which is keyed by its company
 * code string. Nearly every column is nullable, so readers use ?? or == true to turn a missing
 * value into zero or false. No navigation properties are declared: rows are linked only through
 * integer id columns such as CariId, SiparisId and MalzemeId, which the code matches by hand.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpEntityLibrary
{
    // ERP entities with only the columns the integration reads or writes; each maps to the table
    // named as its DbSet (schema.sql beside this file).

    [Table("Sirketler")]
    public class Sirketler
    {
        /// <summary>
        /// The company code is the key and is not generated, so a company row must be inserted with
        /// its code set; other tables point back to it only through their own SirketKodu string,
        /// with no foreign key declared.
        /// </summary>
        [Key]
        public string SirketKodu { get; set; }
        public bool? DatabaseAyri { get; set; }
        public string DatabaseAdi { get; set; }
        public bool? BelgelerdePlasiyerSecimiZorunlu { get; set; }
        /// <summary>
        /// Code of the product that the order importer puts on the cargo line; when no product with
        /// this code exists, the importer creates one with it on first need.
        /// </summary>
        public string EticaretPazaryeriKargoMalzemeKodu { get; set; }
        /// <summary>
        /// Connection settings for each marketplace and for Ticimax, held as plain strings on the
        /// company row.
        /// </summary>
        public string PazaryeriTrendyolId { get; set; }
        public string PazaryeriTrendyolApiKey { get; set; }
        public string PazaryeriTrendyolApiSecret { get; set; }
        public string PazaryeriFarmazonKullaniciAdi { get; set; }
        public string PazaryeriFarmazonSifre { get; set; }
        public string PazaryeriFarmazonClientName { get; set; }
        public string PazaryeriHepsiBuradaMerchantid { get; set; }
        public string PazaryeriHepsiBuradaUserName { get; set; }
        public string PazaryeriHepsiBuradaUserPass { get; set; }
        public string TicimaxUyeKodu { get; set; }
        public string TicimaxUrl { get; set; }
    }

    [Table("Kullanicilar")]
    public class Kullanicilar
    {
        /// <summary>
        /// The ID and KullaniciAdi of this row are copied into each log row written on the user's
        /// behalf.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }
        public string KullaniciAdi { get; set; }
        public string AdiSoyadi { get; set; }
    }

    [Table("Cariler")]
    public class Cari
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int CariId { get; set; }
        public string SirketKodu { get; set; }
        /// <summary>
        /// Kodu is kept unique per company: new customers get it from CariKoduGetir, which appends
        /// -1, -2, ... when the plain prefix-and-id code is already taken.
        /// </summary>
        public string Kodu { get; set; }
        /// <summary>
        /// IstasyonKodu keeps the plain prefix plus customer id, so the importer finds a returning
        /// customer by matching either Kodu or IstasyonKodu, even after Kodu got a suffix.
        /// </summary>
        public string IstasyonKodu { get; set; }
        public string Adi { get; set; }
        public string Adres { get; set; }
        public string Il { get; set; }
        public string Ilce { get; set; }
        public string Ulke { get; set; }
        public string SahisAdi { get; set; }
        public string SahisSoyadi { get; set; }
        /// <summary>
        /// The importer writes 1 when the order has a tax number and 0 otherwise; with a tax number
        /// it leaves TckNo null.
        /// </summary>
        public int? SirketTuru { get; set; }
        public int? Turu { get; set; }
        public string VergiNo { get; set; }
        public string TckNo { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// The importer copies the same order email into both Email and EmailBform.
        /// </summary>
        public string EmailBform { get; set; }
        public string WebSite { get; set; }
        public string Ozelkod1 { get; set; }
        public decimal? Risklimit { get; set; }
        public int? RutGunu { get; set; }
        public int? BildirimGunu { get; set; }
        public bool? Aktif { get; set; }
        /// <summary>
        /// Copied into each new order header, with 0 written there when it is null.
        /// </summary>
        public int? PlasiyerId { get; set; }
    }

    [Table("CariSube")]
    public class CariSube
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int CariSubeId { get; set; }
        public string SirketKodu { get; set; }
        public int? CariId { get; set; }
        /// <summary>
        /// Set to the platform prefix plus the marketplace order id, so each imported order gets
        /// its own delivery branch; the lookup matches CariId and Kodu together.
        /// </summary>
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public string Adres { get; set; }
        public string Il { get; set; }
        public string Ilce { get; set; }
        public string Ozelkod1 { get; set; }
        public bool? Aktif { get; set; }
    }

    [Table("Siparisler")]
    public class Siparisler
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int SiparisId { get; set; }
        public string SirketKodu { get; set; }
        /// <summary>
        /// No is the platform prefix plus the marketplace id; the transfer voucher and movements
        /// are written, and later deleted, by this same No.
        /// </summary>
        public string No { get; set; }
        /// <summary>
        /// Written as the platform name, a colon and the platform's own order number.
        /// </summary>
        public string BelgeNo { get; set; }
        public DateTime? Tarih { get; set; }
        public int? Turu { get; set; }
        /// <summary>
        /// The importer writes 0; cancellation only looks at orders whose Durumu is 0 and sets it
        /// to 1, so cancelling the same order again finds nothing.
        /// </summary>
        public int? Durumu { get; set; }
        /// <summary>
        /// Written as 0 by the importer; any other value makes cancellation stop and only log a
        /// warning.
        /// </summary>
        public int? GerceklesmeDurumu { get; set; }
        public int? CariId { get; set; }
        public int? CariSubeId { get; set; }
        public int? AmbarId { get; set; }
        public int? PlasiyerId { get; set; }
        public string BolumKodu { get; set; }
        public string Ozelkod { get; set; }
        public string Aciklama { get; set; }
        public bool? GizliBelge { get; set; }
        public bool? Onaylandi { get; set; }
        public bool? RezerveEdilsin { get; set; }
        public bool? Goruntulenmedi { get; set; }
        public bool? MobilSiparis { get; set; }
        public DateTime? MobilSistemeGelisTarihi { get; set; }
        /// <summary>
        /// All zero when the header is first saved; Brut, Net, Kdv, GenelToplam and
        /// DovizGenelToplam are then filled from the lines' sums, and GenelToplam becomes the
        /// amount of the transfer records.
        /// </summary>
        public decimal? Brut { get; set; }
        public decimal? Isk { get; set; }
        public decimal? Net { get; set; }
        public decimal? Kdv { get; set; }
        public decimal? EkKdv { get; set; }
        public decimal? Masraf { get; set; }
        public decimal? GenelToplam { get; set; }
        public int? DovizTuru { get; set; }
        public decimal? DovizKuru { get; set; }
        public decimal? DovizGenelToplam { get; set; }
        public decimal? MiktarBrutKg { get; set; }
        public decimal? MiktarNetKg { get; set; }
        public decimal? MiktarHacimDs { get; set; }
        public DateTime? EklemeZamani { get; set; }
        public int? EkleyenKullaniciId { get; set; }
        public string EkleyenKullaniciAdiSoyadi { get; set; }
        /// <summary>
        /// PazarYeriTipi holds the platform enum as an int; together with PazarYeriId and
        /// SirketKodu it is the key the importer uses to skip an order it already has.
        /// </summary>
        public int? PazarYeriTipi { get; set; }
        public string PazarYeriId { get; set; }
    }

    [Table("SiparisDetaylari")]
    public class SiparisDetaylari
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }
        public int? SiparisId { get; set; }
        public string SirketKodu { get; set; }
        public string No { get; set; }
        public DateTime? Tarih { get; set; }
        public int? Turu { get; set; }
        public int? MalzemeId { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// Aciklama5 carries the platform's own line id; the cargo line leaves it null.
        /// </summary>
        public string Aciklama5 { get; set; }
        public string AmbarKodu { get; set; }
        public string BolumKodu { get; set; }
        public int? TeklifDetayId { get; set; }
        public string Brm { get; set; }
        public decimal? BrmCarpani { get; set; }
        public int? BrmSira { get; set; }
        public decimal? Miktar { get; set; }
        /// <summary>
        /// AnaMiktari times GirisCikisKodu is what a line adds to stock: importer lines write -1,
        /// so an open order of 3 counts as -3, and cancellation writes 0 so the line stops
        /// counting.
        /// </summary>
        public decimal? AnaMiktari { get; set; }
        public decimal? GerceklesenMiktar { get; set; }
        public decimal? GerceklesenAnaMiktar { get; set; }
        public int? GirisCikisKodu { get; set; }
        /// <summary>
        /// Unit price without VAT; GenelTutar holds the VAT-inclusive line total, and Net and Brut
        /// hold that same total without VAT.
        /// </summary>
        public decimal? BrmFiyati { get; set; }
        public decimal? Brut { get; set; }
        public decimal? Isk1 { get; set; }
        public decimal? Isk1Tutar { get; set; }
        public decimal? Isk2 { get; set; }
        public decimal? Isk3 { get; set; }
        public decimal? Isk4 { get; set; }
        public decimal? Isk5 { get; set; }
        public decimal? Isk6 { get; set; }
        public decimal? IskTutari { get; set; }
        public decimal? Net { get; set; }
        public decimal? KdvOran { get; set; }
        public decimal? Kdv { get; set; }
        public decimal? EkKdv { get; set; }
        public decimal? Masraf { get; set; }
        public decimal? GenelTutar { get; set; }
        public int? DovizTuru { get; set; }
        public decimal? DovizKuru { get; set; }
        public decimal? DovizBirimFiyat { get; set; }
        public decimal? DovizGenelTutar { get; set; }
        public bool? KarmaKoliKalemi { get; set; }
        public int? KarmaKoliId { get; set; }
        public bool? RezerveEdilsin { get; set; }
    }

    [Table("Malzemeler")]
    public class Malzeme
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int MalzemeId { get; set; }
        public string SirketKodu { get; set; }
        /// <summary>
        /// Kodu is matched against incoming barcodes, and a product the importer creates takes the
        /// barcode as its code, or the platform product code when no barcode came.
        /// </summary>
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public string Aciklama1 { get; set; }
        public string Aciklama2 { get; set; }
        public string BolumKodu { get; set; }
        public string Marka { get; set; }
        public int? Turu { get; set; }
        public bool? Aktif { get; set; }
        public decimal? Kdv { get; set; }
        public decimal? AlisKdv { get; set; }
        public decimal? EkVergiOrani { get; set; }
        public decimal? EkVergiOraniAlis { get; set; }
        public string Brm1 { get; set; }
        public decimal? Brm1BrutKg { get; set; }
        public decimal? Brm1NetKg { get; set; }
        public decimal? Brm1Hacim { get; set; }
        public string Brm2 { get; set; }
        public decimal? Brm2Carpan { get; set; }
        public decimal? Brm2NetKg { get; set; }
        public decimal? Brm2Hacim { get; set; }
        public string Brm3 { get; set; }
        public decimal? Brm3Carpan { get; set; }
        public decimal? Brm3BrutKg { get; set; }
        public decimal? Brm3NetKg { get; set; }
        public decimal? Brm3Hacim { get; set; }
        public decimal? Brm4Carpan { get; set; }
        public decimal? Brm4NetKg { get; set; }
        public decimal? Brm4Hacim { get; set; }
        public decimal? En { get; set; }
        public decimal? Boy { get; set; }
        public decimal? Yukseklik { get; set; }
        public string UretimYeriUlke { get; set; }
        public string GtipKodu { get; set; }
        public string Ozelkod2 { get; set; }
        public string EkAlan2 { get; set; }
        public string EkAlan4 { get; set; }
        /// <summary>
        /// Barcode sent to Trendyol and Ticimax, and used as Farmazon's code when FarmazonUrunKodu
        /// is empty; the stock export falls back to Kodu when this is blank.
        /// </summary>
        public string EticaretBarkod1 { get; set; }
        /// <summary>
        /// Price given to every platform by the stock export, 0 when null.
        /// </summary>
        public decimal? ETicaretFiyat { get; set; }
        /// <summary>
        /// Only a true value puts the product into that platform's stock list; null counts as
        /// false. The importer sets the Trendyol and Farmazon flags on any product it finds or
        /// creates.
        /// </summary>
        public bool? PazarYeriGonderTrendyol { get; set; }
        public bool? PazarYeriGonderHepsiburada { get; set; }
        public bool? PazarYeriGonderFarmazon { get; set; }
        public string PazarYeriHepsiBuradaSku { get; set; }
        /// <summary>
        /// Matched first when a Farmazon order is imported, and filled from the order's product
        /// code when it was empty.
        /// </summary>
        public string FarmazonUrunKodu { get; set; }
        public bool? TicimaxYayinla { get; set; }
        /// <summary>
        /// Kept as a string; the stock export only uses it when it parses as an int above zero, and
        /// products sharing it become variations of one Ticimax card.
        /// </summary>
        public string TicimaxUrunId { get; set; }
        public DateTime? EklemeZamani { get; set; }
        public string EkleyenKullaniciAdiSoyadi { get; set; }
        public DateTime? DuzeltmeZamani { get; set; }
        public int? DuzeltenKullaniciId { get; set; }
        public string DuzeltenKullaniciAdiSoyadi { get; set; }
    }

    [Table("MalzemeBarkodlari")]
    public class MalzemeBarkodlari
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        public int? MalzemeId { get; set; }
        /// <summary>
        /// Third lookup step of the importer, used only when the barcode matched no product's Kodu
        /// or EticaretBarkod1; through this table only active products are returned.
        /// </summary>
        public string Barkod { get; set; }
        public int? BirimSira { get; set; }
        public decimal? Fiyat { get; set; }
        public int? KaynakSirketBarkodId { get; set; }
    }

    [Table("MalzemeAmbarlari")]
    public class MalzemeAmbarlari
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        /// <summary>
        /// The importer uses the row whose AmbarKodu is "0" as the warehouse for every order; when
        /// none exists, the header's AmbarId stays null and the lines still get "0".
        /// </summary>
        public string AmbarKodu { get; set; }
    }

    [Table("MalzemeKarmaKoliDetaylari")]
    public class MalzemeKarmaKoliDetaylari
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        public int? MalzemeId { get; set; }
        public int? KarmaKoliMalzemeId { get; set; }
        public string Aciklama { get; set; }
        public string Brm { get; set; }
        public decimal? BrmCarpani { get; set; }
        public int? BrmSira { get; set; }
        public decimal? Miktar { get; set; }
        public decimal? AnaMiktari { get; set; }
        public decimal? Oran { get; set; }
    }

    [Table("CariHareketFisleri")]
    public class CariHareketFisleri
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        /// <summary>
        /// The voucher No equals the order No, which is how the transfer step tells that an order
        /// already has its records.
        /// </summary>
        public string No { get; set; }
        public DateTime? Tarih { get; set; }
        public string Aciklama { get; set; }
    }

    [Table("CariHareketleri")]
    public class CariHareketleri
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        public string No { get; set; }
        /// <summary>
        /// FisId points to the voucher's ID; CariId is the order's customer on the credit row and 0
        /// on the debit row.
        /// </summary>
        public int? FisId { get; set; }
        public DateTime? Tarih { get; set; }
        public int? CariId { get; set; }
        public decimal? Borc { get; set; }
        public decimal? Alacak { get; set; }
        public string Aciklama { get; set; }
    }

    [Table("Plasiyer")]
    public class Plasiyer
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int PlasiyerId { get; set; }
        public string Ozelkod1 { get; set; }
    }

    [Table("EticaretStokQueue")]
    public class EticaretStokQueue
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        /// <summary>
        /// A product may be queued more than once; the stock export reads distinct ids, and removal
        /// deletes every row for the product.
        /// </summary>
        public int? MalzemeId { get; set; }
        public DateTime? EklemeZamani { get; set; }
    }

    [Table("StokHareketleri")]
    public class StokHareketleri
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        public int? MalzemeId { get; set; }
        public DateTime? Tarih { get; set; }
        /// <summary>
        /// The stock total adds AnaMiktari multiplied by GirisCikisKodu over these rows; a null in
        /// either makes that row count as nothing.
        /// </summary>
        public decimal? AnaMiktari { get; set; }
        public int? GirisCikisKodu { get; set; }
    }

    [Table("EticaretFaturalari")]
    public class EticaretFaturalari
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        public int? SiparisId { get; set; }
        public string FaturaNo { get; set; }
        public DateTime? FaturaTarihi { get; set; }
        public string EFaturaLink { get; set; }
        /// <summary>
        /// Null counts as not sent: invoices are picked while this is not true, and it is set to
        /// true once the platform accepts them.
        /// </summary>
        public bool? PazaryeriGonderildi { get; set; }
    }

    [Table("HepsiburadaRezervleri")]
    public class HepsiburadaRezervleri
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }
        public string SirketKodu { get; set; }
        public int? MalzemeId { get; set; }
        public string SiparisNo { get; set; }
        /// <summary>
        /// Subtracted from the product's stock total.
        /// </summary>
        public decimal? Miktar { get; set; }
    }

    [Table("EticaretLoglari")]
    public class EticaretLoglari
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }
        public DateTime? Tarih { get; set; }
        /// <summary>
        /// Kategori and Platform store the integer values of the log category and platform enums.
        /// </summary>
        public int? Kategori { get; set; }
        public int? Platform { get; set; }
        public string Mesaj { get; set; }
        public string SirketKodu { get; set; }
        public int? KullaniciId { get; set; }
        public string KullaniciAdi { get; set; }
    }
}
