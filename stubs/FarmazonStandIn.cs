// Stand-in for Farmazon's seller API: tokens that expire, orders and products from the seed file,
// stock, price and invoices from the service.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using SyriNix.EticaretEntegrasyonlari;

namespace SyriNix.Stubs
{
    public class FarmazonStandIn
    {
        public string KullaniciAdi { get; set; }
        public string Sifre { get; set; }
        public string ClientName { get; set; }
        public double TokenSuresiDakika { get; set; }
        public int VerilenTokenSayisi { get; private set; }
        public List<FarmazonSiparis> Siparisler { get; }
        public List<FarmazonUrun> Urunler { get; }
        public Dictionary<string, JObject> Faturalar { get; } = new Dictionary<string, JObject>();
        readonly Dictionary<string, DateTime> _tokenlar = new Dictionary<string, DateTime>();
        readonly object _kilit = new object();

        public FarmazonStandIn(JObject seed)
        {
            KullaniciAdi = (string)seed["kullaniciAdi"];
            Sifre = (string)seed["sifre"];
            ClientName = (string)seed["clientName"];
            TokenSuresiDakika = (double?)seed["tokenSuresiDakika"] ?? 60;
            Siparisler = StandIn.Oku<List<FarmazonSiparis>>(seed["siparisler"]) ?? new List<FarmazonSiparis>();
            Urunler = StandIn.Oku<List<FarmazonUrun>>(seed["urunler"]) ?? new List<FarmazonUrun>();
        }

        static IResult Sayfa<T>(HttpRequest r, IEnumerable<T> liste, int varsayilan)
        {
            int sayfa = StandIn.Sayi(r, "page", 0), boyut = StandIn.Sayi(r, "size", varsayilan);
            var tumu = liste.ToList();
            return StandIn.Json(new FarmazonSayfa<T> { totalPages = (tumu.Count + boyut - 1) / boyut, items = tumu.Skip(sayfa * boyut).Take(boyut).ToList() });
        }

        public void Map(WebApplication app)
        {
            app.MapPost("/api/token", (HttpRequest r) =>
            {
                var giris = StandIn.Govde<JObject>(r);
                lock (_kilit)
                {
                    if ((string)giris["username"] != KullaniciAdi || (string)giris["password"] != Sifre || (string)giris["clientName"] != ClientName)
                        return Results.Unauthorized();
                    string token = Guid.NewGuid().ToString("N");
                    _tokenlar[token] = DateTime.Now.AddMinutes(TokenSuresiDakika);
                    VerilenTokenSayisi++;
                    return StandIn.Json(new FarmazonTokenCevap { token = token, expireDate = _tokenlar[token] });
                }
            });
            var g = app.MapGroup("/api");
            g.AddEndpointFilter(async (ctx, next) =>
            {
                string yetki = ctx.HttpContext.Request.Headers.Authorization.ToString();
                lock (_kilit)
                {
                    string token = yetki.StartsWith("Bearer ") ? yetki.Substring(7) : "";
                    if (!_tokenlar.TryGetValue(token, out DateTime bitis) || bitis <= DateTime.Now)
                        return Results.Unauthorized();
                    return next(ctx).AsTask().GetAwaiter().GetResult();
                }
            });
            g.MapGet("/orders", (HttpRequest r) =>
            {
                var bas = StandIn.Tarih(r, "startDate");
                return Sayfa(r, Siparisler.Where(s => bas == null || s.orderDate >= bas).OrderBy(s => s.orderDate), 50);
            });
            g.MapGet("/products", (HttpRequest r) => Sayfa(r, Urunler, 100));
            g.MapPost("/products/stock-price", (HttpRequest r) =>
            {
                var sonuclar = new List<FarmazonStokSonucu>();
                foreach (var kalem in StandIn.Govde<List<JObject>>(r))
                {
                    var urun = Urunler.FirstOrDefault(u => u.productCode == (string)kalem["productCode"]);
                    if (urun != null)
                    {
                        urun.stock = (int)kalem["stock"];
                        urun.price = (decimal)kalem["price"];
                    }
                    sonuclar.Add(new FarmazonStokSonucu { productCode = (string)kalem["productCode"], success = urun != null, message = urun != null ? "" : "Ürün bulunamadı" });
                }
                return StandIn.Json(new FarmazonStokCevap { results = sonuclar });
            });
            g.MapPost("/orders/{id}/invoice", (HttpRequest r, string id) =>
            {
                if (Siparisler.All(s => s.id != id))
                    return Results.NotFound();
                Faturalar[id] = StandIn.Govde<JObject>(r);
                return StandIn.Json(new { success = true });
            });
        }
    }
}
