/*
 * Declares the EF6 context opened against a company database, with one DbSet per mapped entity;
 * callers query and add through the sets and commit with SaveChanges.
 */
using System.Data.Entity;

namespace ErpEntityLibrary
{
    /// <summary>
    /// The ERP's EF6 code-first context over SQLite; the connection string is read from the config
    /// entry of the same name.
    /// </summary>
    public class Erp_EntitiyEntities : DbContext
    {
        /// <summary>
        /// The name= form makes EF require a connection string of this name in the application
        /// config, rather than reading the text as a database name.
        /// </summary>
        public Erp_EntitiyEntities() : base("name=Erp_EntitiyEntities") { }

        public DbSet<Sirketler> Sirketler { get; set; }
        public DbSet<Kullanicilar> Kullanicilar { get; set; }
        /// <summary>
        /// The set is named Cariler while its entity class is Cari; queries go through the set
        /// name.
        /// </summary>
        public DbSet<Cari> Cariler { get; set; }
        public DbSet<CariSube> CariSube { get; set; }
        public DbSet<Siparisler> Siparisler { get; set; }
        public DbSet<SiparisDetaylari> SiparisDetaylari { get; set; }
        public DbSet<Malzeme> Malzemeler { get; set; }
        public DbSet<MalzemeBarkodlari> MalzemeBarkodlari { get; set; }
        public DbSet<MalzemeAmbarlari> MalzemeAmbarlari { get; set; }
        public DbSet<MalzemeKarmaKoliDetaylari> MalzemeKarmaKoliDetaylari { get; set; }
        public DbSet<CariHareketFisleri> CariHareketFisleri { get; set; }
        public DbSet<CariHareketleri> CariHareketleri { get; set; }
        public DbSet<Plasiyer> Plasiyer { get; set; }
        public DbSet<EticaretStokQueue> EticaretStokQueue { get; set; }
        public DbSet<StokHareketleri> StokHareketleri { get; set; }
        public DbSet<EticaretFaturalari> EticaretFaturalari { get; set; }
        public DbSet<HepsiburadaRezervleri> HepsiburadaRezervleri { get; set; }
        public DbSet<EticaretLoglari> EticaretLoglari { get; set; }
    }
}
