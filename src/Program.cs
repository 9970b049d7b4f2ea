/*
 * Runs the integration loop: it sets a Turkish culture for the whole process and loads SQL
 * configuration. Then, every ten seconds, it offers each company's five jobs, named "company:job"
 * with their own intervals, to one shared JobScheduler and EticaretJobRunner. Ctrl+C cancels a
 * single token that ends the loop and reaches every job, and Main then waits for the jobs still
 * running.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using SyriNix.EticaretEntegrasyonlari;
using SyriNix.Helpers;
using SyriNix.Services;

namespace SyriNix
{
    /// <summary>
    /// Runs the five e-commerce jobs for every company until Ctrl+C.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Per-job intervals handed to the scheduler; the loop only offers jobs once per Tik, so
        /// these are checked at ten-second granularity.
        /// </summary>
        private static readonly TimeSpan SiparisCekmeAraligi = TimeSpan.FromMinutes(5);
        private static readonly TimeSpan UrunCekmeAraligi = TimeSpan.FromMinutes(60);
        private static readonly TimeSpan StokGondermeAraligi = TimeSpan.FromMinutes(2);
        private static readonly TimeSpan FaturaAktarimAraligi = TimeSpan.FromMinutes(15);
        private static readonly TimeSpan UrunAktarmaAraligi = TimeSpan.FromMinutes(30);
        private static readonly TimeSpan Tik = TimeSpan.FromSeconds(10);

        public static async Task Main(string[] args)
        {
            // The importers parse numbers the way a Turkish Windows machine does (comma decimals).
            CultureInfo tr = new CultureInfo("tr-TR");
            // The Default properties cover threads that never set their own culture, such as pool
            // threads the jobs may run on; the Current lines cover the thread already running
            // Main.
            CultureInfo.DefaultThreadCurrentCulture = tr;
            CultureInfo.DefaultThreadCurrentUICulture = tr;
            CultureInfo.CurrentCulture = tr;
            CultureInfo.CurrentUICulture = tr;

            using (var cts = new CancellationTokenSource())
            {
                // Setting e.Cancel keeps the process alive after Ctrl+C, so the loop can exit
                // normally and wait for running jobs.
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; cts.Cancel(); };

                // Configuration is loaded before GetSirketKodlari is used by the log line and the
                // loop.
                SqlConfigHelper.LoadFromConfig(AppDomain.CurrentDomain.BaseDirectory);
                var ayarYoneticisi = new AyarYoneticisi("EticaretServis");
                var runner = new EticaretJobRunner(EticaretUtility.LogYazHam, ayarYoneticisi);
                var scheduler = new JobScheduler();
                EticaretUtility.LogYazHam("Servis başladı. Şirketler: " + string.Join(", ", SqlConfigHelper.GetSirketKodlari()));

                var calisanlar = new List<Task>();
                while (!cts.IsCancellationRequested)
                {
                    // Company codes are fetched again on every tick, so each pass uses whatever
                    // list is returned at that moment.
                    foreach (string kod in SqlConfigHelper.GetSirketKodlari())
                    {
                        string sirketKodu = kod;
                        calisanlar.Add(scheduler.IsiCalistirmayaDene(sirketKodu + ":SiparisCekme", SiparisCekmeAraligi, ct => runner.SiparisleriCekAsync(sirketKodu, ct), EticaretUtility.LogYazHam, cts.Token));
                        calisanlar.Add(scheduler.IsiCalistirmayaDene(sirketKodu + ":UrunCekme", UrunCekmeAraligi, ct => runner.UrunleriCekAsync(sirketKodu, ct), EticaretUtility.LogYazHam, cts.Token));
                        calisanlar.Add(scheduler.IsiCalistirmayaDene(sirketKodu + ":StokGonderme", StokGondermeAraligi, ct => runner.StoklariGonderAsync(sirketKodu, ct), EticaretUtility.LogYazHam, cts.Token));
                        calisanlar.Add(scheduler.IsiCalistirmayaDene(sirketKodu + ":FaturaAktarim", FaturaAktarimAraligi, ct => runner.FaturalariAktarAsync(sirketKodu, ct), EticaretUtility.LogYazHam, cts.Token));
                        calisanlar.Add(scheduler.IsiCalistirmayaDene(sirketKodu + ":UrunAktarma", UrunAktarmaAraligi, ct => runner.UrunleriAktarAsync(sirketKodu, ct), EticaretUtility.LogYazHam, cts.Token));
                    }
                    // Finished tasks, faulted ones included, are dropped each tick; otherwise the
                    // list grows by five tasks per company, e.g. 15 per tick for three companies.
                    calisanlar.RemoveAll(t => t.IsCompleted);
                    try
                    {
                        // Cancellation ends the delay with OperationCanceledException, which is
                        // swallowed so the while condition stops the loop.
                        await Task.Delay(Tik, cts.Token);
                    }
                    catch (OperationCanceledException) { }
                }

                EticaretUtility.LogYazHam("Servis durduruluyor...");
                // Only cancellation is swallowed here; any other exception from a job still in the
                // list escapes Main.
                try { await Task.WhenAll(calisanlar); } catch (OperationCanceledException) { }
            }
        }
    }
}
