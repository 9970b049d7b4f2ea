namespace SyriNix.TicimaxSiparisService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SiparisServisClient : System.ServiceModel.ClientBase<ISiparisServis>, ISiparisServis {
        
        public SiparisServisClient() {
        }
        
        public SiparisServisClient(string endpointConfigurationName) : 
                base() {
        }
        
        public SiparisServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(new System.ServiceModel.BasicHttpBinding { MaxReceivedMessageSize = 20971520 }, new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        public SiparisServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(new System.ServiceModel.BasicHttpBinding { MaxReceivedMessageSize = 20971520 }, remoteAddress) {
        }
        
        public SiparisServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public WebSiparis[] SelectSiparis(string UyeKodu, WebSiparisFiltre f, WebSiparisSayfalama s) {
            return base.Channel.SelectSiparis(UyeKodu, f, s);
        }
        
        public System.Threading.Tasks.Task<WebSiparis[]> SelectSiparisAsync(string UyeKodu, WebSiparisFiltre f, WebSiparisSayfalama s) {
            return base.Channel.SelectSiparisAsync(UyeKodu, f, s);
        }
        
        public WebSiparisOdeme[] SelectSiparisOdeme(string UyeKodu, int siparisId, int odemeId, System.Nullable<bool> isAktarildi) {
            return base.Channel.SelectSiparisOdeme(UyeKodu, siparisId, odemeId, isAktarildi);
        }
        
        public System.Threading.Tasks.Task<WebSiparisOdeme[]> SelectSiparisOdemeAsync(string UyeKodu, int siparisId, int odemeId, System.Nullable<bool> isAktarildi) {
            return base.Channel.SelectSiparisOdemeAsync(UyeKodu, siparisId, odemeId, isAktarildi);
        }
        
        public WebSiparisOdeme[] SelectCariOdeme(string UyeKodu, WebSiparisOdemeFiltre filtre) {
            return base.Channel.SelectCariOdeme(UyeKodu, filtre);
        }
        
        public System.Threading.Tasks.Task<WebSiparisOdeme[]> SelectCariOdemeAsync(string UyeKodu, WebSiparisOdemeFiltre filtre) {
            return base.Channel.SelectCariOdemeAsync(UyeKodu, filtre);
        }
        
        public WebSiparisUrun[] SelectSiparisUrun(string UyeKodu, int siparisId, bool iptalEdilmisUrunler) {
            return base.Channel.SelectSiparisUrun(UyeKodu, siparisId, iptalEdilmisUrunler);
        }
        
        public System.Threading.Tasks.Task<WebSiparisUrun[]> SelectSiparisUrunAsync(string UyeKodu, int siparisId, bool iptalEdilmisUrunler) {
            return base.Channel.SelectSiparisUrunAsync(UyeKodu, siparisId, iptalEdilmisUrunler);
        }
        
        public WebSiparisKampanya[] SelectSiparisKampanya(string UyeKodu, int siparisId) {
            return base.Channel.SelectSiparisKampanya(UyeKodu, siparisId);
        }
        
        public System.Threading.Tasks.Task<WebSiparisKampanya[]> SelectSiparisKampanyaAsync(string UyeKodu, int siparisId) {
            return base.Channel.SelectSiparisKampanyaAsync(UyeKodu, siparisId);
        }
        
        public WebSiparisSaveResponse SaveSiparis(string UyeKodu, WebSiparisSaveRequest siparis) {
            return base.Channel.SaveSiparis(UyeKodu, siparis);
        }
        
        public System.Threading.Tasks.Task<WebSiparisSaveResponse> SaveSiparisAsync(string UyeKodu, WebSiparisSaveRequest siparis) {
            return base.Channel.SaveSiparisAsync(UyeKodu, siparis);
        }
        
        public void SetSiparisAktarildi(string UyeKodu, int siparisId) {
            base.Channel.SetSiparisAktarildi(UyeKodu, siparisId);
        }
        
        public System.Threading.Tasks.Task SetSiparisAktarildiAsync(string UyeKodu, int siparisId) {
            return base.Channel.SetSiparisAktarildiAsync(UyeKodu, siparisId);
        }
        
        public void SetSiparisOdemeAktarildi(string UyeKodu, int siparisId, int odemeId) {
            base.Channel.SetSiparisOdemeAktarildi(UyeKodu, siparisId, odemeId);
        }
        
        public System.Threading.Tasks.Task SetSiparisOdemeAktarildiAsync(string UyeKodu, int siparisId, int odemeId) {
            return base.Channel.SetSiparisOdemeAktarildiAsync(UyeKodu, siparisId, odemeId);
        }
        
        public int SetSiparisAktarildiV2(string UyeKodu, int siparisId) {
            return base.Channel.SetSiparisAktarildiV2(UyeKodu, siparisId);
        }
        
        public System.Threading.Tasks.Task<int> SetSiparisAktarildiV2Async(string UyeKodu, int siparisId) {
            return base.Channel.SetSiparisAktarildiV2Async(UyeKodu, siparisId);
        }
        
        public void SetSiparisAktarildiIptal(string UyeKodu, int siparisId) {
            base.Channel.SetSiparisAktarildiIptal(UyeKodu, siparisId);
        }
        
        public System.Threading.Tasks.Task SetSiparisAktarildiIptalAsync(string UyeKodu, int siparisId) {
            return base.Channel.SetSiparisAktarildiIptalAsync(UyeKodu, siparisId);
        }
        
        public void SetSiparisKargoyaVerildi(string UyeKodu, int siparisId) {
            base.Channel.SetSiparisKargoyaVerildi(UyeKodu, siparisId);
        }
        
        public System.Threading.Tasks.Task SetSiparisKargoyaVerildiAsync(string UyeKodu, int siparisId) {
            return base.Channel.SetSiparisKargoyaVerildiAsync(UyeKodu, siparisId);
        }
        
        public void SetSiparisTeslimEdildi(string UyeKodu, int siparisId) {
            base.Channel.SetSiparisTeslimEdildi(UyeKodu, siparisId);
        }
        
        public System.Threading.Tasks.Task SetSiparisTeslimEdildiAsync(string UyeKodu, int siparisId) {
            return base.Channel.SetSiparisTeslimEdildiAsync(UyeKodu, siparisId);
        }
        
        public void SetFaturaNo(string UyeKodu, int SiparisID, string FaturaNo, System.Nullable<System.DateTime> FaturaTarihi) {
            base.Channel.SetFaturaNo(UyeKodu, SiparisID, FaturaNo, FaturaTarihi);
        }
        
        public System.Threading.Tasks.Task SetFaturaNoAsync(string UyeKodu, int SiparisID, string FaturaNo, System.Nullable<System.DateTime> FaturaTarihi) {
            return base.Channel.SetFaturaNoAsync(UyeKodu, SiparisID, FaturaNo, FaturaTarihi);
        }
        
        public SetSiparisOzelAlanlarResponse UpdateSiparisOzelAlanlar(string UyeKodu, SetSiparisOzelAlanlarRequest request) {
            return base.Channel.UpdateSiparisOzelAlanlar(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<SetSiparisOzelAlanlarResponse> UpdateSiparisOzelAlanlarAsync(string UyeKodu, SetSiparisOzelAlanlarRequest request) {
            return base.Channel.UpdateSiparisOzelAlanlarAsync(UyeKodu, request);
        }
        
        public string SaveKargoTakipNo(string UyeKodu, int siparisId, string kargoKodu, string kargoTakipNo, string kargoTakipLink, string BarkodBilgisi, bool KargoTakipLinkGoster) {
            return base.Channel.SaveKargoTakipNo(UyeKodu, siparisId, kargoKodu, kargoTakipNo, kargoTakipLink, BarkodBilgisi, KargoTakipLinkGoster);
        }
        
        public System.Threading.Tasks.Task<string> SaveKargoTakipNoAsync(string UyeKodu, int siparisId, string kargoKodu, string kargoTakipNo, string kargoTakipLink, string BarkodBilgisi, bool KargoTakipLinkGoster) {
            return base.Channel.SaveKargoTakipNoAsync(UyeKodu, siparisId, kargoKodu, kargoTakipNo, kargoTakipLink, BarkodBilgisi, KargoTakipLinkGoster);
        }
        
        public WebSepetResponse SelectSepet(string UyeKodu, int sepetId, int uyeId, System.Nullable<System.DateTime> BaslangicTarihi, System.Nullable<System.DateTime> BitisTarihi, int sayfaSayisi, string guidSepetId) {
            return base.Channel.SelectSepet(UyeKodu, sepetId, uyeId, BaslangicTarihi, BitisTarihi, sayfaSayisi, guidSepetId);
        }
        
        public System.Threading.Tasks.Task<WebSepetResponse> SelectSepetAsync(string UyeKodu, int sepetId, int uyeId, System.Nullable<System.DateTime> BaslangicTarihi, System.Nullable<System.DateTime> BitisTarihi, int sayfaSayisi, string guidSepetId) {
            return base.Channel.SelectSepetAsync(UyeKodu, sepetId, uyeId, BaslangicTarihi, BitisTarihi, sayfaSayisi, guidSepetId);
        }
        
        public WebHediyeCekiUygulaResponse HediyeCekiUygula(string UyeKodu, WebHediyeCekiUygulaRequest request) {
            return base.Channel.HediyeCekiUygula(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<WebHediyeCekiUygulaResponse> HediyeCekiUygulaAsync(string UyeKodu, WebHediyeCekiUygulaRequest request) {
            return base.Channel.HediyeCekiUygulaAsync(UyeKodu, request);
        }
        
        public WebHediyeCekiOlusturResponse HediyeCekiOlustur(string UyeKodu, WebHediyeCekiOlusturRequest request) {
            return base.Channel.HediyeCekiOlustur(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<WebHediyeCekiOlusturResponse> HediyeCekiOlusturAsync(string UyeKodu, WebHediyeCekiOlusturRequest request) {
            return base.Channel.HediyeCekiOlusturAsync(UyeKodu, request);
        }
        
        public SetHediyeCekiKullanildiResponse SetHediyeCekiKullanildi(string UyeKodu, SetHediyeCekiKullanildiRequest request) {
            return base.Channel.SetHediyeCekiKullanildi(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<SetHediyeCekiKullanildiResponse> SetHediyeCekiKullanildiAsync(string UyeKodu, SetHediyeCekiKullanildiRequest request) {
            return base.Channel.SetHediyeCekiKullanildiAsync(UyeKodu, request);
        }
        
        public WebHediyeCekiResponse SelectHediyeCeki(string memberCode, string giftVoucherCode) {
            return base.Channel.SelectHediyeCeki(memberCode, giftVoucherCode);
        }
        
        public System.Threading.Tasks.Task<WebHediyeCekiResponse> SelectHediyeCekiAsync(string memberCode, string giftVoucherCode) {
            return base.Channel.SelectHediyeCekiAsync(memberCode, giftVoucherCode);
        }
        
        public SetSiparisDurumResponse SetSiparisDurum(string UyeKodu, SetSiparisDurumRequest request) {
            return base.Channel.SetSiparisDurum(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<SetSiparisDurumResponse> SetSiparisDurumAsync(string UyeKodu, SetSiparisDurumRequest request) {
            return base.Channel.SetSiparisDurumAsync(UyeKodu, request);
        }
        
        public SetSiparisUrunDurumResponse SetSiparisUrunDurum(string UyeKodu, SetSiparisUrunDurumRequest request) {
            return base.Channel.SetSiparisUrunDurum(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<SetSiparisUrunDurumResponse> SetSiparisUrunDurumAsync(string UyeKodu, SetSiparisUrunDurumRequest request) {
            return base.Channel.SetSiparisUrunDurumAsync(UyeKodu, request);
        }
        
        public SiparisKargoTakipNoKontrolResponse SiparisKargoTakipNoKontrol(string UyeKodu, int siparisId) {
            return base.Channel.SiparisKargoTakipNoKontrol(UyeKodu, siparisId);
        }
        
        public System.Threading.Tasks.Task<SiparisKargoTakipNoKontrolResponse> SiparisKargoTakipNoKontrolAsync(string UyeKodu, int siparisId) {
            return base.Channel.SiparisKargoTakipNoKontrolAsync(UyeKodu, siparisId);
        }
        
        public string SaveSiparisKargoPaket(string UyeKodu, int SiparisID, int SiparisUrunDurumID, int KargoEntegrasyonID, int[] Urunler, string KargoTakipNo, bool KontrolEtme, bool MailGonder, bool SmsGonder, string BarkodBilgisi, int PaketID, string KargoTakipLink, bool KargoTakipLinkGoster, string marketPlaceParams) {
            return base.Channel.SaveSiparisKargoPaket(UyeKodu, SiparisID, SiparisUrunDurumID, KargoEntegrasyonID, Urunler, KargoTakipNo, KontrolEtme, MailGonder, SmsGonder, BarkodBilgisi, PaketID, KargoTakipLink, KargoTakipLinkGoster, marketPlaceParams);
        }
        
        public System.Threading.Tasks.Task<string> SaveSiparisKargoPaketAsync(string UyeKodu, int SiparisID, int SiparisUrunDurumID, int KargoEntegrasyonID, int[] Urunler, string KargoTakipNo, bool KontrolEtme, bool MailGonder, bool SmsGonder, string BarkodBilgisi, int PaketID, string KargoTakipLink, bool KargoTakipLinkGoster, string marketPlaceParams) {
            return base.Channel.SaveSiparisKargoPaketAsync(UyeKodu, SiparisID, SiparisUrunDurumID, KargoEntegrasyonID, Urunler, KargoTakipNo, KontrolEtme, MailGonder, SmsGonder, BarkodBilgisi, PaketID, KargoTakipLink, KargoTakipLinkGoster, marketPlaceParams);
        }
        
        public SiparisiKargoyaGonderResponse SiparisPaketleKargoyaGonder(string UyeKodu, SiparisiKargoyaGonderRequest request) {
            return base.Channel.SiparisPaketleKargoyaGonder(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<SiparisiKargoyaGonderResponse> SiparisPaketleKargoyaGonderAsync(string UyeKodu, SiparisiKargoyaGonderRequest request) {
            return base.Channel.SiparisPaketleKargoyaGonderAsync(UyeKodu, request);
        }
        
        public SiparisUrunDurumlari[] SelectSiparisUrunDurumlari(string UyeKodu, int SiparisUrunDurumID, int Islem, int Aktif) {
            return base.Channel.SelectSiparisUrunDurumlari(UyeKodu, SiparisUrunDurumID, Islem, Aktif);
        }
        
        public System.Threading.Tasks.Task<SiparisUrunDurumlari[]> SelectSiparisUrunDurumlariAsync(string UyeKodu, int SiparisUrunDurumID, int Islem, int Aktif) {
            return base.Channel.SelectSiparisUrunDurumlariAsync(UyeKodu, SiparisUrunDurumID, Islem, Aktif);
        }
        
        public UrunIdaneNedenleriResponse SelectUrunIadeNedenleri(string UyeKodu, int Aktif) {
            return base.Channel.SelectUrunIadeNedenleri(UyeKodu, Aktif);
        }
        
        public System.Threading.Tasks.Task<UrunIdaneNedenleriResponse> SelectUrunIadeNedenleriAsync(string UyeKodu, int Aktif) {
            return base.Channel.SelectUrunIadeNedenleriAsync(UyeKodu, Aktif);
        }
        
        public WebKargoPaket[] SelectSiparisKargoPaket(string UyeKodu, WebSiparisKargoPaketFiltre filtre) {
            return base.Channel.SelectSiparisKargoPaket(UyeKodu, filtre);
        }
        
        public System.Threading.Tasks.Task<WebKargoPaket[]> SelectSiparisKargoPaketAsync(string UyeKodu, WebSiparisKargoPaketFiltre filtre) {
            return base.Channel.SelectSiparisKargoPaketAsync(UyeKodu, filtre);
        }
        
        public SaveSiparisKargoPaketKargoTakipNoResponse SaveSiparisKargoPaketKargoTakipNo(string UyeKodu, int siparisId, int paketId, string kargoTakipNo, string kargoTakipLink, bool KargoTakipLinkGoster) {
            return base.Channel.SaveSiparisKargoPaketKargoTakipNo(UyeKodu, siparisId, paketId, kargoTakipNo, kargoTakipLink, KargoTakipLinkGoster);
        }
        
        public System.Threading.Tasks.Task<SaveSiparisKargoPaketKargoTakipNoResponse> SaveSiparisKargoPaketKargoTakipNoAsync(string UyeKodu, int siparisId, int paketId, string kargoTakipNo, string kargoTakipLink, bool KargoTakipLinkGoster) {
            return base.Channel.SaveSiparisKargoPaketKargoTakipNoAsync(UyeKodu, siparisId, paketId, kargoTakipNo, kargoTakipLink, KargoTakipLinkGoster);
        }
        
        public WebKargoFirma[] GetKargoSecenek(string UyeKodu, GetKargoSecenekRequest request) {
            return base.Channel.GetKargoSecenek(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<WebKargoFirma[]> GetKargoSecenekAsync(string UyeKodu, GetKargoSecenekRequest request) {
            return base.Channel.GetKargoSecenekAsync(UyeKodu, request);
        }
        
        public WebSepetResponse SelectWebSepet(string UyeKodu, SelectWebSepetRequest request) {
            return base.Channel.SelectWebSepet(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<WebSepetResponse> SelectWebSepetAsync(string UyeKodu, SelectWebSepetRequest request) {
            return base.Channel.SelectWebSepetAsync(UyeKodu, request);
        }
        
        public ServisSepet CreateSepet(string UyeKodu, CreateSepetRequest request) {
            return base.Channel.CreateSepet(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<ServisSepet> CreateSepetAsync(string UyeKodu, CreateSepetRequest request) {
            return base.Channel.CreateSepetAsync(UyeKodu, request);
        }
        
        public WebUpdateSepetResponse UpdateSepet(string UyeKodu, WebUpdateSepetRequest request) {
            return base.Channel.UpdateSepet(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<WebUpdateSepetResponse> UpdateSepetAsync(string UyeKodu, WebUpdateSepetRequest request) {
            return base.Channel.UpdateSepetAsync(UyeKodu, request);
        }
        
        public ServisSepet GetSepet(string UyeKodu, GetSepetRequest request) {
            return base.Channel.GetSepet(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<ServisSepet> GetSepetAsync(string UyeKodu, GetSepetRequest request) {
            return base.Channel.GetSepetAsync(UyeKodu, request);
        }
        
        public SiparisOdemeTipleri[] GetOdemeTipleri(string UyeKodu) {
            return base.Channel.GetOdemeTipleri(UyeKodu);
        }
        
        public System.Threading.Tasks.Task<SiparisOdemeTipleri[]> GetOdemeTipleriAsync(string UyeKodu) {
            return base.Channel.GetOdemeTipleriAsync(UyeKodu);
        }
        
        public SetSepetKampanyaResponse SetSepetKampanya(string UyeKodu, SetSepetKampanyaRequest request) {
            return base.Channel.SetSepetKampanya(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<SetSepetKampanyaResponse> SetSepetKampanyaAsync(string UyeKodu, SetSepetKampanyaRequest request) {
            return base.Channel.SetSepetKampanyaAsync(UyeKodu, request);
        }
        
        public BLPaketlemeDurum[] GetPaketlemeDurumlari(string UyeKodu, int id) {
            return base.Channel.GetPaketlemeDurumlari(UyeKodu, id);
        }
        
        public System.Threading.Tasks.Task<BLPaketlemeDurum[]> GetPaketlemeDurumlariAsync(string UyeKodu, int id) {
            return base.Channel.GetPaketlemeDurumlariAsync(UyeKodu, id);
        }
        
        public WebMagaza[] GetMagazalar(string UyeKodu, WebMagazaFiltre Filtre) {
            return base.Channel.GetMagazalar(UyeKodu, Filtre);
        }
        
        public System.Threading.Tasks.Task<WebMagaza[]> GetMagazalarAsync(string UyeKodu, WebMagazaFiltre Filtre) {
            return base.Channel.GetMagazalarAsync(UyeKodu, Filtre);
        }
        
        public WebSaveMagazaResponse SaveMagaza(string UyeKodu, WebMagaza[] magazaList, WebMagazaAyar ayar) {
            return base.Channel.SaveMagaza(UyeKodu, magazaList, ayar);
        }
        
        public System.Threading.Tasks.Task<WebSaveMagazaResponse> SaveMagazaAsync(string UyeKodu, WebMagaza[] magazaList, WebMagazaAyar ayar) {
            return base.Channel.SaveMagazaAsync(UyeKodu, magazaList, ayar);
        }
        
        public string SetSiparisPaketlemeDurum(string UyeKodu, int SiparisId, int PaketlemeDurumId) {
            return base.Channel.SetSiparisPaketlemeDurum(UyeKodu, SiparisId, PaketlemeDurumId);
        }
        
        public System.Threading.Tasks.Task<string> SetSiparisPaketlemeDurumAsync(string UyeKodu, int SiparisId, int PaketlemeDurumId) {
            return base.Channel.SetSiparisPaketlemeDurumAsync(UyeKodu, SiparisId, PaketlemeDurumId);
        }
        
        public int SetSiparisKargoFirmaId(string UyeKodu, int siparisId, int kargoFirmaId) {
            return base.Channel.SetSiparisKargoFirmaId(UyeKodu, siparisId, kargoFirmaId);
        }
        
        public System.Threading.Tasks.Task<int> SetSiparisKargoFirmaIdAsync(string UyeKodu, int siparisId, int kargoFirmaId) {
            return base.Channel.SetSiparisKargoFirmaIdAsync(UyeKodu, siparisId, kargoFirmaId);
        }
        
        public SetSiparisOdemeDurumResponse SetSiparisOdemeDurum(string UyeKodu, SetSiparisOdemeDurumRequest request) {
            return base.Channel.SetSiparisOdemeDurum(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<SetSiparisOdemeDurumResponse> SetSiparisOdemeDurumAsync(string UyeKodu, SetSiparisOdemeDurumRequest request) {
            return base.Channel.SetSiparisOdemeDurumAsync(UyeKodu, request);
        }
        
        public SelectEFaturaResponse SelectEFatura(string UyeKodu, SelectEFaturaRequest request) {
            return base.Channel.SelectEFatura(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<SelectEFaturaResponse> SelectEFaturaAsync(string UyeKodu, SelectEFaturaRequest request) {
            return base.Channel.SelectEFaturaAsync(UyeKodu, request);
        }
        
        public SaveEFaturaResponse SaveEFatura(string UyeKodu, SaveEFaturaRequest request) {
            return base.Channel.SaveEFatura(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<SaveEFaturaResponse> SaveEFaturaAsync(string UyeKodu, SaveEFaturaRequest request) {
            return base.Channel.SaveEFaturaAsync(UyeKodu, request);
        }
        
        public EFaturaIptalResponse SetEFaturaIptal(string UyeKodu, EFaturaIptalRequest request) {
            return base.Channel.SetEFaturaIptal(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<EFaturaIptalResponse> SetEFaturaIptalAsync(string UyeKodu, EFaturaIptalRequest request) {
            return base.Channel.SetEFaturaIptalAsync(UyeKodu, request);
        }
        
        public SelectIadeOdemeResponse SelectIadeOdeme(string UyeKodu, SelectIadeOdemeFiltre filtre) {
            return base.Channel.SelectIadeOdeme(UyeKodu, filtre);
        }
        
        public System.Threading.Tasks.Task<SelectIadeOdemeResponse> SelectIadeOdemeAsync(string UyeKodu, SelectIadeOdemeFiltre filtre) {
            return base.Channel.SelectIadeOdemeAsync(UyeKodu, filtre);
        }
        
        public CariOdemeIadeResponse SelectCariOdemeIade(string UyeKodu, SelectCariOdemeIadeRequest filtre) {
            return base.Channel.SelectCariOdemeIade(UyeKodu, filtre);
        }
        
        public System.Threading.Tasks.Task<CariOdemeIadeResponse> SelectCariOdemeIadeAsync(string UyeKodu, SelectCariOdemeIadeRequest filtre) {
            return base.Channel.SelectCariOdemeIadeAsync(UyeKodu, filtre);
        }
        
        public SaveBekleyenAramaResponse SaveBekleyenArama(string UyeKodu, SaveBekleyenAramaRequest request) {
            return base.Channel.SaveBekleyenArama(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<SaveBekleyenAramaResponse> SaveBekleyenAramaAsync(string UyeKodu, SaveBekleyenAramaRequest request) {
            return base.Channel.SaveBekleyenAramaAsync(UyeKodu, request);
        }
        
        public BLTelefonSiparis[] SelectTelefonlaSiparis(string UyeKodu, WebTelefonSiparisFiltre filtre, WebTelefonSiparisSayfalama sayfalama) {
            return base.Channel.SelectTelefonlaSiparis(UyeKodu, filtre, sayfalama);
        }
        
        public System.Threading.Tasks.Task<BLTelefonSiparis[]> SelectTelefonlaSiparisAsync(string UyeKodu, WebTelefonSiparisFiltre filtre, WebTelefonSiparisSayfalama sayfalama) {
            return base.Channel.SelectTelefonlaSiparisAsync(UyeKodu, filtre, sayfalama);
        }
        
        public UpdateTelefonlaSiparisDurumResponse UpdateTelefonlaSiparisDurum(string UyeKodu, UpdateTelefonlaSiparisDurumRequest request) {
            return base.Channel.UpdateTelefonlaSiparisDurum(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<UpdateTelefonlaSiparisDurumResponse> UpdateTelefonlaSiparisDurumAsync(string UyeKodu, UpdateTelefonlaSiparisDurumRequest request) {
            return base.Channel.UpdateTelefonlaSiparisDurumAsync(UyeKodu, request);
        }
        
        public SelectSiparisDurumlariResponse SelectSiparisDurumlari(string UyeKodu) {
            return base.Channel.SelectSiparisDurumlari(UyeKodu);
        }
        
        public System.Threading.Tasks.Task<SelectSiparisDurumlariResponse> SelectSiparisDurumlariAsync(string UyeKodu) {
            return base.Channel.SelectSiparisDurumlariAsync(UyeKodu);
        }
        
        public SelectOdemeTipleriResponse SelectOdemeTipleri(string UyeKodu) {
            return base.Channel.SelectOdemeTipleri(UyeKodu);
        }
        
        public System.Threading.Tasks.Task<SelectOdemeTipleriResponse> SelectOdemeTipleriAsync(string UyeKodu) {
            return base.Channel.SelectOdemeTipleriAsync(UyeKodu);
        }
        
        public SetReferansNoResponse SetReferansNo(string UyeKodu, int SiparisID, string ReferansNo) {
            return base.Channel.SetReferansNo(UyeKodu, SiparisID, ReferansNo);
        }
        
        public System.Threading.Tasks.Task<SetReferansNoResponse> SetReferansNoAsync(string UyeKodu, int SiparisID, string ReferansNo) {
            return base.Channel.SetReferansNoAsync(UyeKodu, SiparisID, ReferansNo);
        }
        
        public SetSiparisDurumListeResponse SetSiparisDurumListe(string UyeKodu, SetSiparisDurumRequest[] request) {
            return base.Channel.SetSiparisDurumListe(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<SetSiparisDurumListeResponse> SetSiparisDurumListeAsync(string UyeKodu, SetSiparisDurumRequest[] request) {
            return base.Channel.SetSiparisDurumListeAsync(UyeKodu, request);
        }
        
        public SelectSiparisDurumResponse SelectSiparisDurum(string UyeKodu, SelectSiparisDurumRequest request) {
            return base.Channel.SelectSiparisDurum(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<SelectSiparisDurumResponse> SelectSiparisDurumAsync(string UyeKodu, SelectSiparisDurumRequest request) {
            return base.Channel.SelectSiparisDurumAsync(UyeKodu, request);
        }
        
        public SelectSiparisDurumLogListResponse SelectSiparisDurumLog(string UyeKodu, WebSiparisDurumLogFiltre filtre) {
            return base.Channel.SelectSiparisDurumLog(UyeKodu, filtre);
        }
        
        public System.Threading.Tasks.Task<SelectSiparisDurumLogListResponse> SelectSiparisDurumLogAsync(string UyeKodu, WebSiparisDurumLogFiltre filtre) {
            return base.Channel.SelectSiparisDurumLogAsync(UyeKodu, filtre);
        }
        
        public UpdateEfaturaResponse UpdateEFatura(string UyeKodu, UpdateEfaturaRequest request) {
            return base.Channel.UpdateEFatura(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<UpdateEfaturaResponse> UpdateEFaturaAsync(string UyeKodu, UpdateEfaturaRequest request) {
            return base.Channel.UpdateEFaturaAsync(UyeKodu, request);
        }
        
        public IadeOdemeResponse SaveIadeOdeme(string UyeKodu, IadeOdemeRequest request) {
            return base.Channel.SaveIadeOdeme(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<IadeOdemeResponse> SaveIadeOdemeAsync(string UyeKodu, IadeOdemeRequest request) {
            return base.Channel.SaveIadeOdemeAsync(UyeKodu, request);
        }
        
        public IadeOdemeResponse SaveCariOdemeIade(string UyeKodu, SaveCariOdemeIadeRequest request) {
            return base.Channel.SaveCariOdemeIade(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<IadeOdemeResponse> SaveCariOdemeIadeAsync(string UyeKodu, SaveCariOdemeIadeRequest request) {
            return base.Channel.SaveCariOdemeIadeAsync(UyeKodu, request);
        }
        
        public SiparisAnonimlestirResponse SiparisAnonimlestir(string UyeKodu, SiparisAnonimlestirRequest request) {
            return base.Channel.SiparisAnonimlestir(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<SiparisAnonimlestirResponse> SiparisAnonimlestirAsync(string UyeKodu, SiparisAnonimlestirRequest request) {
            return base.Channel.SiparisAnonimlestirAsync(UyeKodu, request);
        }
        
        public UpdateMarketPlaceAreasResponse UpdateMarketplaceAreas(string UyeKodu, UpdateMarketPlaceAreasRequest request) {
            return base.Channel.UpdateMarketplaceAreas(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<UpdateMarketPlaceAreasResponse> UpdateMarketplaceAreasAsync(string UyeKodu, UpdateMarketPlaceAreasRequest request) {
            return base.Channel.UpdateMarketplaceAreasAsync(UyeKodu, request);
        }
        
        public SetSiparisFaturaUrlResponse SetSiparisFaturaUrl(string UyeKodu, SetSiparisFaturaUrlRequest request) {
            return base.Channel.SetSiparisFaturaUrl(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<SetSiparisFaturaUrlResponse> SetSiparisFaturaUrlAsync(string UyeKodu, SetSiparisFaturaUrlRequest request) {
            return base.Channel.SetSiparisFaturaUrlAsync(UyeKodu, request);
        }
        
        public string MarketplaceParamsIslem(string UyeKodu, MarketPlaceParamsRequest request) {
            return base.Channel.MarketplaceParamsIslem(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<string> MarketplaceParamsIslemAsync(string UyeKodu, MarketPlaceParamsRequest request) {
            return base.Channel.MarketplaceParamsIslemAsync(UyeKodu, request);
        }
        
        public BLHataliOdeme[] SelectHataliOdemeler(string UyeKodu, WebSiparisSayfalama si) {
            return base.Channel.SelectHataliOdemeler(UyeKodu, si);
        }
        
        public System.Threading.Tasks.Task<BLHataliOdeme[]> SelectHataliOdemelerAsync(string UyeKodu, WebSiparisSayfalama si) {
            return base.Channel.SelectHataliOdemelerAsync(UyeKodu, si);
        }
        
        public SiparisUrunIptalIadeResponse SiparisUrunIptalIade(string UyeKodu, SiparisUrunIptalIadeRequest request) {
            return base.Channel.SiparisUrunIptalIade(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<SiparisUrunIptalIadeResponse> SiparisUrunIptalIadeAsync(string UyeKodu, SiparisUrunIptalIadeRequest request) {
            return base.Channel.SiparisUrunIptalIadeAsync(UyeKodu, request);
        }
        
        public OdemeOnProvizyonKapatResponse OdemeOnProvizyonKapat(string UyeKodu, OdemeOnProvizyonKapatRequest request) {
            return base.Channel.OdemeOnProvizyonKapat(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<OdemeOnProvizyonKapatResponse> OdemeOnProvizyonKapatAsync(string UyeKodu, OdemeOnProvizyonKapatRequest request) {
            return base.Channel.OdemeOnProvizyonKapatAsync(UyeKodu, request);
        }
        
        public SaveSiparisOdemeResponse SaveSiparisOdeme(string UyeKodu, SaveSiparisOdemeRequest request) {
            return base.Channel.SaveSiparisOdeme(UyeKodu, request);
        }
        
        public System.Threading.Tasks.Task<SaveSiparisOdemeResponse> SaveSiparisOdemeAsync(string UyeKodu, SaveSiparisOdemeRequest request) {
            return base.Channel.SaveSiparisOdemeAsync(UyeKodu, request);
        }
        
        public WebCancelRefundReasonResponse SelectCancelRefundReason(string UyeKodu, WebCancelRefundReasonFilter filtre) {
            return base.Channel.SelectCancelRefundReason(UyeKodu, filtre);
        }
        
        public System.Threading.Tasks.Task<WebCancelRefundReasonResponse> SelectCancelRefundReasonAsync(string UyeKodu, WebCancelRefundReasonFilter filtre) {
            return base.Channel.SelectCancelRefundReasonAsync(UyeKodu, filtre);
        }
    }
}
