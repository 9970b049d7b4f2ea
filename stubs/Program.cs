// Stand-in for the marketplace REST APIs (Trendyol, Hepsiburada, Farmazon) and Ticimax's SOAP
// services, for local runs and tests. It holds in memory what the seed file gives it and what the
// service sends it, and answers from that state.
using System;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SyriNix.Stubs
{
    public class StandIn
    {
        public WebApplication App { get; private set; }
        public TicimaxStandIn Ticimax { get; private set; }
        public HepsiburadaStandIn Hepsiburada { get; private set; }
        public TrendyolStandIn Trendyol { get; private set; }
        public FarmazonStandIn Farmazon { get; private set; }

        /// <summary>
        /// Builds the stand-in from a seed file, bound to the given address (port 0 picks a free one).
        /// </summary>
        public static StandIn Olustur(string seedDosyasi, string adres)
        {
            var builder = WebApplication.CreateBuilder();
            builder.WebHost.UseUrls(adres);
            builder.Logging.ClearProviders();
            var standIn = new StandIn { App = builder.Build() };
            var seed = JObject.Parse(File.ReadAllText(seedDosyasi));
            standIn.Ticimax = new TicimaxStandIn((JObject)seed["ticimax"] ?? new JObject());
            standIn.Ticimax.Map(standIn.App);
            standIn.Hepsiburada = new HepsiburadaStandIn((JObject)seed["hepsiburada"] ?? new JObject());
            standIn.Hepsiburada.Map(standIn.App);
            standIn.Trendyol = new TrendyolStandIn((JObject)seed["trendyol"] ?? new JObject());
            standIn.Trendyol.Map(standIn.App);
            standIn.Farmazon = new FarmazonStandIn((JObject)seed["farmazon"] ?? new JObject());
            standIn.Farmazon.Map(standIn.App);
            return standIn;
        }

        /// <summary>
        /// The address it listens on, once started.
        /// </summary>
        public string Adres => App.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();

        public static void Main(string[] args)
        {
            string seed = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "seed.json");
            string adres = args.Length > 1 ? args[1] : "http://127.0.0.1:5080";
            var standIn = Olustur(seed, adres);
            Console.WriteLine("Stand-in dinliyor: " + adres);
            standIn.App.Run();
        }

        internal static T Oku<T>(JToken token)
        {
            return token == null ? default(T) : token.ToObject<T>();
        }

        internal static IResult Json(object nesne)
        {
            return Results.Text(JsonConvert.SerializeObject(nesne), "application/json", Encoding.UTF8);
        }

        internal static T Govde<T>(HttpRequest request)
        {
            using (var reader = new StreamReader(request.Body))
                return JsonConvert.DeserializeObject<T>(reader.ReadToEndAsync().GetAwaiter().GetResult());
        }

        internal static int Sayi(HttpRequest request, string ad, int varsayilan)
        {
            return int.TryParse(request.Query[ad], out int deger) ? deger : varsayilan;
        }

        internal static DateTime? Tarih(HttpRequest request, string ad)
        {
            return DateTime.TryParse(request.Query[ad], System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime t) ? t : (DateTime?)null;
        }
    }
}
