/*
 * Data contracts that DataContractSerializer maps to and from the product service's XML. A
 * UrunKarti carries its Varyasyon array, and each Varyasyon carries its VaryasyonOzellik array.
 * UrunFiltre and UrunSayfalama shape product queries. UrunKartiAyar and VaryasyonAyar hold bools
 * named after UrunKarti or Varyasyon fields with Guncelle appended. Every class keeps unknown
 * elements in ExtensionData, so a card read from the service and sent back still carries members
 * not declared here.
 */
namespace SyriNix.TicimaxUrunService {
    using System;
    using System.Runtime.Serialization;

    // Data contracts of the service with the members that Ticimax.cs and the stand-in read or write.
    [DataContract(Name="UrunKarti", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunKarti : object, IExtensibleDataObject {
        /// <summary>
        /// ExtensionData is not a DataMember. Through IExtensibleDataObject, the serializer fills
        /// it with elements that match no member and writes them out again on the next
        /// serialization.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
        /// <summary>
        /// A DataMember without Name uses the property name as its element name, and members
        /// without Order are written alphabetically. Renaming a property therefore changes the wire
        /// format, while reordering these lines does not.
        /// </summary>
        [DataMember] public int ID { get; set; }
        [DataMember] public string UrunAdi { get; set; }
        [DataMember] public string Aciklama { get; set; }
        [DataMember] public string OnYazi { get; set; }
        [DataMember] public bool Aktif { get; set; }
        [DataMember] public string AnaKategori { get; set; }
        [DataMember] public int AnaKategoriID { get; set; }
        /// <summary>
        /// No member here sets IsRequired, so an absent element is not an error and simply leaves
        /// the default. Kategoriler, Resimler and Varyasyonlar then stay null rather than empty,
        /// which matters to any code that iterates them.
        /// </summary>
        [DataMember] public int[] Kategoriler { get; set; }
        [DataMember] public string Marka { get; set; }
        [DataMember] public int MarkaID { get; set; }
        [DataMember] public int TedarikciID { get; set; }
        [DataMember] public string TedarikciKodu { get; set; }
        [DataMember] public string[] Resimler { get; set; }
        [DataMember] public string SatisBirimi { get; set; }
        [DataMember] public bool UcretsizKargo { get; set; }
        [DataMember] public string SeoSayfaBaslik { get; set; }
        [DataMember] public string SeoSayfaAciklama { get; set; }
        [DataMember] public string SeoAnahtarKelime { get; set; }
        [DataMember] public bool Vitrin { get; set; }
        [DataMember] public bool YeniUrun { get; set; }
        [DataMember] public bool FirsatUrunu { get; set; }
        [DataMember] public int TahminiTeslimSuresi { get; set; }
        [DataMember] public int UrunTipi { get; set; }
        [DataMember] public bool ListedeGoster { get; set; }
        /// <summary>
        /// When absent from a message, YayinTarihi keeps default(DateTime), which is
        /// DateTime.MinValue.
        /// </summary>
        [DataMember] public DateTime YayinTarihi { get; set; }
        [DataMember] public double ToplamStokAdedi { get; set; }
        [DataMember] public Varyasyon[] Varyasyonlar { get; set; }
    }

    [DataContract(Name="Varyasyon", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class Varyasyon : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public int ID { get; set; }
        [DataMember] public string StokKodu { get; set; }
        [DataMember] public string Barkod { get; set; }
        /// <summary>
        /// Prices, stock counts and tax rates are double, so fractional quantities pass through,
        /// but decimal amounts such as 0.1 are not held exactly.
        /// </summary>
        [DataMember] public double SatisFiyati { get; set; }
        [DataMember] public double StokAdedi { get; set; }
        [DataMember] public double KdvOrani { get; set; }
        [DataMember] public int ParaBirimiID { get; set; }
        [DataMember] public bool Aktif { get; set; }
        /// <summary>
        /// Each entry pairs an EkSecenekId with its Deger string; the array is null when the
        /// element is absent.
        /// </summary>
        [DataMember] public VaryasyonOzellik[] Ozellikler { get; set; }
    }

    [DataContract(Name="VaryasyonOzellik", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class VaryasyonOzellik : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public int EkSecenekId { get; set; }
        [DataMember] public string Deger { get; set; }
    }

    [DataContract(Name="UrunFiltre", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunFiltre : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        /// <summary>
        /// These filter fields are int rather than bool. Because EmitDefaultValue stays true, an
        /// unset field is still sent as 0.
        /// </summary>
        [DataMember] public int Aktif { get; set; }
        [DataMember] public int Firsat { get; set; }
        [DataMember] public int Indirimli { get; set; }
        [DataMember] public int Vitrin { get; set; }
        [DataMember] public int KategoriID { get; set; }
        [DataMember] public int MarkaID { get; set; }
        [DataMember] public int UrunKartiID { get; set; }
    }

    [DataContract(Name="UrunSayfalama", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunSayfalama : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        /// <summary>
        /// SiralamaDegeri and SiralamaYonu are plain strings that nothing here checks. When left
        /// null, they are written as nil elements.
        /// </summary>
        [DataMember] public int BaslangicIndex { get; set; }
        [DataMember] public int KayitSayisi { get; set; }
        [DataMember] public string SiralamaDegeri { get; set; }
        [DataMember] public string SiralamaYonu { get; set; }
    }

    [DataContract(Name="UrunKartiAyar", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunKartiAyar : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        /// <summary>
        /// Each flag is named after the UrunKarti property it sits beside, for example
        /// UrunAdiGuncelle with UrunAdi and TahminiTeslimSuresiGuncelle with TahminiTeslimSuresi. A
        /// flag left at false is still serialized as false.
        /// </summary>
        [DataMember] public bool YeniUrunGuncelle { get; set; }
        [DataMember] public bool UrunAdiGuncelle { get; set; }
        [DataMember] public bool AciklamaGuncelle { get; set; }
        [DataMember] public bool OnYaziGuncelle { get; set; }
        [DataMember] public bool SeoSayfaBaslikGuncelle { get; set; }
        [DataMember] public bool SeoSayfaAciklamaGuncelle { get; set; }
        [DataMember] public bool SeoAnahtarKelimeGuncelle { get; set; }
        [DataMember] public bool VitrinGuncelle { get; set; }
        [DataMember] public bool AktifGuncelle { get; set; }
        [DataMember] public bool MarkaGuncelle { get; set; }
        [DataMember] public bool KategoriGuncelle { get; set; }
        [DataMember] public bool UrunTipiGuncelle { get; set; }
        [DataMember] public bool ListedeGosterGuncelle { get; set; }
        [DataMember] public bool FirsatUrunuGuncelle { get; set; }
        [DataMember] public bool UcretsizKargoGuncelle { get; set; }
        [DataMember] public bool TahminiTeslimSuresiGuncelle { get; set; }
    }

    [DataContract(Name="VaryasyonAyar", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class VaryasyonAyar : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        /// <summary>
        /// These flags match Varyasyon properties by name: StokAdediGuncelle with StokAdedi,
        /// SatisFiyatiGuncelle with SatisFiyati, and likewise for Aktif, Barkod and KdvOrani.
        /// </summary>
        [DataMember] public bool StokAdediGuncelle { get; set; }
        [DataMember] public bool SatisFiyatiGuncelle { get; set; }
        [DataMember] public bool AktifGuncelle { get; set; }
        [DataMember] public bool BarkodGuncelle { get; set; }
        [DataMember] public bool KdvOraniGuncelle { get; set; }
    }

    [DataContract(Name="Marka", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class Marka : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        /// <summary>
        /// Marka and Tedarikci have the same ID and Tanim shape. UrunKarti refers to them only
        /// through its plain int MarkaID and TedarikciID, not through these objects.
        /// </summary>
        [DataMember] public int ID { get; set; }
        [DataMember] public string Tanim { get; set; }
    }

    [DataContract(Name="Tedarikci", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class Tedarikci : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public int ID { get; set; }
        [DataMember] public string Tanim { get; set; }
    }

}
