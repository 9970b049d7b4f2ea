-- Example company for a local run against the stand-in (stubs/seed.json) on 127.0.0.1:5080.
INSERT INTO Kullanicilar (KullaniciAdi, AdiSoyadi) VALUES ('Quantum', 'Eticaret Servisi');
INSERT INTO Sirketler (SirketKodu, EticaretPazaryeriKargoMalzemeKodu, TicimaxUyeKodu, TicimaxUrl,
    PazaryeriHepsiBuradaMerchantid, PazaryeriHepsiBuradaUserName, PazaryeriHepsiBuradaUserPass,
    PazaryeriTrendyolId, PazaryeriTrendyolApiKey, PazaryeriTrendyolApiSecret,
    PazaryeriFarmazonKullaniciAdi, PazaryeriFarmazonSifre, PazaryeriFarmazonClientName)
VALUES ('FIRMA1', 'KARGO', 'TCMXUYE', 'http://127.0.0.1:5080',
    'HBMERCHANT', 'hb-kullanici', 'hb-sifre',
    'TY123', 'ty-key', 'ty-secret',
    'frm-kullanici', 'frm-sifre', 'syrinix');
INSERT INTO MalzemeAmbarlari (SirketKodu, AmbarKodu) VALUES ('FIRMA1', '0');
-- A product whose stock and price are queued for every channel, and one marked for the shop.
INSERT INTO Malzemeler (SirketKodu, Kodu, Adi, Aktif, Kdv, EticaretBarkod1, ETicaretFiyat, PazarYeriGonderTrendyol,
    PazarYeriGonderHepsiburada, PazarYeriHepsiBuradaSku, PazarYeriGonderFarmazon, FarmazonUrunKodu, TicimaxYayinla, TicimaxUrunId)
VALUES ('FIRMA1', 'TS-M', 'Tişört M Mavi', 1, 20, '8693333333333', 150, 1, 1, 'HBV0001', 1, 'FRM-KREM', 1, '100');
INSERT INTO Malzemeler (SirketKodu, Kodu, Adi, Aktif, Kdv, Marka, ETicaretFiyat, TicimaxYayinla, TicimaxUrunId)
VALUES ('FIRMA1', 'YENI', 'Yeni Ürün', 1, 20, 'Acme', 80, 1, '-1');
INSERT INTO StokHareketleri (SirketKodu, MalzemeId, AnaMiktari, GirisCikisKodu) VALUES ('FIRMA1', 1, 12, 1);
INSERT INTO EticaretStokQueue (SirketKodu, MalzemeId) VALUES ('FIRMA1', 1);
