-- Example company for a local run against the stand-in (stubs/seed.json) on 127.0.0.1:5080.
INSERT INTO Kullanicilar (KullaniciAdi, AdiSoyadi) VALUES ('Quantum', 'Eticaret Servisi');
INSERT INTO Sirketler (SirketKodu, EticaretPazaryeriKargoMalzemeKodu, TicimaxUyeKodu, TicimaxUrl,
    PazaryeriHepsiBuradaMerchantid, PazaryeriHepsiBuradaUserName, PazaryeriHepsiBuradaUserPass)
VALUES ('FIRMA1', 'KARGO', 'TCMXUYE', 'http://127.0.0.1:5080',
    'HBMERCHANT', 'hb-kullanici', 'hb-sifre');
INSERT INTO MalzemeAmbarlari (SirketKodu, AmbarKodu) VALUES ('FIRMA1', '0');
