// Stand-in for Trendyol's seller API: shipment packages and products from the seed file, stock and
// price batches and invoice links from the service.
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
    public class TrendyolStandIn
    {
        public string SellerId { get; set; }
        public string ApiKey { get; set; }
        public string ApiSecret { get; set; }
        public List<TrendyolPaket> Paketler { get; }
        public List<TrendyolUrun> Urunler { get; }
        public Dictionary<string, TrendyolBatch> Batchler { get; } = new Dictionary<string, TrendyolBatch>();
        public Dictionary<long, string> FaturaLinkleri { get; } = new Dictionary<long, string>();
        readonly object _kilit = new object();

        public TrendyolStandIn(JObject seed)
        {
            SellerId = (string)seed["sellerId"];
            ApiKey = (string)seed["apiKey"];
            ApiSecret = (string)seed["apiSecret"];
            Paketler = StandIn.Oku<List<TrendyolPaket>>(seed["paketler"]) ?? new List<TrendyolPaket>();
            Urunler = StandIn.Oku<List<TrendyolUrun>>(seed["urunler"]) ?? new List<TrendyolUrun>();
        }

        static IResult Sayfa<T>(HttpRequest r, IEnumerable<T> liste)
        {
            int sayfa = StandIn.Sayi(r, "page", 0), boyut = StandIn.Sayi(r, "size", 50);
            var tumu = liste.ToList();
            return StandIn.Json(new TrendyolSayfa<T> { page = sayfa, totalPages = (tumu.Count + boyut - 1) / boyut, content = tumu.Skip(sayfa * boyut).Take(boyut).ToList() });
        }

        public void Map(WebApplication app)
        {
            var g = app.MapGroup("");
            g.AddEndpointFilter(async (ctx, next) =>
            {
                var r = ctx.HttpContext.Request;
                string beklenen = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(ApiKey + ":" + ApiSecret));
                if (r.Headers.Authorization.ToString() != beklenen || !r.Path.Value.Contains("/sellers/" + SellerId + "/"))
                    return Results.Unauthorized();
                lock (_kilit)
                    return next(ctx).AsTask().GetAwaiter().GetResult();
            });
            g.MapGet("/order/sellers/{id}/orders", (HttpRequest r) =>
            {
                long bas = long.Parse(r.Query["startDate"]), son = long.Parse(r.Query["endDate"]);
                return Sayfa(r, Paketler.Where(p => p.orderDate >= bas && p.orderDate <= son).OrderBy(p => p.orderDate));
            });
            g.MapGet("/product/sellers/{id}/products", (HttpRequest r) => Sayfa(r, Urunler));
            g.MapPost("/inventory/sellers/{id}/products/price-and-inventory", (HttpRequest r) =>
            {
                var govde = StandIn.Govde<JObject>(r);
                // Items are settled during the POST itself, so the batch is already final the
                // first time it is queried. Trendyol processes these batches asynchronously, so a
                // real query can still find one in progress.
                var batch = new TrendyolBatch { batchRequestId = Guid.NewGuid().ToString(), items = new List<TrendyolBatchKalemi>() };
                foreach (var kalem in govde["items"].ToObject<List<TrendyolUrunStok>>())
                {
                    var urun = Urunler.FirstOrDefault(u => u.barcode == kalem.barcode);
                    if (urun != null)
                    {
                        urun.quantity = kalem.quantity;
                        urun.salePrice = kalem.salePrice;
                    }
                    batch.items.Add(new TrendyolBatchKalemi { requestItem = kalem, status = urun != null ? "SUCCESS" : "FAILED", failureReasons = urun != null ? new List<string>() : new List<string> { "Ürün bulunamadı" } });
                }
                Batchler[batch.batchRequestId] = batch;
                return StandIn.Json(new { batchRequestId = batch.batchRequestId });
            });
            g.MapGet("/product/sellers/{id}/products/batch-requests/{bid}", (string bid) =>
                Batchler.TryGetValue(bid, out var batch) ? StandIn.Json(batch) : Results.NotFound());
            g.MapPost("/sellers/{id}/seller-invoice-links", (HttpRequest r) =>
            {
                var govde = StandIn.Govde<JObject>(r);
                long paket = (long)govde["shipmentPackageId"];
                if (Paketler.All(p => p.id != paket))
                    return Results.BadRequest(new { errors = new[] { "Paket bulunamadı" } });
                if (FaturaLinkleri.ContainsKey(paket))
                    return Results.Conflict(new { errors = new[] { "Fatura zaten gönderilmiş" } });
                FaturaLinkleri[paket] = (string)govde["invoiceLink"];
                return Results.Created("", new { });
            });
        }
    }
}
