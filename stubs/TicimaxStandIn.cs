// Stand-in for Ticimax's SOAP services SiparisServis and UrunServis: SOAP 1.1 envelopes whose bodies
// are the project's own data contracts, serialized as the generated WCF clients expect.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using SyriNix.TicimaxSiparisService;
using SyriNix.TicimaxUrunService;

namespace SyriNix.Stubs
{
    public class TicimaxStandIn
    {
        const string Tempuri = "http://tempuri.org/";
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        public string UyeKodu { get; set; }
        public List<WebSiparis> Siparisler { get; }
        public List<UrunKarti> Urunler { get; }
        public List<Marka> Markalar { get; }
        public List<Tedarikci> Tedarikciler { get; }
        readonly object _kilit = new object();

        public TicimaxStandIn(JObject seed)
        {
            UyeKodu = (string)seed["uyeKodu"];
            Siparisler = StandIn.Oku<List<WebSiparis>>(seed["siparisler"]) ?? new List<WebSiparis>();
            Urunler = StandIn.Oku<List<UrunKarti>>(seed["urunler"]) ?? new List<UrunKarti>();
            Markalar = StandIn.Oku<List<Marka>>(seed["markalar"]) ?? new List<Marka>();
            Tedarikciler = StandIn.Oku<List<Tedarikci>>(seed["tedarikciler"]) ?? new List<Tedarikci>();
        }

        public void Map(WebApplication app)
        {
            app.MapPost("/Servis/SiparisServis.svc", (Func<HttpRequest, IResult>)Cevapla);
            app.MapPost("/Servis/UrunServis.svc", (Func<HttpRequest, IResult>)Cevapla);
        }

        IResult Cevapla(HttpRequest request)
        {
            XElement islem;
            using (var reader = new StreamReader(request.Body))
                islem = XDocument.Parse(reader.ReadToEndAsync().GetAwaiter().GetResult()).Root.Element(Soap + "Body").Elements().First();
            XElement Param(string ad) => islem.Element(XName.Get(ad, Tempuri));
            lock (_kilit)
            {
                if ((string)Param("UyeKodu") != UyeKodu)
                    return Hata("Geçersiz üye kodu");
                // The operation is chosen from the body's first element, and the SOAPAction header
                // is never read. A WCF .svc service dispatches on that action by default.
                switch (islem.Name.LocalName)
                {
                    case "SelectSiparis":
                        return Yanit("SelectSiparis", ("SelectSiparisResult", SelectSiparis(Oku<WebSiparisFiltre>(Param("f")), Oku<WebSiparisSayfalama>(Param("s")))));
                    case "SelectUrun":
                        return Yanit("SelectUrun", ("SelectUrunResult", SelectUrun(Oku<UrunFiltre>(Param("f")), Oku<UrunSayfalama>(Param("s")))));
                    case "SelectMarka":
                        return Yanit("SelectMarka", ("SelectMarkaResult", Markalar.ToArray()));
                    case "SelectTedarikci":
                        return Yanit("SelectTedarikci", ("SelectTedarikciResult", Tedarikciler.ToArray()));
                    case "SaveUrun":
                        var kartlar = Oku<UrunKarti[]>(Param("urunKartlari"));
                        int sonuc = SaveUrun(kartlar, Oku<UrunKartiAyar>(Param("ukAyar")), Oku<VaryasyonAyar>(Param("vAyar")));
                        return Yanit("SaveUrun", ("SaveUrunResult", sonuc), ("urunKartlari", kartlar));
                    default:
                        return Hata("Desteklenmeyen işlem: " + islem.Name.LocalName);
                }
            }
        }

        WebSiparis[] SelectSiparis(WebSiparisFiltre f, WebSiparisSayfalama s)
        {
            IEnumerable<WebSiparis> liste = Siparisler.Where(x =>
                (f.SiparisID <= 0 || x.ID == f.SiparisID) &&
                (f.SiparisTarihiBas == null || x.SiparisTarihi >= f.SiparisTarihiBas) &&
                (f.SiparisTarihiSon == null || x.SiparisTarihi < f.SiparisTarihiSon));
            liste = string.Equals(s.SiralamaYonu, "Desc", StringComparison.OrdinalIgnoreCase) ? liste.OrderByDescending(x => x.ID) : liste.OrderBy(x => x.ID);
            return liste.Skip(s.BaslangicIndex).Take(s.KayitSayisi).ToArray();
        }

