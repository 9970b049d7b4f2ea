namespace SyriNix.TicimaxUrunService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TicimaxUrunService.IUrunServis")]
    public interface IUrunServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectKategori", ReplyAction="http://tempuri.org/IUrunServis/SelectKategoriResponse")]
        Kategori[] SelectKategori(string UyeKodu, int kategoriID, string dil, System.Nullable<int> parentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectKategori", ReplyAction="http://tempuri.org/IUrunServis/SelectKategoriResponse")]
        System.Threading.Tasks.Task<Kategori[]> SelectKategoriAsync(string UyeKodu, int kategoriID, string dil, System.Nullable<int> parentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveKategori", ReplyAction="http://tempuri.org/IUrunServis/SaveKategoriResponse")]
        int SaveKategori(string UyeKodu, Kategori kategori);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveKategori", ReplyAction="http://tempuri.org/IUrunServis/SaveKategoriResponse")]
        System.Threading.Tasks.Task<int> SaveKategoriAsync(string UyeKodu, Kategori kategori);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveKategoriParent", ReplyAction="http://tempuri.org/IUrunServis/SaveKategoriParentResponse")]
        int SaveKategoriParent(string UyeKodu, int KategoriID, int ParentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveKategoriParent", ReplyAction="http://tempuri.org/IUrunServis/SaveKategoriParentResponse")]
        System.Threading.Tasks.Task<int> SaveKategoriParentAsync(string UyeKodu, int KategoriID, int ParentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteKategori", ReplyAction="http://tempuri.org/IUrunServis/DeleteKategoriResponse")]
        WebServisResponse DeleteKategori(string UyeKodu, int KategoriID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteKategori", ReplyAction="http://tempuri.org/IUrunServis/DeleteKategoriResponse")]
        System.Threading.Tasks.Task<WebServisResponse> DeleteKategoriAsync(string UyeKodu, int KategoriID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateKategoriDil", ReplyAction="http://tempuri.org/IUrunServis/UpdateKategoriDilResponse")]
        WebServisResponse UpdateKategoriDil(string UyeKodu, UpdateKategoriDilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateKategoriDil", ReplyAction="http://tempuri.org/IUrunServis/UpdateKategoriDilResponse")]
        System.Threading.Tasks.Task<WebServisResponse> UpdateKategoriDilAsync(string UyeKodu, UpdateKategoriDilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectMarka", ReplyAction="http://tempuri.org/IUrunServis/SelectMarkaResponse")]
        Marka[] SelectMarka(string UyeKodu, int markaID, int kategoriID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectMarka", ReplyAction="http://tempuri.org/IUrunServis/SelectMarkaResponse")]
        System.Threading.Tasks.Task<Marka[]> SelectMarkaAsync(string UyeKodu, int markaID, int kategoriID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveMarka", ReplyAction="http://tempuri.org/IUrunServis/SaveMarkaResponse")]
        int SaveMarka(string UyeKodu, Marka marka);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveMarka", ReplyAction="http://tempuri.org/IUrunServis/SaveMarkaResponse")]
        System.Threading.Tasks.Task<int> SaveMarkaAsync(string UyeKodu, Marka marka);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteMarka", ReplyAction="http://tempuri.org/IUrunServis/DeleteMarkaResponse")]
        WebServisResponse DeleteMarka(string UyeKodu, int MarkaID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteMarka", ReplyAction="http://tempuri.org/IUrunServis/DeleteMarkaResponse")]
        System.Threading.Tasks.Task<WebServisResponse> DeleteMarkaAsync(string UyeKodu, int MarkaID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectTedarikci", ReplyAction="http://tempuri.org/IUrunServis/SelectTedarikciResponse")]
        Tedarikci[] SelectTedarikci(string UyeKodu, int tedarikciID, int kategoriID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectTedarikci", ReplyAction="http://tempuri.org/IUrunServis/SelectTedarikciResponse")]
        System.Threading.Tasks.Task<Tedarikci[]> SelectTedarikciAsync(string UyeKodu, int tedarikciID, int kategoriID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveTedarikci", ReplyAction="http://tempuri.org/IUrunServis/SaveTedarikciResponse")]
        int SaveTedarikci(string UyeKodu, Tedarikci tedarikci);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveTedarikci", ReplyAction="http://tempuri.org/IUrunServis/SaveTedarikciResponse")]
        System.Threading.Tasks.Task<int> SaveTedarikciAsync(string UyeKodu, Tedarikci tedarikci);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteTedarikci", ReplyAction="http://tempuri.org/IUrunServis/DeleteTedarikciResponse")]
        WebServisResponse DeleteTedarikci(string UyeKodu, int TedarikciID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteTedarikci", ReplyAction="http://tempuri.org/IUrunServis/DeleteTedarikciResponse")]
        System.Threading.Tasks.Task<WebServisResponse> DeleteTedarikciAsync(string UyeKodu, int TedarikciID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectEtiket", ReplyAction="http://tempuri.org/IUrunServis/SelectEtiketResponse")]
        Etiket[] SelectEtiket(string UyeKodu, int etiketID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectEtiket", ReplyAction="http://tempuri.org/IUrunServis/SelectEtiketResponse")]
        System.Threading.Tasks.Task<Etiket[]> SelectEtiketAsync(string UyeKodu, int etiketID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveEtiket", ReplyAction="http://tempuri.org/IUrunServis/SaveEtiketResponse")]
        int SaveEtiket(string UyeKodu, Etiket etiket);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveEtiket", ReplyAction="http://tempuri.org/IUrunServis/SaveEtiketResponse")]
        System.Threading.Tasks.Task<int> SaveEtiketAsync(string UyeKodu, Etiket etiket);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectParaBirimi", ReplyAction="http://tempuri.org/IUrunServis/SelectParaBirimiResponse")]
        ParaBirimi[] SelectParaBirimi(string UyeKodu, int ParaBirimiID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectParaBirimi", ReplyAction="http://tempuri.org/IUrunServis/SelectParaBirimiResponse")]
        System.Threading.Tasks.Task<ParaBirimi[]> SelectParaBirimiAsync(string UyeKodu, int ParaBirimiID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveParaBirimi", ReplyAction="http://tempuri.org/IUrunServis/SaveParaBirimiResponse")]
        int SaveParaBirimi(string UyeKodu, ParaBirimi parabirimi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveParaBirimi", ReplyAction="http://tempuri.org/IUrunServis/SaveParaBirimiResponse")]
        System.Threading.Tasks.Task<int> SaveParaBirimiAsync(string UyeKodu, ParaBirimi parabirimi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectTeknikDetayGrup", ReplyAction="http://tempuri.org/IUrunServis/SelectTeknikDetayGrupResponse")]
        TeknikDetayGrup[] SelectTeknikDetayGrup(string UyeKodu, int teknikDetayGrupId, string dil, int kategoriId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectTeknikDetayGrup", ReplyAction="http://tempuri.org/IUrunServis/SelectTeknikDetayGrupResponse")]
        System.Threading.Tasks.Task<TeknikDetayGrup[]> SelectTeknikDetayGrupAsync(string UyeKodu, int teknikDetayGrupId, string dil, int kategoriId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveTeknikDetayGrup", ReplyAction="http://tempuri.org/IUrunServis/SaveTeknikDetayGrupResponse")]
        int SaveTeknikDetayGrup(string UyeKodu, TeknikDetayGrup m);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveTeknikDetayGrup", ReplyAction="http://tempuri.org/IUrunServis/SaveTeknikDetayGrupResponse")]
        System.Threading.Tasks.Task<int> SaveTeknikDetayGrupAsync(string UyeKodu, TeknikDetayGrup m);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateTeknikDetayGrupDil", ReplyAction="http://tempuri.org/IUrunServis/UpdateTeknikDetayGrupDilResponse")]
        WebServisResponse UpdateTeknikDetayGrupDil(string UyeKodu, UpdateTeknikDetayGrupDilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateTeknikDetayGrupDil", ReplyAction="http://tempuri.org/IUrunServis/UpdateTeknikDetayGrupDilResponse")]
        System.Threading.Tasks.Task<WebServisResponse> UpdateTeknikDetayGrupDilAsync(string UyeKodu, UpdateTeknikDetayGrupDilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectTeknikDetayOzellik", ReplyAction="http://tempuri.org/IUrunServis/SelectTeknikDetayOzellikResponse")]
        TeknikDetayOzellik[] SelectTeknikDetayOzellik(string UyeKodu, int teknikDetayOzellikId, string dil, int kategoriId, int grupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectTeknikDetayOzellik", ReplyAction="http://tempuri.org/IUrunServis/SelectTeknikDetayOzellikResponse")]
        System.Threading.Tasks.Task<TeknikDetayOzellik[]> SelectTeknikDetayOzellikAsync(string UyeKodu, int teknikDetayOzellikId, string dil, int kategoriId, int grupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveTeknikDetayOzellik", ReplyAction="http://tempuri.org/IUrunServis/SaveTeknikDetayOzellikResponse")]
        int SaveTeknikDetayOzellik(string UyeKodu, TeknikDetayOzellik m);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveTeknikDetayOzellik", ReplyAction="http://tempuri.org/IUrunServis/SaveTeknikDetayOzellikResponse")]
        System.Threading.Tasks.Task<int> SaveTeknikDetayOzellikAsync(string UyeKodu, TeknikDetayOzellik m);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateTeknikDetayOzellikDil", ReplyAction="http://tempuri.org/IUrunServis/UpdateTeknikDetayOzellikDilResponse")]
        WebServisResponse UpdateTeknikDetayOzellikDil(string UyeKodu, UpdateTeknikDetayOzellikDilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateTeknikDetayOzellikDil", ReplyAction="http://tempuri.org/IUrunServis/UpdateTeknikDetayOzellikDilResponse")]
        System.Threading.Tasks.Task<WebServisResponse> UpdateTeknikDetayOzellikDilAsync(string UyeKodu, UpdateTeknikDetayOzellikDilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectTeknikDetayDeger", ReplyAction="http://tempuri.org/IUrunServis/SelectTeknikDetayDegerResponse")]
        TeknikDetayDeger[] SelectTeknikDetayDeger(string UyeKodu, int teknikDetayDegerId, string dil, int kategoriId, int ozellikId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectTeknikDetayDeger", ReplyAction="http://tempuri.org/IUrunServis/SelectTeknikDetayDegerResponse")]
        System.Threading.Tasks.Task<TeknikDetayDeger[]> SelectTeknikDetayDegerAsync(string UyeKodu, int teknikDetayDegerId, string dil, int kategoriId, int ozellikId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveTeknikDetayDeger", ReplyAction="http://tempuri.org/IUrunServis/SaveTeknikDetayDegerResponse")]
        int SaveTeknikDetayDeger(string UyeKodu, TeknikDetayDeger m);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveTeknikDetayDeger", ReplyAction="http://tempuri.org/IUrunServis/SaveTeknikDetayDegerResponse")]
        System.Threading.Tasks.Task<int> SaveTeknikDetayDegerAsync(string UyeKodu, TeknikDetayDeger m);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateTeknikDetayDegerDil", ReplyAction="http://tempuri.org/IUrunServis/UpdateTeknikDetayDegerDilResponse")]
        WebServisResponse UpdateTeknikDetayDegerDil(string UyeKodu, UpdateTeknikDetayDegerDilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateTeknikDetayDegerDil", ReplyAction="http://tempuri.org/IUrunServis/UpdateTeknikDetayDegerDilResponse")]
        System.Threading.Tasks.Task<WebServisResponse> UpdateTeknikDetayDegerDilAsync(string UyeKodu, UpdateTeknikDetayDegerDilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveAsortiGrup", ReplyAction="http://tempuri.org/IUrunServis/SaveAsortiGrupResponse")]
        SaveResponse SaveAsortiGrup(string UyeKodu, AsortiGrup m);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveAsortiGrup", ReplyAction="http://tempuri.org/IUrunServis/SaveAsortiGrupResponse")]
        System.Threading.Tasks.Task<SaveResponse> SaveAsortiGrupAsync(string UyeKodu, AsortiGrup m);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectAsortiGrup", ReplyAction="http://tempuri.org/IUrunServis/SelectAsortiGrupResponse")]
        AsortiGrup[] SelectAsortiGrup(string UyeKodu, int asortiGrupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectAsortiGrup", ReplyAction="http://tempuri.org/IUrunServis/SelectAsortiGrupResponse")]
        System.Threading.Tasks.Task<AsortiGrup[]> SelectAsortiGrupAsync(string UyeKodu, int asortiGrupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveAsortiMiktar", ReplyAction="http://tempuri.org/IUrunServis/SaveAsortiMiktarResponse")]
        SaveResponse SaveAsortiMiktar(string UyeKodu, AsortiMiktar m);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveAsortiMiktar", ReplyAction="http://tempuri.org/IUrunServis/SaveAsortiMiktarResponse")]
        System.Threading.Tasks.Task<SaveResponse> SaveAsortiMiktarAsync(string UyeKodu, AsortiMiktar m);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectAsortiMiktar", ReplyAction="http://tempuri.org/IUrunServis/SelectAsortiMiktarResponse")]
        AsortiMiktar[] SelectAsortiMiktar(string UyeKodu, int asortiMiktarId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectAsortiMiktar", ReplyAction="http://tempuri.org/IUrunServis/SelectAsortiMiktarResponse")]
        System.Threading.Tasks.Task<AsortiMiktar[]> SelectAsortiMiktarAsync(string UyeKodu, int asortiMiktarId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectEkSecenekGrup", ReplyAction="http://tempuri.org/IUrunServis/SelectEkSecenekGrupResponse")]
        EkSecenekGrup[] SelectEkSecenekGrup(string UyeKodu, string dil, int kategoriId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectEkSecenekGrup", ReplyAction="http://tempuri.org/IUrunServis/SelectEkSecenekGrupResponse")]
        System.Threading.Tasks.Task<EkSecenekGrup[]> SelectEkSecenekGrupAsync(string UyeKodu, string dil, int kategoriId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateEkSecenekGrupDil", ReplyAction="http://tempuri.org/IUrunServis/UpdateEkSecenekGrupDilResponse")]
        WebServisResponse UpdateEkSecenekGrupDil(string UyeKodu, UpdateEkSecenekGrupDilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateEkSecenekGrupDil", ReplyAction="http://tempuri.org/IUrunServis/UpdateEkSecenekGrupDilResponse")]
        System.Threading.Tasks.Task<WebServisResponse> UpdateEkSecenekGrupDilAsync(string UyeKodu, UpdateEkSecenekGrupDilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectEkSecenekDeger", ReplyAction="http://tempuri.org/IUrunServis/SelectEkSecenekDegerResponse")]
        EkSecenekDeger[] SelectEkSecenekDeger(string UyeKodu, int ekSecenekGrupId, string dil, int kategoriId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectEkSecenekDeger", ReplyAction="http://tempuri.org/IUrunServis/SelectEkSecenekDegerResponse")]
        System.Threading.Tasks.Task<EkSecenekDeger[]> SelectEkSecenekDegerAsync(string UyeKodu, int ekSecenekGrupId, string dil, int kategoriId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateEkSecenekDegerDil", ReplyAction="http://tempuri.org/IUrunServis/UpdateEkSecenekDegerDilResponse")]
        WebServisResponse UpdateEkSecenekDegerDil(string UyeKodu, UpdateEkSecenekDegerDilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateEkSecenekDegerDil", ReplyAction="http://tempuri.org/IUrunServis/UpdateEkSecenekDegerDilResponse")]
        System.Threading.Tasks.Task<WebServisResponse> UpdateEkSecenekDegerDilAsync(string UyeKodu, UpdateEkSecenekDegerDilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrun", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunResponse")]
        UrunKarti[] SelectUrun(string UyeKodu, UrunFiltre f, UrunSayfalama s);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrun", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunResponse")]
        System.Threading.Tasks.Task<UrunKarti[]> SelectUrunAsync(string UyeKodu, UrunFiltre f, UrunSayfalama s);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunCount", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunCountResponse")]
        int SelectUrunCount(string UyeKodu, UrunFiltre f);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunCount", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunCountResponse")]
        System.Threading.Tasks.Task<int> SelectUrunCountAsync(string UyeKodu, UrunFiltre f);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectVaryasyon", ReplyAction="http://tempuri.org/IUrunServis/SelectVaryasyonResponse")]
        Varyasyon[] SelectVaryasyon(string UyeKodu, VaryasyonFiltre f, UrunSayfalama s, SelectVaryasyonAyar varyasyonAyar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectVaryasyon", ReplyAction="http://tempuri.org/IUrunServis/SelectVaryasyonResponse")]
        System.Threading.Tasks.Task<Varyasyon[]> SelectVaryasyonAsync(string UyeKodu, VaryasyonFiltre f, UrunSayfalama s, SelectVaryasyonAyar varyasyonAyar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectVaryasyonCount", ReplyAction="http://tempuri.org/IUrunServis/SelectVaryasyonCountResponse")]
        int SelectVaryasyonCount(string UyeKodu, VaryasyonFiltre f);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectVaryasyonCount", ReplyAction="http://tempuri.org/IUrunServis/SelectVaryasyonCountResponse")]
        System.Threading.Tasks.Task<int> SelectVaryasyonCountAsync(string UyeKodu, VaryasyonFiltre f);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveUrun", ReplyAction="http://tempuri.org/IUrunServis/SaveUrunResponse")]
        SaveUrunResponse SaveUrun(SaveUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveUrun", ReplyAction="http://tempuri.org/IUrunServis/SaveUrunResponse")]
        System.Threading.Tasks.Task<SaveUrunResponse> SaveUrunAsync(SaveUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveVaryasyon", ReplyAction="http://tempuri.org/IUrunServis/SaveVaryasyonResponse")]
        int SaveVaryasyon(string UyeKodu, Varyasyon[] varyasyonlar, VaryasyonAyar ayar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveVaryasyon", ReplyAction="http://tempuri.org/IUrunServis/SaveVaryasyonResponse")]
        System.Threading.Tasks.Task<int> SaveVaryasyonAsync(string UyeKodu, Varyasyon[] varyasyonlar, VaryasyonAyar ayar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateUrunDil", ReplyAction="http://tempuri.org/IUrunServis/UpdateUrunDilResponse")]
        WebServisResponse UpdateUrunDil(string UyeKodu, UpdateUrunDilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateUrunDil", ReplyAction="http://tempuri.org/IUrunServis/UpdateUrunDilResponse")]
        System.Threading.Tasks.Task<WebServisResponse> UpdateUrunDilAsync(string UyeKodu, UpdateUrunDilRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/StokAdediGuncelle", ReplyAction="http://tempuri.org/IUrunServis/StokAdediGuncelleResponse")]
        int StokAdediGuncelle(string UyeKodu, Varyasyon[] urunler);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/StokAdediGuncelle", ReplyAction="http://tempuri.org/IUrunServis/StokAdediGuncelleResponse")]
        System.Threading.Tasks.Task<int> StokAdediGuncelleAsync(string UyeKodu, Varyasyon[] urunler);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/VaryasyonGuncelle", ReplyAction="http://tempuri.org/IUrunServis/VaryasyonGuncelleResponse")]
        int VaryasyonGuncelle(string UyeKodu, Varyasyon urun, VaryasyonAyar ayar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/VaryasyonGuncelle", ReplyAction="http://tempuri.org/IUrunServis/VaryasyonGuncelleResponse")]
        System.Threading.Tasks.Task<int> VaryasyonGuncelleAsync(string UyeKodu, Varyasyon urun, VaryasyonAyar ayar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/OptimizeUrun", ReplyAction="http://tempuri.org/IUrunServis/OptimizeUrunResponse")]
        void OptimizeUrun(string UyeKodu);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/OptimizeUrun", ReplyAction="http://tempuri.org/IUrunServis/OptimizeUrunResponse")]
        System.Threading.Tasks.Task OptimizeUrunAsync(string UyeKodu);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveResim", ReplyAction="http://tempuri.org/IUrunServis/SaveResimResponse")]
        void SaveResim(string UyeKodu, UrunKarti[] kartlar, string alanAdi, string userAgent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveResim", ReplyAction="http://tempuri.org/IUrunServis/SaveResimResponse")]
        System.Threading.Tasks.Task SaveResimAsync(string UyeKodu, UrunKarti[] kartlar, string alanAdi, string userAgent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveUrunVideo", ReplyAction="http://tempuri.org/IUrunServis/SaveUrunVideoResponse")]
        SaveResponse SaveUrunVideo(string UyeKodu, SaveUrunKartiVideoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveUrunVideo", ReplyAction="http://tempuri.org/IUrunServis/SaveUrunVideoResponse")]
        System.Threading.Tasks.Task<SaveResponse> SaveUrunVideoAsync(string UyeKodu, SaveUrunKartiVideoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UrunResimYukle", ReplyAction="http://tempuri.org/IUrunServis/UrunResimYukleResponse")]
        UrunResimYukleResponse UrunResimYukle(string UyeKodu, UrunResimYukleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UrunResimYukle", ReplyAction="http://tempuri.org/IUrunServis/UrunResimYukleResponse")]
        System.Threading.Tasks.Task<UrunResimYukleResponse> UrunResimYukleAsync(string UyeKodu, UrunResimYukleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateAksesuarResim", ReplyAction="http://tempuri.org/IUrunServis/UpdateAksesuarResimResponse")]
        UpdateAksesuarResimResponse UpdateAksesuarResim(string UyeKodu, UpdateAksesuarResimRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateAksesuarResim", ReplyAction="http://tempuri.org/IUrunServis/UpdateAksesuarResimResponse")]
        System.Threading.Tasks.Task<UpdateAksesuarResimResponse> UpdateAksesuarResimAsync(string UyeKodu, UpdateAksesuarResimRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteAksesuarResim", ReplyAction="http://tempuri.org/IUrunServis/DeleteAksesuarResimResponse")]
        DeleteAksesuarResimResponse DeleteAksesuarResim(string UyeKodu, DeleteAksesuarResimRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteAksesuarResim", ReplyAction="http://tempuri.org/IUrunServis/DeleteAksesuarResimResponse")]
        System.Threading.Tasks.Task<DeleteAksesuarResimResponse> DeleteAksesuarResimAsync(string UyeKodu, DeleteAksesuarResimRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectMagazaStok", ReplyAction="http://tempuri.org/IUrunServis/SelectMagazaStokResponse")]
        SelectMagazaStokResponse SelectMagazaStok(string UyeKodu, SelectMagazaStokRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectMagazaStok", ReplyAction="http://tempuri.org/IUrunServis/SelectMagazaStokResponse")]
        System.Threading.Tasks.Task<SelectMagazaStokResponse> SelectMagazaStokAsync(string UyeKodu, SelectMagazaStokRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveMagazaStok", ReplyAction="http://tempuri.org/IUrunServis/SaveMagazaStokResponse")]
        SaveMagazaStokResponse SaveMagazaStok(string UyeKodu, SaveMagazaStokRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveMagazaStok", ReplyAction="http://tempuri.org/IUrunServis/SaveMagazaStokResponse")]
        System.Threading.Tasks.Task<SaveMagazaStokResponse> SaveMagazaStokAsync(string UyeKodu, SaveMagazaStokRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateMagazaSiparisAdimindaGoster", ReplyAction="http://tempuri.org/IUrunServis/UpdateMagazaSiparisAdimindaGosterResponse")]
        UpdateMagazaSiparisAdimindaGosterResponse UpdateMagazaSiparisAdimindaGoster(string UyeKodu, UpdateMagazaSiparisAdimindaGosterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateMagazaSiparisAdimindaGoster", ReplyAction="http://tempuri.org/IUrunServis/UpdateMagazaSiparisAdimindaGosterResponse")]
        System.Threading.Tasks.Task<UpdateMagazaSiparisAdimindaGosterResponse> UpdateMagazaSiparisAdimindaGosterAsync(string UyeKodu, UpdateMagazaSiparisAdimindaGosterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateUrl", ReplyAction="http://tempuri.org/IUrunServis/UpdateUrlResponse")]
        UpdateUrlResponse UpdateUrl(string UyeKodu, UpdateUrlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateUrl", ReplyAction="http://tempuri.org/IUrunServis/UpdateUrlResponse")]
        System.Threading.Tasks.Task<UpdateUrlResponse> UpdateUrlAsync(string UyeKodu, UpdateUrlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunOdemeSecenek", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunOdemeSecenekResponse")]
        UrunOdemeSecenek[] SelectUrunOdemeSecenek(string UyeKodu, int varyasyonId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunOdemeSecenek", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunOdemeSecenekResponse")]
        System.Threading.Tasks.Task<UrunOdemeSecenek[]> SelectUrunOdemeSecenekAsync(string UyeKodu, int varyasyonId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunYorum", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunYorumResponse")]
        UrunYorum[] SelectUrunYorum(string UyeKodu, int urunKartId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunYorum", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunYorumResponse")]
        System.Threading.Tasks.Task<UrunYorum[]> SelectUrunYorumAsync(string UyeKodu, int urunKartId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/GetTaksitSecenekleri", ReplyAction="http://tempuri.org/IUrunServis/GetTaksitSecenekleriResponse")]
        UrunOdemeSecenekBanka[] GetTaksitSecenekleri(string UyeKodu, double Tutar, int MaximumTaksitSayisi, string DovizKodu);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/GetTaksitSecenekleri", ReplyAction="http://tempuri.org/IUrunServis/GetTaksitSecenekleriResponse")]
        System.Threading.Tasks.Task<UrunOdemeSecenekBanka[]> GetTaksitSecenekleriAsync(string UyeKodu, double Tutar, int MaximumTaksitSayisi, string DovizKodu);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/GetProductStatus", ReplyAction="http://tempuri.org/IUrunServis/GetProductStatusResponse")]
        SiparisUrunDurumlari[] GetProductStatus(string UyeKodu);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/GetProductStatus", ReplyAction="http://tempuri.org/IUrunServis/GetProductStatusResponse")]
        System.Threading.Tasks.Task<SiparisUrunDurumlari[]> GetProductStatusAsync(string UyeKodu);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunKategori", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunKategoriResponse")]
        UrunKategori[] SelectUrunKategori(string UyeKodu, int KategoriID, int UrunKartiID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunKategori", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunKategoriResponse")]
        System.Threading.Tasks.Task<UrunKategori[]> SelectUrunKategoriAsync(string UyeKodu, int KategoriID, int UrunKartiID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveUrunKategori", ReplyAction="http://tempuri.org/IUrunServis/SaveUrunKategoriResponse")]
        void SaveUrunKategori(string UyeKodu, UrunKategori[] list);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveUrunKategori", ReplyAction="http://tempuri.org/IUrunServis/SaveUrunKategoriResponse")]
        System.Threading.Tasks.Task SaveUrunKategoriAsync(string UyeKodu, UrunKategori[] list);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteUrunKategori", ReplyAction="http://tempuri.org/IUrunServis/DeleteUrunKategoriResponse")]
        void DeleteUrunKategori(string UyeKodu, UrunKategori[] list);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteUrunKategori", ReplyAction="http://tempuri.org/IUrunServis/DeleteUrunKategoriResponse")]
        System.Threading.Tasks.Task DeleteUrunKategoriAsync(string UyeKodu, UrunKategori[] list);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunEtiket", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunEtiketResponse")]
        UrunEtiket[] SelectUrunEtiket(string UyeKodu, int EtiketID, int UrunKartiID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunEtiket", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunEtiketResponse")]
        System.Threading.Tasks.Task<UrunEtiket[]> SelectUrunEtiketAsync(string UyeKodu, int EtiketID, int UrunKartiID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveUrunEtiket", ReplyAction="http://tempuri.org/IUrunServis/SaveUrunEtiketResponse")]
        void SaveUrunEtiket(string UyeKodu, UrunEtiket[] list);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveUrunEtiket", ReplyAction="http://tempuri.org/IUrunServis/SaveUrunEtiketResponse")]
        System.Threading.Tasks.Task SaveUrunEtiketAsync(string UyeKodu, UrunEtiket[] list);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteUrunEtiket", ReplyAction="http://tempuri.org/IUrunServis/DeleteUrunEtiketResponse")]
        void DeleteUrunEtiket(string UyeKodu, UrunEtiket[] list);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteUrunEtiket", ReplyAction="http://tempuri.org/IUrunServis/DeleteUrunEtiketResponse")]
        System.Threading.Tasks.Task DeleteUrunEtiketAsync(string UyeKodu, UrunEtiket[] list);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectIlgiliUrun", ReplyAction="http://tempuri.org/IUrunServis/SelectIlgiliUrunResponse")]
        IlgiliUrun[] SelectIlgiliUrun(string UyeKodu, int UrunKartiID, int IlgiliUrunKartiID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectIlgiliUrun", ReplyAction="http://tempuri.org/IUrunServis/SelectIlgiliUrunResponse")]
        System.Threading.Tasks.Task<IlgiliUrun[]> SelectIlgiliUrunAsync(string UyeKodu, int UrunKartiID, int IlgiliUrunKartiID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveIlgiliUrun", ReplyAction="http://tempuri.org/IUrunServis/SaveIlgiliUrunResponse")]
        void SaveIlgiliUrun(string UyeKodu, IlgiliUrun[] list);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveIlgiliUrun", ReplyAction="http://tempuri.org/IUrunServis/SaveIlgiliUrunResponse")]
        System.Threading.Tasks.Task SaveIlgiliUrunAsync(string UyeKodu, IlgiliUrun[] list);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteIlgiliUrun", ReplyAction="http://tempuri.org/IUrunServis/DeleteIlgiliUrunResponse")]
        void DeleteIlgiliUrun(string UyeKodu, int UrunKartiID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteIlgiliUrun", ReplyAction="http://tempuri.org/IUrunServis/DeleteIlgiliUrunResponse")]
        System.Threading.Tasks.Task DeleteIlgiliUrunAsync(string UyeKodu, int UrunKartiID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UrunBarkodGuncelle", ReplyAction="http://tempuri.org/IUrunServis/UrunBarkodGuncelleResponse")]
        UrunBarkodGuncelleResponse UrunBarkodGuncelle(string UyeKodu, UrunBarkodGuncelleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UrunBarkodGuncelle", ReplyAction="http://tempuri.org/IUrunServis/UrunBarkodGuncelleResponse")]
        System.Threading.Tasks.Task<UrunBarkodGuncelleResponse> UrunBarkodGuncelleAsync(string UyeKodu, UrunBarkodGuncelleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UrunTakimKaydet", ReplyAction="http://tempuri.org/IUrunServis/UrunTakimKaydetResponse")]
        WebServisResponse UrunTakimKaydet(string UyeKodu, Takim request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UrunTakimKaydet", ReplyAction="http://tempuri.org/IUrunServis/UrunTakimKaydetResponse")]
        System.Threading.Tasks.Task<WebServisResponse> UrunTakimKaydetAsync(string UyeKodu, Takim request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UrunKategoriGuncelleByStokKodu", ReplyAction="http://tempuri.org/IUrunServis/UrunKategoriGuncelleByStokKoduResponse")]
        UrunKategoriGuncelleByStokKoduResponse UrunKategoriGuncelleByStokKodu(string UyeKodu, UrunKategoriGuncelleByStokKoduRequest[] request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UrunKategoriGuncelleByStokKodu", ReplyAction="http://tempuri.org/IUrunServis/UrunKategoriGuncelleByStokKoduResponse")]
        System.Threading.Tasks.Task<UrunKategoriGuncelleByStokKoduResponse> UrunKategoriGuncelleByStokKoduAsync(string UyeKodu, UrunKategoriGuncelleByStokKoduRequest[] request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/Urun360ResimYukle", ReplyAction="http://tempuri.org/IUrunServis/Urun360ResimYukleResponse")]
        Urun360ResimYukleResponse Urun360ResimYukle(string UyeKodu, Urun360ResimYukleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/Urun360ResimYukle", ReplyAction="http://tempuri.org/IUrunServis/Urun360ResimYukleResponse")]
        System.Threading.Tasks.Task<Urun360ResimYukleResponse> Urun360ResimYukleAsync(string UyeKodu, Urun360ResimYukleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunResim", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunResimResponse")]
        UrunResimListeleResponse SelectUrunResim(string UyeKodu, UrunResimListeleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunResim", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunResimResponse")]
        System.Threading.Tasks.Task<UrunResimListeleResponse> SelectUrunResimAsync(string UyeKodu, UrunResimListeleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveKombinUrun", ReplyAction="http://tempuri.org/IUrunServis/SaveKombinUrunResponse")]
        SaveKombinUrunResponse SaveKombinUrun(string UyeKodu, SaveKombinUrunRequestV2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveKombinUrun", ReplyAction="http://tempuri.org/IUrunServis/SaveKombinUrunResponse")]
        System.Threading.Tasks.Task<SaveKombinUrunResponse> SaveKombinUrunAsync(string UyeKodu, SaveKombinUrunRequestV2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteKombinUrun", ReplyAction="http://tempuri.org/IUrunServis/DeleteKombinUrunResponse")]
        DeleteKombinUrunResponse DeleteKombinUrun(string UyeKodu, DeleteKombinUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteKombinUrun", ReplyAction="http://tempuri.org/IUrunServis/DeleteKombinUrunResponse")]
        System.Threading.Tasks.Task<DeleteKombinUrunResponse> DeleteKombinUrunAsync(string UyeKodu, DeleteKombinUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectKombinUrun", ReplyAction="http://tempuri.org/IUrunServis/SelectKombinUrunResponse")]
        SelectKombinurunResponse SelectKombinUrun(string UyeKodu, SelectKombinUrunFiltre filtre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectKombinUrun", ReplyAction="http://tempuri.org/IUrunServis/SelectKombinUrunResponse")]
        System.Threading.Tasks.Task<SelectKombinurunResponse> SelectKombinUrunAsync(string UyeKodu, SelectKombinUrunFiltre filtre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveTamamlayiciUrun", ReplyAction="http://tempuri.org/IUrunServis/SaveTamamlayiciUrunResponse")]
        SaveTamamlayiciUrunResponse SaveTamamlayiciUrun(string UyeKodu, SaveTamamlayiciUrunRequestV2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveTamamlayiciUrun", ReplyAction="http://tempuri.org/IUrunServis/SaveTamamlayiciUrunResponse")]
        System.Threading.Tasks.Task<SaveTamamlayiciUrunResponse> SaveTamamlayiciUrunAsync(string UyeKodu, SaveTamamlayiciUrunRequestV2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteTamamlayiciUrun", ReplyAction="http://tempuri.org/IUrunServis/DeleteTamamlayiciUrunResponse")]
        DeleteTamamlayiciUrunResponse DeleteTamamlayiciUrun(string UyeKodu, DeleteTamamlayiciUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteTamamlayiciUrun", ReplyAction="http://tempuri.org/IUrunServis/DeleteTamamlayiciUrunResponse")]
        System.Threading.Tasks.Task<DeleteTamamlayiciUrunResponse> DeleteTamamlayiciUrunAsync(string UyeKodu, DeleteTamamlayiciUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectTamamlayiciUrun", ReplyAction="http://tempuri.org/IUrunServis/SelectTamamlayiciUrunResponse")]
        SelectTamamlayiciUrunResponse SelectTamamlayiciUrun(string UyeKodu, SelectTamamlayiciUrunFiltre filtre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectTamamlayiciUrun", ReplyAction="http://tempuri.org/IUrunServis/SelectTamamlayiciUrunResponse")]
        System.Threading.Tasks.Task<SelectTamamlayiciUrunResponse> SelectTamamlayiciUrunAsync(string UyeKodu, SelectTamamlayiciUrunFiltre filtre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveTakimUrun", ReplyAction="http://tempuri.org/IUrunServis/SaveTakimUrunResponse")]
        SaveTakimUrunResponse SaveTakimUrun(string UyeKodu, SaveTakimUrunRequestV2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveTakimUrun", ReplyAction="http://tempuri.org/IUrunServis/SaveTakimUrunResponse")]
        System.Threading.Tasks.Task<SaveTakimUrunResponse> SaveTakimUrunAsync(string UyeKodu, SaveTakimUrunRequestV2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteTakimUrun", ReplyAction="http://tempuri.org/IUrunServis/DeleteTakimUrunResponse")]
        DeleteTakimUrunResponse DeleteTakimUrun(string UyeKodu, DeleteTakimUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteTakimUrun", ReplyAction="http://tempuri.org/IUrunServis/DeleteTakimUrunResponse")]
        System.Threading.Tasks.Task<DeleteTakimUrunResponse> DeleteTakimUrunAsync(string UyeKodu, DeleteTakimUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectTakimUrun", ReplyAction="http://tempuri.org/IUrunServis/SelectTakimUrunResponse")]
        SelectTakimUrunResponse SelectTakimUrun(string UyeKodu, SelectTakimUrunFiltre filtre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectTakimUrun", ReplyAction="http://tempuri.org/IUrunServis/SelectTakimUrunResponse")]
        System.Threading.Tasks.Task<SelectTakimUrunResponse> SelectTakimUrunAsync(string UyeKodu, SelectTakimUrunFiltre filtre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UrunKartiGuncelle", ReplyAction="http://tempuri.org/IUrunServis/UrunKartiGuncelleResponse")]
        int UrunKartiGuncelle(string UyeKodu, UrunKarti urunKarti, UrunKartiAyar urunKartiAyar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UrunKartiGuncelle", ReplyAction="http://tempuri.org/IUrunServis/UrunKartiGuncelleResponse")]
        System.Threading.Tasks.Task<int> UrunKartiGuncelleAsync(string UyeKodu, UrunKarti urunKarti, UrunKartiAyar urunKartiAyar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveUrunDetayTab", ReplyAction="http://tempuri.org/IUrunServis/SaveUrunDetayTabResponse")]
        SaveUrunDetayTabResponse SaveUrunDetayTab(string UyeKodu, UrunDetayTab urunDetayTab);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveUrunDetayTab", ReplyAction="http://tempuri.org/IUrunServis/SaveUrunDetayTabResponse")]
        System.Threading.Tasks.Task<SaveUrunDetayTabResponse> SaveUrunDetayTabAsync(string UyeKodu, UrunDetayTab urunDetayTab);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteUrunDetayTab", ReplyAction="http://tempuri.org/IUrunServis/DeleteUrunDetayTabResponse")]
        DeleteUrunDetayTabResponse DeleteUrunDetayTab(string UyeKodu, int UrunDetayTabId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteUrunDetayTab", ReplyAction="http://tempuri.org/IUrunServis/DeleteUrunDetayTabResponse")]
        System.Threading.Tasks.Task<DeleteUrunDetayTabResponse> DeleteUrunDetayTabAsync(string UyeKodu, int UrunDetayTabId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunDetayTab", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunDetayTabResponse")]
        SelectUrunDetayTabResponse SelectUrunDetayTab(string UyeKodu, SelectUrunDetayTabRequest filtre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunDetayTab", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunDetayTabResponse")]
        System.Threading.Tasks.Task<SelectUrunDetayTabResponse> SelectUrunDetayTabAsync(string UyeKodu, SelectUrunDetayTabRequest filtre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateUrunDetayTab", ReplyAction="http://tempuri.org/IUrunServis/UpdateUrunDetayTabResponse")]
        UpdateUrunDetayTabResponse UpdateUrunDetayTab(string UyeKodu, UpdateUrunDetayTabRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateUrunDetayTab", ReplyAction="http://tempuri.org/IUrunServis/UpdateUrunDetayTabResponse")]
        System.Threading.Tasks.Task<UpdateUrunDetayTabResponse> UpdateUrunDetayTabAsync(string UyeKodu, UpdateUrunDetayTabRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveAksesuarGrup", ReplyAction="http://tempuri.org/IUrunServis/SaveAksesuarGrupResponse")]
        SaveAksesuarGrupResponse SaveAksesuarGrup(string UyeKodu, string AksesuarGrupTanim);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveAksesuarGrup", ReplyAction="http://tempuri.org/IUrunServis/SaveAksesuarGrupResponse")]
        System.Threading.Tasks.Task<SaveAksesuarGrupResponse> SaveAksesuarGrupAsync(string UyeKodu, string AksesuarGrupTanim);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectAksesuarGrup", ReplyAction="http://tempuri.org/IUrunServis/SelectAksesuarGrupResponse")]
        SelectAksesuarGrupResponse SelectAksesuarGrup(string UyeKodu, SelectAksesuarGrupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectAksesuarGrup", ReplyAction="http://tempuri.org/IUrunServis/SelectAksesuarGrupResponse")]
        System.Threading.Tasks.Task<SelectAksesuarGrupResponse> SelectAksesuarGrupAsync(string UyeKodu, SelectAksesuarGrupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveAksesuarUrun", ReplyAction="http://tempuri.org/IUrunServis/SaveAksesuarUrunResponse")]
        SaveAksesuarUrunResponse SaveAksesuarUrun(string UyeKodu, SaveAksesuarUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveAksesuarUrun", ReplyAction="http://tempuri.org/IUrunServis/SaveAksesuarUrunResponse")]
        System.Threading.Tasks.Task<SaveAksesuarUrunResponse> SaveAksesuarUrunAsync(string UyeKodu, SaveAksesuarUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectAksesuarUrun", ReplyAction="http://tempuri.org/IUrunServis/SelectAksesuarUrunResponse")]
        SelectAksesuarUrunResponse SelectAksesuarUrun(string UyeKodu, SelectAksesuarUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectAksesuarUrun", ReplyAction="http://tempuri.org/IUrunServis/SelectAksesuarUrunResponse")]
        System.Threading.Tasks.Task<SelectAksesuarUrunResponse> SelectAksesuarUrunAsync(string UyeKodu, SelectAksesuarUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateKonsinyeUrun", ReplyAction="http://tempuri.org/IUrunServis/UpdateKonsinyeUrunResponse")]
        UpdateKonsinyeUrunResponse UpdateKonsinyeUrun(string UyeKodu, UpdateKonsinyeUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateKonsinyeUrun", ReplyAction="http://tempuri.org/IUrunServis/UpdateKonsinyeUrunResponse")]
        System.Threading.Tasks.Task<UpdateKonsinyeUrunResponse> UpdateKonsinyeUrunAsync(string UyeKodu, UpdateKonsinyeUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveKonsinyeUrun", ReplyAction="http://tempuri.org/IUrunServis/SaveKonsinyeUrunResponse")]
        SaveKonsinyeUrunResponse SaveKonsinyeUrun(string UyeKodu, SaveKonsinyeUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveKonsinyeUrun", ReplyAction="http://tempuri.org/IUrunServis/SaveKonsinyeUrunResponse")]
        System.Threading.Tasks.Task<SaveKonsinyeUrunResponse> SaveKonsinyeUrunAsync(string UyeKodu, SaveKonsinyeUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SetAksesuarUrunResim", ReplyAction="http://tempuri.org/IUrunServis/SetAksesuarUrunResimResponse")]
        SetAksesuarUrunResimResponse SetAksesuarUrunResim(string UyeKodu, SetAksesuarUrunResimRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SetAksesuarUrunResim", ReplyAction="http://tempuri.org/IUrunServis/SetAksesuarUrunResimResponse")]
        System.Threading.Tasks.Task<SetAksesuarUrunResimResponse> SetAksesuarUrunResimAsync(string UyeKodu, SetAksesuarUrunResimRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteKonsinyeUrun", ReplyAction="http://tempuri.org/IUrunServis/DeleteKonsinyeUrunResponse")]
        DeleteKonsinyeUrunResponse DeleteKonsinyeUrun(string UyeKodu, DeleteKonsinyeUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteKonsinyeUrun", ReplyAction="http://tempuri.org/IUrunServis/DeleteKonsinyeUrunResponse")]
        System.Threading.Tasks.Task<DeleteKonsinyeUrunResponse> DeleteKonsinyeUrunAsync(string UyeKodu, DeleteKonsinyeUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectKonsinyeUrun", ReplyAction="http://tempuri.org/IUrunServis/SelectKonsinyeUrunResponse")]
        SelectKonsinyeUrunResponse SelectKonsinyeUrun(string UyeKodu, SelectKonsinyeUrunFiltre filtre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectKonsinyeUrun", ReplyAction="http://tempuri.org/IUrunServis/SelectKonsinyeUrunResponse")]
        System.Threading.Tasks.Task<SelectKonsinyeUrunResponse> SelectKonsinyeUrunAsync(string UyeKodu, SelectKonsinyeUrunFiltre filtre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateAnaUrun", ReplyAction="http://tempuri.org/IUrunServis/UpdateAnaUrunResponse")]
        UpdateAnaUrunResponse UpdateAnaUrun(string UyeKodu, UpdateAnaUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateAnaUrun", ReplyAction="http://tempuri.org/IUrunServis/UpdateAnaUrunResponse")]
        System.Threading.Tasks.Task<UpdateAnaUrunResponse> UpdateAnaUrunAsync(string UyeKodu, UpdateAnaUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateUrunDetayTabByLang", ReplyAction="http://tempuri.org/IUrunServis/UpdateUrunDetayTabByLangResponse")]
        UpdateUrunDetayTabResponse UpdateUrunDetayTabByLang(string uyeKodu, UpdateUrunDetayTabByLang[] request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateUrunDetayTabByLang", ReplyAction="http://tempuri.org/IUrunServis/UpdateUrunDetayTabByLangResponse")]
        System.Threading.Tasks.Task<UpdateUrunDetayTabResponse> UpdateUrunDetayTabByLangAsync(string uyeKodu, UpdateUrunDetayTabByLang[] request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveUrunOlusturmaGrup", ReplyAction="http://tempuri.org/IUrunServis/SaveUrunOlusturmaGrupResponse")]
        SaveUrunOlusturmaGrupResponse SaveUrunOlusturmaGrup(string UyeKodu, SaveUrunOlusturmaGrupRequest urunOlusturmaGrupRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveUrunOlusturmaGrup", ReplyAction="http://tempuri.org/IUrunServis/SaveUrunOlusturmaGrupResponse")]
        System.Threading.Tasks.Task<SaveUrunOlusturmaGrupResponse> SaveUrunOlusturmaGrupAsync(string UyeKodu, SaveUrunOlusturmaGrupRequest urunOlusturmaGrupRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunOlusturmaGrup", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunOlusturmaGrupResponse")]
        SelectUrunOlusturmaGrupResponse SelectUrunOlusturmaGrup(string UyeKodu, SelectUrunOlusturmaGrupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunOlusturmaGrup", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunOlusturmaGrupResponse")]
        System.Threading.Tasks.Task<SelectUrunOlusturmaGrupResponse> SelectUrunOlusturmaGrupAsync(string UyeKodu, SelectUrunOlusturmaGrupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunOlusturmaGrupUrun", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunOlusturmaGrupUrunResponse")]
        SelectUrunOlusturmaResponse SelectUrunOlusturmaGrupUrun(string UyeKodu, SelectUrunOlusturmaUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunOlusturmaGrupUrun", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunOlusturmaGrupUrunResponse")]
        System.Threading.Tasks.Task<SelectUrunOlusturmaResponse> SelectUrunOlusturmaGrupUrunAsync(string UyeKodu, SelectUrunOlusturmaUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveUrunOlusturmaGrupUrun", ReplyAction="http://tempuri.org/IUrunServis/SaveUrunOlusturmaGrupUrunResponse")]
        SaveUrunOlusturmaGrupUrunResponse SaveUrunOlusturmaGrupUrun(string uyeKodu, SaveUrunOlusturmaGrupUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SaveUrunOlusturmaGrupUrun", ReplyAction="http://tempuri.org/IUrunServis/SaveUrunOlusturmaGrupUrunResponse")]
        System.Threading.Tasks.Task<SaveUrunOlusturmaGrupUrunResponse> SaveUrunOlusturmaGrupUrunAsync(string uyeKodu, SaveUrunOlusturmaGrupUrunRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteUrunOlusturmaUrun", ReplyAction="http://tempuri.org/IUrunServis/DeleteUrunOlusturmaUrunResponse")]
        DeleteUrunOlusturmaGrupResponse DeleteUrunOlusturmaUrun(string uyeKodu, int urunKartiId, int urunOlusturmaGrupId, int eklenenUrunKartiId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteUrunOlusturmaUrun", ReplyAction="http://tempuri.org/IUrunServis/DeleteUrunOlusturmaUrunResponse")]
        System.Threading.Tasks.Task<DeleteUrunOlusturmaGrupResponse> DeleteUrunOlusturmaUrunAsync(string uyeKodu, int urunKartiId, int urunOlusturmaGrupId, int eklenenUrunKartiId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteUrunOlusturmaGrup", ReplyAction="http://tempuri.org/IUrunServis/DeleteUrunOlusturmaGrupResponse")]
        DeleteUrunOlusturmaGrupResponse DeleteUrunOlusturmaGrup(string uyeKodu, int urunOlusturmaGrupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/DeleteUrunOlusturmaGrup", ReplyAction="http://tempuri.org/IUrunServis/DeleteUrunOlusturmaGrupResponse")]
        System.Threading.Tasks.Task<DeleteUrunOlusturmaGrupResponse> DeleteUrunOlusturmaGrupAsync(string uyeKodu, int urunOlusturmaGrupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateIlgiliUrunResim", ReplyAction="http://tempuri.org/IUrunServis/UpdateIlgiliUrunResimResponse")]
        UpdateIlgiliUrunResimResponse UpdateIlgiliUrunResim(string uyeKodu, UpdateIlgiliUrunResimRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateIlgiliUrunResim", ReplyAction="http://tempuri.org/IUrunServis/UpdateIlgiliUrunResimResponse")]
        System.Threading.Tasks.Task<UpdateIlgiliUrunResimResponse> UpdateIlgiliUrunResimAsync(string uyeKodu, UpdateIlgiliUrunResimRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateUrunFiyat", ReplyAction="http://tempuri.org/IUrunServis/UpdateUrunFiyatResponse")]
        UpdateUrunFiyatResponse UpdateUrunFiyat(string UyeKodu, UpdateUrunFiyat[] request, UpdateUrunFiyatAyar ayar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/UpdateUrunFiyat", ReplyAction="http://tempuri.org/IUrunServis/UpdateUrunFiyatResponse")]
        System.Threading.Tasks.Task<UpdateUrunFiyatResponse> UpdateUrunFiyatAsync(string UyeKodu, UpdateUrunFiyat[] request, UpdateUrunFiyatAyar ayar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunStokFiyat", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunStokFiyatResponse")]
        SelectUrunStokFiyat[] SelectUrunStokFiyat(string UyeKodu, VaryasyonFiltre f, UrunSayfalama s, SelectVaryasyonAyar varyasyonAyar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrunServis/SelectUrunStokFiyat", ReplyAction="http://tempuri.org/IUrunServis/SelectUrunStokFiyatResponse")]
        System.Threading.Tasks.Task<SelectUrunStokFiyat[]> SelectUrunStokFiyatAsync(string UyeKodu, VaryasyonFiltre f, UrunSayfalama s, SelectVaryasyonAyar varyasyonAyar);
    }
}
