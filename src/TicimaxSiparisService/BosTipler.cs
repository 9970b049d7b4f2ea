namespace SyriNix.TicimaxSiparisService {
    using System.Runtime.Serialization;

    // Data contracts of the service that no code here reads or writes; they exist so the
    // generated client compiles. Types with members are in Types.cs.
    [DataContract(Name="BLHataliOdeme", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class BLHataliOdeme { }

    [DataContract(Name="BLPaketlemeDurum", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class BLPaketlemeDurum { }

    [DataContract(Name="BLTelefonSiparis", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class BLTelefonSiparis { }

    [DataContract(Name="CariOdemeIadeResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class CariOdemeIadeResponse { }

    [DataContract(Name="CreateSepetRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class CreateSepetRequest { }

    [DataContract(Name="EFaturaIptalRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class EFaturaIptalRequest { }

    [DataContract(Name="EFaturaIptalResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class EFaturaIptalResponse { }

    [DataContract(Name="GetKargoSecenekRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class GetKargoSecenekRequest { }

    [DataContract(Name="GetSepetRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class GetSepetRequest { }

    [DataContract(Name="IadeOdemeRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class IadeOdemeRequest { }

    [DataContract(Name="IadeOdemeResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class IadeOdemeResponse { }

    [DataContract(Name="MarketPlaceParamsRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class MarketPlaceParamsRequest { }

    [DataContract(Name="OdemeOnProvizyonKapatRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class OdemeOnProvizyonKapatRequest { }

    [DataContract(Name="OdemeOnProvizyonKapatResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class OdemeOnProvizyonKapatResponse { }

    [DataContract(Name="SaveBekleyenAramaRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveBekleyenAramaRequest { }

    [DataContract(Name="SaveBekleyenAramaResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveBekleyenAramaResponse { }

    [DataContract(Name="SaveCariOdemeIadeRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveCariOdemeIadeRequest { }

    [DataContract(Name="SaveEFaturaRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveEFaturaRequest { }

    [DataContract(Name="SaveEFaturaResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveEFaturaResponse { }

    [DataContract(Name="SaveSiparisKargoPaketKargoTakipNoResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveSiparisKargoPaketKargoTakipNoResponse { }

    [DataContract(Name="SaveSiparisOdemeRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveSiparisOdemeRequest { }

    [DataContract(Name="SaveSiparisOdemeResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveSiparisOdemeResponse { }

    [DataContract(Name="SelectCariOdemeIadeRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectCariOdemeIadeRequest { }

    [DataContract(Name="SelectEFaturaRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectEFaturaRequest { }

    [DataContract(Name="SelectEFaturaResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectEFaturaResponse { }

    [DataContract(Name="SelectIadeOdemeFiltre", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectIadeOdemeFiltre { }

    [DataContract(Name="SelectIadeOdemeResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectIadeOdemeResponse { }

    [DataContract(Name="SelectOdemeTipleriResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectOdemeTipleriResponse { }

    [DataContract(Name="SelectSiparisDurumLogListResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectSiparisDurumLogListResponse { }

    [DataContract(Name="SelectSiparisDurumRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectSiparisDurumRequest { }

    [DataContract(Name="SelectSiparisDurumResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectSiparisDurumResponse { }

    [DataContract(Name="SelectSiparisDurumlariResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectSiparisDurumlariResponse { }

    [DataContract(Name="SelectWebSepetRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectWebSepetRequest { }

    [DataContract(Name="ServisSepet", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class ServisSepet { }

    [DataContract(Name="SetHediyeCekiKullanildiRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetHediyeCekiKullanildiRequest { }

    [DataContract(Name="SetHediyeCekiKullanildiResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetHediyeCekiKullanildiResponse { }

    [DataContract(Name="SetReferansNoResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetReferansNoResponse { }

    [DataContract(Name="SetSepetKampanyaRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetSepetKampanyaRequest { }

    [DataContract(Name="SetSepetKampanyaResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetSepetKampanyaResponse { }

    [DataContract(Name="SetSiparisDurumListeResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetSiparisDurumListeResponse { }

    [DataContract(Name="SetSiparisDurumRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetSiparisDurumRequest { }

    [DataContract(Name="SetSiparisDurumResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetSiparisDurumResponse { }

    [DataContract(Name="SetSiparisFaturaUrlRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetSiparisFaturaUrlRequest { }

    [DataContract(Name="SetSiparisFaturaUrlResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetSiparisFaturaUrlResponse { }

    [DataContract(Name="SetSiparisOdemeDurumRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetSiparisOdemeDurumRequest { }

    [DataContract(Name="SetSiparisOdemeDurumResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetSiparisOdemeDurumResponse { }

    [DataContract(Name="SetSiparisOzelAlanlarRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetSiparisOzelAlanlarRequest { }

    [DataContract(Name="SetSiparisOzelAlanlarResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetSiparisOzelAlanlarResponse { }

    [DataContract(Name="SetSiparisUrunDurumRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetSiparisUrunDurumRequest { }

    [DataContract(Name="SetSiparisUrunDurumResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetSiparisUrunDurumResponse { }

    [DataContract(Name="SiparisAnonimlestirRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SiparisAnonimlestirRequest { }

    [DataContract(Name="SiparisAnonimlestirResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SiparisAnonimlestirResponse { }

    [DataContract(Name="SiparisKargoTakipNoKontrolResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SiparisKargoTakipNoKontrolResponse { }

    [DataContract(Name="SiparisOdemeTipleri", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SiparisOdemeTipleri { }

    [DataContract(Name="SiparisUrunDurumlari", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SiparisUrunDurumlari { }

    [DataContract(Name="SiparisUrunIptalIadeRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SiparisUrunIptalIadeRequest { }

    [DataContract(Name="SiparisUrunIptalIadeResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SiparisUrunIptalIadeResponse { }

    [DataContract(Name="SiparisiKargoyaGonderRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SiparisiKargoyaGonderRequest { }

    [DataContract(Name="SiparisiKargoyaGonderResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SiparisiKargoyaGonderResponse { }

    [DataContract(Name="UpdateEfaturaRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateEfaturaRequest { }

    [DataContract(Name="UpdateEfaturaResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateEfaturaResponse { }

    [DataContract(Name="UpdateMarketPlaceAreasRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateMarketPlaceAreasRequest { }

    [DataContract(Name="UpdateMarketPlaceAreasResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateMarketPlaceAreasResponse { }

    [DataContract(Name="UpdateTelefonlaSiparisDurumRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateTelefonlaSiparisDurumRequest { }

    [DataContract(Name="UpdateTelefonlaSiparisDurumResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateTelefonlaSiparisDurumResponse { }

    [DataContract(Name="UrunIdaneNedenleriResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunIdaneNedenleriResponse { }

    [DataContract(Name="WebCancelRefundReasonFilter", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebCancelRefundReasonFilter { }

    [DataContract(Name="WebCancelRefundReasonResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebCancelRefundReasonResponse { }

    [DataContract(Name="WebHediyeCekiOlusturRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebHediyeCekiOlusturRequest { }

    [DataContract(Name="WebHediyeCekiOlusturResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebHediyeCekiOlusturResponse { }

    [DataContract(Name="WebHediyeCekiResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebHediyeCekiResponse { }

    [DataContract(Name="WebHediyeCekiUygulaRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebHediyeCekiUygulaRequest { }

    [DataContract(Name="WebHediyeCekiUygulaResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebHediyeCekiUygulaResponse { }

    [DataContract(Name="WebKargoFirma", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebKargoFirma { }

    [DataContract(Name="WebKargoPaket", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebKargoPaket { }

    [DataContract(Name="WebMagaza", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebMagaza { }

    [DataContract(Name="WebMagazaAyar", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebMagazaAyar { }

    [DataContract(Name="WebMagazaFiltre", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebMagazaFiltre { }

    [DataContract(Name="WebSaveMagazaResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebSaveMagazaResponse { }

    [DataContract(Name="WebSepetResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebSepetResponse { }

    [DataContract(Name="WebSiparisDurumLogFiltre", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebSiparisDurumLogFiltre { }

    [DataContract(Name="WebSiparisKargoPaketFiltre", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebSiparisKargoPaketFiltre { }

    [DataContract(Name="WebSiparisOdeme", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebSiparisOdeme { }

    [DataContract(Name="WebSiparisOdemeFiltre", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebSiparisOdemeFiltre { }

    [DataContract(Name="WebSiparisSaveRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebSiparisSaveRequest { }

    [DataContract(Name="WebSiparisSaveResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebSiparisSaveResponse { }

    [DataContract(Name="WebTelefonSiparisFiltre", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebTelefonSiparisFiltre { }

    [DataContract(Name="WebTelefonSiparisSayfalama", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebTelefonSiparisSayfalama { }

    [DataContract(Name="WebUpdateSepetRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebUpdateSepetRequest { }

    [DataContract(Name="WebUpdateSepetResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebUpdateSepetResponse { }

}
