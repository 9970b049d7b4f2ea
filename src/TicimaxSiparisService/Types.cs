/*
 * Declares the order data contracts exchanged with the service. WebSiparis carries an order with
 * its address objects and WebSiparisUrun lines, while WebSiparisFiltre, its WebSiparisEntegrasyon
 * parameters and WebSiparisSayfalama describe a query with paging. All are serialized by
 * DataContractSerializer under one namespace, and each implements IExtensibleDataObject so that
 * elements it does not declare survive a read followed by a write.
 */
namespace SyriNix.TicimaxSiparisService {
    using System;
    using System.Runtime.Serialization;

    // Data contracts of the service with the members that Ticimax.cs and the stand-in read or write.
    [DataContract(Name="WebSiparis", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebSiparis : object, IExtensibleDataObject {
        /// <summary>
        /// Not a DataMember: the serializer fills it with incoming elements this class does not
        /// declare and writes them back out, so a received object can be sent again without losing
        /// those fields.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
        /// <summary>
        /// With no Order set, DataContractSerializer writes members alphabetically, so the
        /// declaration order in these classes does not change the wire format.
        /// </summary>
        [DataMember] public int ID { get; set; }
        [DataMember] public int UyeID { get; set; }
        [DataMember] public string UyeAdi { get; set; }
        [DataMember] public string AdiSoyadi { get; set; }
        [DataMember] public string SiparisNo { get; set; }
        [DataMember] public string SiparisKodu { get; set; }
        [DataMember] public string SiparisKaynagi { get; set; }
        /// <summary>
        /// A non-nullable DateTime; if the element is absent on read, the property keeps
        /// DateTime.MinValue.
        /// </summary>
        [DataMember] public DateTime SiparisTarihi { get; set; }
        [DataMember] public string SiparisDurumu { get; set; }
        [DataMember] public int Durum { get; set; }
        [DataMember] public string KargoTakipNo { get; set; }
        /// <summary>
        /// Amounts and quantities here are double, so they are binary floating-point values and
        /// decimal sums of them may not be exact.
        /// </summary>
        [DataMember] public double KargoTutari { get; set; }
        [DataMember] public string BNPLNo { get; set; }
        [DataMember] public string SiparisNotu { get; set; }
        [DataMember] public string HediyePaketiNotu { get; set; }
        /// <summary>
        /// Nested contracts stay null when their element is absent or nil in the message.
        /// </summary>
        [DataMember] public FaturaAdres FaturaAdresi { get; set; }
        [DataMember] public TeslimatAdres TeslimatAdresi { get; set; }
        /// <summary>
        /// Null rather than an empty array when no Urunler element arrives.
        /// </summary>
        [DataMember] public WebSiparisUrun[] Urunler { get; set; }
    }

    [DataContract(Name="WebSiparisUrun", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebSiparisUrun : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public int UrunKartiID { get; set; }
        [DataMember] public string UrunAdi { get; set; }
        [DataMember] public string Barkod { get; set; }
        [DataMember] public double KdvOrani { get; set; }
        [DataMember] public double SatisAniSatisFiyat { get; set; }
        [DataMember] public double Adet { get; set; }
    }

    [DataContract(Name="WebUlke", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebUlke : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public string Tanim { get; set; }
    }

    [DataContract(Name="WebSiparisFiltre", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebSiparisFiltre : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        /// <summary>
        /// Unset int and bool members are still sent, as 0 or false, because EmitDefaultValue keeps
        /// its default of true; a filter therefore always states every one of these values.
        /// </summary>
        [DataMember] public int EntegrasyonAktarildi { get; set; }
        [DataMember] public WebSiparisEntegrasyon EntegrasyonParams { get; set; }
        [DataMember] public bool IptalEdilmisUrunler { get; set; }
        [DataMember] public string FaturaNo { get; set; }
        [DataMember] public int OdemeDurumu { get; set; }
        [DataMember] public int OdemeTipi { get; set; }
        [DataMember] public int SiparisDurumu { get; set; }
        [DataMember] public int SiparisID { get; set; }
        [DataMember] public string SiparisKaynagi { get; set; }
        [DataMember] public string SiparisKodu { get; set; }
        [DataMember] public string SiparisNo { get; set; }
        /// <summary>
        /// When null, these are written as nil elements instead of a date, unlike the non-nullable
        /// dates in WebSiparis.
        /// </summary>
        [DataMember] public DateTime? SiparisTarihiBas { get; set; }
        [DataMember] public DateTime? SiparisTarihiSon { get; set; }
        [DataMember] public string StrSiparisDurumu { get; set; }
        [DataMember] public int TedarikciID { get; set; }
        [DataMember] public int UyeID { get; set; }
        [DataMember] public string UyeTelefon { get; set; }
    }

    [DataContract(Name="WebSiparisEntegrasyon", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebSiparisEntegrasyon : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public string AlanDeger { get; set; }
        [DataMember] public string Deger { get; set; }
        [DataMember] public string EntegrasyonKodu { get; set; }
        [DataMember] public bool EntegrasyonParamsAktif { get; set; }
        [DataMember] public string TabloAlan { get; set; }
        [DataMember] public string Tanim { get; set; }
    }

    [DataContract(Name="WebSiparisSayfalama", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebSiparisSayfalama : object, IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public int BaslangicIndex { get; set; }
        [DataMember] public int KayitSayisi { get; set; }
        [DataMember] public string SiralamaDegeri { get; set; }
        [DataMember] public string SiralamaYonu { get; set; }
    }

}
