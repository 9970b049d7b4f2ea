namespace SyriNix.TicimaxUrunService {
    using System.Runtime.Serialization;

    // Data contracts of the service that no code here reads or writes; they exist so the
    // generated client compiles. Types with members are in Types.cs.
    [DataContract(Name="AsortiGrup", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AsortiGrup { }

    [DataContract(Name="AsortiMiktar", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AsortiMiktar { }

    [DataContract(Name="DeleteAksesuarResimRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class DeleteAksesuarResimRequest { }

    [DataContract(Name="DeleteAksesuarResimResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class DeleteAksesuarResimResponse { }

    [DataContract(Name="DeleteKombinUrunRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class DeleteKombinUrunRequest { }

    [DataContract(Name="DeleteKombinUrunResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class DeleteKombinUrunResponse { }

    [DataContract(Name="DeleteKonsinyeUrunRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class DeleteKonsinyeUrunRequest { }

    [DataContract(Name="DeleteKonsinyeUrunResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class DeleteKonsinyeUrunResponse { }

    [DataContract(Name="DeleteTakimUrunRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class DeleteTakimUrunRequest { }

    [DataContract(Name="DeleteTakimUrunResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class DeleteTakimUrunResponse { }

    [DataContract(Name="DeleteTamamlayiciUrunRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class DeleteTamamlayiciUrunRequest { }

    [DataContract(Name="DeleteTamamlayiciUrunResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class DeleteTamamlayiciUrunResponse { }

    [DataContract(Name="DeleteUrunDetayTabResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class DeleteUrunDetayTabResponse { }

    [DataContract(Name="DeleteUrunOlusturmaGrupResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class DeleteUrunOlusturmaGrupResponse { }

    [DataContract(Name="EkSecenekDeger", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class EkSecenekDeger { }

    [DataContract(Name="EkSecenekGrup", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class EkSecenekGrup { }

    [DataContract(Name="Etiket", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class Etiket { }

    [DataContract(Name="IlgiliUrun", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class IlgiliUrun { }

    [DataContract(Name="Kategori", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class Kategori { }

    [DataContract(Name="ParaBirimi", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class ParaBirimi { }

    [DataContract(Name="SaveAksesuarGrupResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveAksesuarGrupResponse { }

    [DataContract(Name="SaveAksesuarUrunRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveAksesuarUrunRequest { }

    [DataContract(Name="SaveAksesuarUrunResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveAksesuarUrunResponse { }

    [DataContract(Name="SaveKombinUrunRequestV2", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveKombinUrunRequestV2 { }

    [DataContract(Name="SaveKombinUrunResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveKombinUrunResponse { }

    [DataContract(Name="SaveKonsinyeUrunRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveKonsinyeUrunRequest { }

    [DataContract(Name="SaveKonsinyeUrunResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveKonsinyeUrunResponse { }

    [DataContract(Name="SaveMagazaStokRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveMagazaStokRequest { }

    [DataContract(Name="SaveMagazaStokResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveMagazaStokResponse { }

    [DataContract(Name="SaveResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveResponse { }

    [DataContract(Name="SaveTakimUrunRequestV2", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveTakimUrunRequestV2 { }

    [DataContract(Name="SaveTakimUrunResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveTakimUrunResponse { }

    [DataContract(Name="SaveTamamlayiciUrunRequestV2", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveTamamlayiciUrunRequestV2 { }

    [DataContract(Name="SaveTamamlayiciUrunResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveTamamlayiciUrunResponse { }

    [DataContract(Name="SaveUrunDetayTabResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveUrunDetayTabResponse { }

    [DataContract(Name="SaveUrunKartiVideoRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveUrunKartiVideoRequest { }

    [DataContract(Name="SaveUrunOlusturmaGrupRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveUrunOlusturmaGrupRequest { }

    [DataContract(Name="SaveUrunOlusturmaGrupResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveUrunOlusturmaGrupResponse { }

    [DataContract(Name="SaveUrunOlusturmaGrupUrunRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveUrunOlusturmaGrupUrunRequest { }

    [DataContract(Name="SaveUrunOlusturmaGrupUrunResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SaveUrunOlusturmaGrupUrunResponse { }

    [DataContract(Name="SelectAksesuarGrupRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectAksesuarGrupRequest { }

    [DataContract(Name="SelectAksesuarGrupResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectAksesuarGrupResponse { }

    [DataContract(Name="SelectAksesuarUrunRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectAksesuarUrunRequest { }

    [DataContract(Name="SelectAksesuarUrunResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectAksesuarUrunResponse { }

    [DataContract(Name="SelectKombinUrunFiltre", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectKombinUrunFiltre { }

    [DataContract(Name="SelectKombinurunResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectKombinurunResponse { }

    [DataContract(Name="SelectKonsinyeUrunFiltre", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectKonsinyeUrunFiltre { }

    [DataContract(Name="SelectKonsinyeUrunResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectKonsinyeUrunResponse { }

    [DataContract(Name="SelectMagazaStokRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectMagazaStokRequest { }

    [DataContract(Name="SelectMagazaStokResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectMagazaStokResponse { }

    [DataContract(Name="SelectTakimUrunFiltre", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectTakimUrunFiltre { }

    [DataContract(Name="SelectTakimUrunResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectTakimUrunResponse { }

    [DataContract(Name="SelectTamamlayiciUrunFiltre", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectTamamlayiciUrunFiltre { }

    [DataContract(Name="SelectTamamlayiciUrunResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectTamamlayiciUrunResponse { }

    [DataContract(Name="SelectUrunDetayTabRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectUrunDetayTabRequest { }

    [DataContract(Name="SelectUrunDetayTabResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectUrunDetayTabResponse { }

    [DataContract(Name="SelectUrunOlusturmaGrupRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectUrunOlusturmaGrupRequest { }

    [DataContract(Name="SelectUrunOlusturmaGrupResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectUrunOlusturmaGrupResponse { }

    [DataContract(Name="SelectUrunOlusturmaResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectUrunOlusturmaResponse { }

    [DataContract(Name="SelectUrunOlusturmaUrunRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectUrunOlusturmaUrunRequest { }

    [DataContract(Name="SelectUrunStokFiyat", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectUrunStokFiyat { }

    [DataContract(Name="SelectVaryasyonAyar", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SelectVaryasyonAyar { }

    [DataContract(Name="SetAksesuarUrunResimRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetAksesuarUrunResimRequest { }

    [DataContract(Name="SetAksesuarUrunResimResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SetAksesuarUrunResimResponse { }

    [DataContract(Name="SiparisUrunDurumlari", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SiparisUrunDurumlari { }

    [DataContract(Name="Takim", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class Takim { }

    [DataContract(Name="TeknikDetayDeger", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class TeknikDetayDeger { }

    [DataContract(Name="TeknikDetayGrup", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class TeknikDetayGrup { }

    [DataContract(Name="TeknikDetayOzellik", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class TeknikDetayOzellik { }

    [DataContract(Name="UpdateAksesuarResimRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateAksesuarResimRequest { }

    [DataContract(Name="UpdateAksesuarResimResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateAksesuarResimResponse { }

    [DataContract(Name="UpdateAnaUrunRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateAnaUrunRequest { }

    [DataContract(Name="UpdateAnaUrunResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateAnaUrunResponse { }

    [DataContract(Name="UpdateEkSecenekDegerDilRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateEkSecenekDegerDilRequest { }

    [DataContract(Name="UpdateEkSecenekGrupDilRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateEkSecenekGrupDilRequest { }

    [DataContract(Name="UpdateIlgiliUrunResimRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateIlgiliUrunResimRequest { }

    [DataContract(Name="UpdateIlgiliUrunResimResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateIlgiliUrunResimResponse { }

    [DataContract(Name="UpdateKategoriDilRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateKategoriDilRequest { }

    [DataContract(Name="UpdateKonsinyeUrunRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateKonsinyeUrunRequest { }

    [DataContract(Name="UpdateKonsinyeUrunResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateKonsinyeUrunResponse { }

    [DataContract(Name="UpdateMagazaSiparisAdimindaGosterRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateMagazaSiparisAdimindaGosterRequest { }

    [DataContract(Name="UpdateMagazaSiparisAdimindaGosterResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateMagazaSiparisAdimindaGosterResponse { }

    [DataContract(Name="UpdateTeknikDetayDegerDilRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateTeknikDetayDegerDilRequest { }

    [DataContract(Name="UpdateTeknikDetayGrupDilRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateTeknikDetayGrupDilRequest { }

    [DataContract(Name="UpdateTeknikDetayOzellikDilRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateTeknikDetayOzellikDilRequest { }

    [DataContract(Name="UpdateUrlRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateUrlRequest { }

    [DataContract(Name="UpdateUrlResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateUrlResponse { }

    [DataContract(Name="UpdateUrunDetayTabByLang", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateUrunDetayTabByLang { }

    [DataContract(Name="UpdateUrunDetayTabRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateUrunDetayTabRequest { }

    [DataContract(Name="UpdateUrunDetayTabResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateUrunDetayTabResponse { }

    [DataContract(Name="UpdateUrunDilRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateUrunDilRequest { }

    [DataContract(Name="UpdateUrunFiyat", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateUrunFiyat { }

    [DataContract(Name="UpdateUrunFiyatAyar", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateUrunFiyatAyar { }

    [DataContract(Name="UpdateUrunFiyatResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UpdateUrunFiyatResponse { }

    [DataContract(Name="Urun360ResimYukleRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class Urun360ResimYukleRequest { }

    [DataContract(Name="Urun360ResimYukleResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class Urun360ResimYukleResponse { }

    [DataContract(Name="UrunBarkodGuncelleRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunBarkodGuncelleRequest { }

    [DataContract(Name="UrunBarkodGuncelleResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunBarkodGuncelleResponse { }

    [DataContract(Name="UrunDetayTab", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunDetayTab { }

    [DataContract(Name="UrunEtiket", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunEtiket { }

    [DataContract(Name="UrunKategori", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunKategori { }

    [DataContract(Name="UrunKategoriGuncelleByStokKoduRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunKategoriGuncelleByStokKoduRequest { }

    [DataContract(Name="UrunKategoriGuncelleByStokKoduResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunKategoriGuncelleByStokKoduResponse { }

    [DataContract(Name="UrunOdemeSecenek", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunOdemeSecenek { }

    [DataContract(Name="UrunOdemeSecenekBanka", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunOdemeSecenekBanka { }

    [DataContract(Name="UrunResimListeleRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunResimListeleRequest { }

    [DataContract(Name="UrunResimListeleResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunResimListeleResponse { }

    [DataContract(Name="UrunResimYukleRequest", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunResimYukleRequest { }

    [DataContract(Name="UrunResimYukleResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunResimYukleResponse { }

    [DataContract(Name="UrunYorum", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class UrunYorum { }

    [DataContract(Name="VaryasyonFiltre", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class VaryasyonFiltre { }

    [DataContract(Name="WebServisResponse", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class WebServisResponse { }

}
