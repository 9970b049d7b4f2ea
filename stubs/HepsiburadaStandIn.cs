// Stand-in for Hepsiburada's order (OMS) and listing APIs, answering from the seed file's orders,
// packages and listings and from the stock, price and invoices the service sends.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using SyriNix.EticaretEntegrasyonlari;

namespace SyriNix.Stubs
{
    public class HepsiburadaStandIn
    {
        public class DurumPaketi : OrderStatusModel
        {
            public string status { get; set; }
            public DateTime date { get; set; }
        }

        public class IptalKalemi : CancelOrderModel
        {
            public DateTime date { get; set; }
        }

        public string MerchantId { get; set; }
        public string Password { get; set; }
        public List<HepsiburadaOrderDetailItem> OdemesiTamamlanmis { get; }
        public List<PackageOrderRoot> Paketler { get; }
        public List<OrderStatusRoot> SiparisDetaylari { get; }
        public List<DurumPaketi> DurumPaketleri { get; }
        public List<IptalKalemi> Iptaller { get; }
        public List<HepsiburadaListing> Listeler { get; }
        public Dictionary<string, JObject> Faturalar { get; } = new Dictionary<string, JObject>();
        readonly object _kilit = new object();

        public HepsiburadaStandIn(JObject seed)
        {
            MerchantId = (string)seed["merchantId"];
            Password = (string)seed["password"];
            OdemesiTamamlanmis = StandIn.Oku<List<HepsiburadaOrderDetailItem>>(seed["odemesiTamamlanmis"]) ?? new List<HepsiburadaOrderDetailItem>();
            Paketler = StandIn.Oku<List<PackageOrderRoot>>(seed["paketler"]) ?? new List<PackageOrderRoot>();
            SiparisDetaylari = StandIn.Oku<List<OrderStatusRoot>>(seed["siparisDetaylari"]) ?? new List<OrderStatusRoot>();
            DurumPaketleri = StandIn.Oku<List<DurumPaketi>>(seed["durumPaketleri"]) ?? new List<DurumPaketi>();
            Iptaller = StandIn.Oku<List<IptalKalemi>>(seed["iptaller"]) ?? new List<IptalKalemi>();
            Listeler = StandIn.Oku<List<HepsiburadaListing>>(seed["listeler"]) ?? new List<HepsiburadaListing>();
        }

        static IEnumerable<T> Sayfa<T>(HttpRequest r, IEnumerable<T> liste, int limit)
        {
            return liste.Skip(StandIn.Sayi(r, "offset", 0)).Take(StandIn.Sayi(r, "limit", limit));
        }

        static bool Pencerede(HttpRequest r, DateTime tarih)
        {
            var bas = StandIn.Tarih(r, "begindate");
            var son = StandIn.Tarih(r, "enddate");
            return (bas == null || tarih >= bas) && (son == null || tarih <= son.Value.AddSeconds(59));
        }

        public void Map(WebApplication app)
        {
            var g = app.MapGroup("");
            g.AddEndpointFilter(async (ctx, next) =>
            {
                var r = ctx.HttpContext.Request;
                string beklenen = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(MerchantId + ":" + Password));
                if (r.Headers.Authorization.ToString() != beklenen || !r.Path.Value.Contains("/merchantid/" + MerchantId))
                    return Results.Unauthorized();
                lock (_kilit)
                    return next(ctx).AsTask().GetAwaiter().GetResult();
            });
            g.MapGet("/orders/merchantid/{mid}", (HttpRequest r) =>
                StandIn.Json(new HepsiburadaOrderDetailRoot { totalCount = OdemesiTamamlanmis.Count, items = Sayfa(r, OdemesiTamamlanmis, 50).ToList() }));
            g.MapGet("/orders/merchantid/{mid}/ordernumber/{no}", (string no) =>
            {
                var detay = SiparisDetaylari.FirstOrDefault(x => x.orderNumber == no);
                return detay == null ? Results.NotFound() : StandIn.Json(detay);
            });
            g.MapGet("/orders/merchantid/{mid}/cancelled", (HttpRequest r) =>
                StandIn.Json(Sayfa(r, Iptaller.Where(x => Pencerede(r, x.date)), 50).Select(x => new CancelOrderModel { lineItemId = x.lineItemId, sku = x.sku, quantity = x.quantity })));
            g.MapGet("/packages/merchantid/{mid}", (HttpRequest r) =>
                StandIn.Json(Sayfa(r, Paketler.Where(x => Pencerede(r, x.orderDate)).OrderBy(x => x.orderDate), 10)));
            g.MapGet("/packages/merchantid/{mid}/{status}", (HttpRequest r, string status) =>
                StandIn.Json(Sayfa(r, DurumPaketleri.Where(x => x.status == status && Pencerede(r, x.date)), 100).Select(x => new OrderStatusModel { packageNumber = x.packageNumber, orderNumbers = x.orderNumbers })));
            g.MapPost("/packages/merchantid/{mid}/packagenumber/{paket}/invoice", (HttpRequest r, string paket) =>
            {
                if (Paketler.All(x => x.packageNumber != paket))
                    return Results.NotFound();
                Faturalar[paket] = StandIn.Govde<JObject>(r);
                return StandIn.Json(new { success = true });
            });
            g.MapGet("/listings/merchantid/{mid}", (HttpRequest r) =>
                StandIn.Json(new HepsiburadaListingRoot { totalCount = Listeler.Count, listings = Sayfa(r, Listeler, 100).ToList() }));
            g.MapPost("/listings/merchantid/{mid}/inventory-uploads", (HttpRequest r) =>
            {
                var kalemler = StandIn.Govde<List<JObject>>(r);
                var bilinmeyen = kalemler.Where(k => Listeler.All(l => l.hepsiburadaSku != (string)k["hepsiburadaSku"] && l.merchantSku != (string)k["merchantSku"])).ToList();
                if (bilinmeyen.Count > 0)
                    return Results.BadRequest(new { errors = bilinmeyen.Select(k => "Listing bulunamadı: " + (string)k["merchantSku"]) });
                foreach (var k in kalemler)
                {
                    var l = Listeler.First(x => x.hepsiburadaSku == (string)k["hepsiburadaSku"] || x.merchantSku == (string)k["merchantSku"]);
                    l.availableStock = (int)k["availableStock"];
                    l.price = (decimal)k["price"];
                }
                return StandIn.Json(new { id = Guid.NewGuid().ToString() });
            });
        }
    }
}