        UrunKarti[] SelectUrun(UrunFiltre f, UrunSayfalama s)
        {
            IEnumerable<UrunKarti> liste = Urunler.Where(x => (f.Aktif == -1 || x.Aktif == (f.Aktif == 1)) && (f.UrunKartiID <= 0 || x.ID == f.UrunKartiID));
            liste = string.Equals(s.SiralamaYonu, "Desc", StringComparison.OrdinalIgnoreCase) ? liste.OrderByDescending(x => x.ID) : liste.OrderBy(x => x.ID);
            return liste.Skip(s.BaslangicIndex).Take(s.KayitSayisi).ToArray();
        }

        /// <summary>
        /// A card with ID 0 is added with new ids; for a known card the fields the settings name are
        /// updated. Returns 0, or 1 when a card is unknown.
        /// </summary>
        int SaveUrun(UrunKarti[] kartlar, UrunKartiAyar ukAyar, VaryasyonAyar vAyar)
        {
            foreach (var kart in kartlar)
            {
                if (kart.ID == 0)
                {
                    kart.ID = Urunler.Select(x => x.ID).DefaultIfEmpty(0).Max() + 1;
                    int varyasyonId = Urunler.SelectMany(x => x.Varyasyonlar ?? new Varyasyon[0]).Select(v => v.ID).DefaultIfEmpty(0).Max();
                    foreach (var v in kart.Varyasyonlar ?? new Varyasyon[0])
                        v.ID = ++varyasyonId;
                    kart.ToplamStokAdedi = (kart.Varyasyonlar ?? new Varyasyon[0]).Sum(v => v.StokAdedi);
                    Urunler.Add(Kopya(kart));
                    continue;
                }
                var mevcut = Urunler.FirstOrDefault(x => x.ID == kart.ID);
                if (mevcut == null)
                    return 1;
                if (ukAyar.UrunAdiGuncelle) mevcut.UrunAdi = kart.UrunAdi;
                if (ukAyar.AciklamaGuncelle) mevcut.Aciklama = kart.Aciklama;
                if (ukAyar.AktifGuncelle) mevcut.Aktif = kart.Aktif;
                if (ukAyar.MarkaGuncelle) mevcut.MarkaID = kart.MarkaID;
                foreach (var v in kart.Varyasyonlar ?? new Varyasyon[0])
                {
                    var mv = mevcut.Varyasyonlar.FirstOrDefault(x => x.ID == v.ID && v.ID > 0) ?? mevcut.Varyasyonlar.FirstOrDefault(x => x.StokKodu == v.StokKodu);
                    if (mv == null)
                        continue;
                    if (vAyar.StokAdediGuncelle) mv.StokAdedi = v.StokAdedi;
                    if (vAyar.SatisFiyatiGuncelle) mv.SatisFiyati = v.SatisFiyati;
                    if (vAyar.AktifGuncelle) mv.Aktif = v.Aktif;
                    if (vAyar.BarkodGuncelle) mv.Barkod = v.Barkod;
                    if (vAyar.KdvOraniGuncelle) mv.KdvOrani = v.KdvOrani;
                }
                mevcut.ToplamStokAdedi = mevcut.Varyasyonlar.Sum(v => v.StokAdedi);
            }
            return 0;
        }

        static T Kopya<T>(T nesne)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, nesne);
                ms.Position = 0;
                return (T)serializer.ReadObject(ms);
            }
        }

        static T Oku<T>(XElement eleman)
        {
            if (eleman == null)
                return default(T);
            using (var reader = eleman.CreateReader())
                return (T)new DataContractSerializer(typeof(T), eleman.Name.LocalName, eleman.Name.NamespaceName).ReadObject(reader);
        }

        static IResult Yanit(string islem, params (string ad, object deger)[] parcalar)
        {
            var sb = new StringBuilder();
            using (var writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("s", "Envelope", Soap.NamespaceName);
                writer.WriteStartElement("s", "Body", Soap.NamespaceName);
                writer.WriteStartElement(islem + "Response", Tempuri);
                foreach (var (ad, deger) in parcalar)
                    new DataContractSerializer(deger.GetType(), ad, Tempuri).WriteObject(writer, deger);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            return Results.Text(sb.ToString(), "text/xml; charset=utf-8", Encoding.UTF8);
        }

        static IResult Hata(string mesaj)
        {
            var zarf = new XElement(Soap + "Envelope", new XElement(Soap + "Body", new XElement(Soap + "Fault",
                new XElement("faultcode", "s:Client"), new XElement("faultstring", mesaj))));
            return Results.Text(zarf.ToString(), "text/xml; charset=utf-8", Encoding.UTF8, 500);
        }
    }
}
