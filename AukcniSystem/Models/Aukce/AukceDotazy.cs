using System;
using System.Linq;
using System.Web;
using System.Data.Linq;
using System.Linq.Expressions;

namespace AukcniSystem.Models.Aukce
{
    public class AukceDotazy
    {
        /// <summary>
        /// A single data context serves every query and change on this instance. Inserts and
        /// deletes queued by the methods below reach the database only when Save is called on this
        /// same instance.
        /// </summary>
        private AukcniSystemDataContext db = new AukcniSystemDataContext();

        //DOTAZY AUKÇÍ SWITCH1
        //Získá zakoupené aukce uživatelem
        public IQueryable<AukceZakoupenoPohled> DejZakoupeno (int idUziv)
        {
            // Only auctions whose end time has passed and in which the user placed a bid are
            // listed, oldest bid first. The same auction can appear once for each of the user's
            // bids if the view holds one row per bid.
            return db.AukceZakoupenoPohleds
                .Where(tbZakoupeno => tbZakoupeno.prihazovatel == idUziv && tbZakoupeno.datum_konec < DateTime.Now)
                .OrderBy(tbZakoupeno => tbZakoupeno.datum_prihozu);
        }  

        //Získá aukce, na které uživatel přihazuje a které ještě běží
        public IQueryable<AukceZakoupenoPohled> DejPrihazuji(int idUziv)
        {
            return db.AukceZakoupenoPohleds
                .Where(tbPrihazuji => tbPrihazuji.datum_konec > DateTime.Now
                    && db.prihozy_aukces.Any(tbPrihozy => tbPrihozy.id_aukce == tbPrihazuji.id_aukce && tbPrihozy.id_uzivatele == idUziv))
                .OrderBy(tbPrihazuji => tbPrihazuji.datum_konec);
        }

        //Získá ukončené aukce, na které uživatel přihazoval a nevyhrál je
        public IQueryable<AukceZakoupenoPohled> DejNevyhrano(int idUziv)
        {
            return db.AukceZakoupenoPohleds
                .Where(tbNevyhrano => tbNevyhrano.prihazovatel != idUziv && tbNevyhrano.datum_konec < DateTime.Now
                    && db.prihozy_aukces.Any(tbPrihozy => tbPrihozy.id_aukce == tbNevyhrano.id_aukce && tbPrihozy.id_uzivatele == idUziv))
                .OrderBy(tbNevyhrano => tbNevyhrano.datum_konec);
        }

        //Nalezne počet komentářů, které vystavovatel obdržel
        public int PocetKomentaruVystavovatele(int idUziv)
        {
            return new Komentare.KomentareDotazy().KomentareObdrzeneOdVyhercu(idUziv).Count();
        }

        //Nalezne aukci podle ID
        public aukce VratAukciPodleID(int idAukce)
        {
            // SingleOrDefault returns null for an unknown id.
            return db.aukces.SingleOrDefault(id => id.id_aukce == idAukce);
        }

        //Nalezne a vrátí všechny příhozy na aukci podle ID. Sestupně podle ceny
        public IQueryable<prihozy_aukce> DejPrihozyAukce(int idAukce)
        {
            return db.prihozy_aukces.Where(tbPrihozyAukce => tbPrihozyAukce.id_aukce == idAukce).OrderByDescending(tbPrihozyAukce => tbPrihozyAukce.cena_po_prihozu);
        }

        //Nalezne a vrátí všechny příhozy na aukci podle ID. vzestupně.
        public IQueryable<prihozy_aukce> DejPrihozyAukceASC(int idAukce)
        {
            return from p in db.prihozy_aukces
                   where p.id_aukce == idAukce
                   orderby p.cena_po_prihozu ascending
                   select p;
        }

        //Nalezne druh doručení ke každé aukci
        public IQueryable<aukce_druh_doruceni>DejDruhyDoruceniAukce(int idAukce)
        {
            // The join to druh_doruceni keeps only links whose delivery type exists and orders
            // them by that type's id. The link rows are returned, not the types.
            return from tbAukceDruhyDoruceni in db.aukce_druh_dorucenis
                   from tbDruhDoruceni in db.druh_dorucenis
                   where tbDruhDoruceni.id_druh_doruceni == tbAukceDruhyDoruceni.id_druh_doruceni && tbAukceDruhyDoruceni.id_aukce == idAukce
                   orderby tbDruhDoruceni.id_druh_doruceni ascending
                   select tbAukceDruhyDoruceni;
        }

        //Nalezne kolik ma aukce příhozů
        public int PocetPrihozuNaAukci(int idAukce)
        {
            return db.prihozy_aukces.Where(tbPrihozy => tbPrihozy.id_aukce == idAukce).Count();
        }

        //Nalezne městp prodejce ke každé aukci
        public IQueryable<uziv_adresa> DejMestoDoAukce(int idUziv)
        {
            // Only address links whose address row exists are returned. A seller with several
            // addresses yields several rows.
            return from tbUzivAdresa in db.uziv_adresas
                   from tbAdresa in db.adresas
                   where tbAdresa.id_adresa == tbUzivAdresa.id_adresa && tbUzivAdresa.id_uzivatele == idUziv
                   select tbUzivAdresa;
        }
        //Nalezne největší příhoz u dané aukce
        public long DejMaxPrihoz(int idAukce)
        {
            long maxPrihoz;
            try
            {
                maxPrihoz = db.prihozy_aukces.Where(tbPrihozyAukce =>
                        tbPrihozyAukce.id_aukce == idAukce
             ).Select(tbPrihozyAukce => tbPrihozyAukce.cena_po_prihozu).Max();
            }
            catch (Exception)
            {

                // Max() over an empty sequence of a non-nullable long throws, so an auction with
                // no bids lands here and reports its starting price instead. Any other failure of
                // the first query is also swallowed and answered with the starting price.
                maxPrihoz = db.aukces.Where(tbAukce =>
                tbAukce.id_aukce == idAukce
                    ).Select(tbAukce => tbAukce.pocatecni_cena).Max();

            }
            return maxPrihoz;
        }
        //Aukce se všemi příhozy
        public IQueryable<aukce> AukcePrihozyRuseniPrihozuZobrazeni(int idAukce)
        {
            return db.aukces.Where(tbAukce =>
                   tbAukce.id_aukce == idAukce 
                );
        }
        //Najde příhoz na aukci
        public prihozy_aukce DejPrihozNaAukciPodleID(int idPrihozu)
        {
            return db.prihozy_aukces.SingleOrDefault(id => id.id_prihozu == idPrihozu);
        }
        //Najde příhoz k automatickému zvyšování.
        public long CenaAutPrihozMax(long idAukce)
        {
           // Max() on a non-nullable long throws when the auction has no bids yet, so callers must
           // first know that at least one bid exists.
           return db.prihozy_aukces.Where(tbPrihozy => 
                tbPrihozy.id_aukce == idAukce
             ).Select(tbPrihozy => tbPrihozy.aut_prihazovani).Max();
        }
        //Subpomocná min - max
        private long PomocnaMax (long idAukce)
        {
            return db.prihozy_aukces.Where(tbPrihozy => tbPrihozy.id_aukce == idAukce).Select(tbPrihozy => tbPrihozy.aut_prihazovani).Max();
        }

        //Vrátí automatický příhoz k určité Aukci
        public prihozy_aukce AutomatickePrihozy(long idAukce)
        {
            
            var max = PomocnaMax(idAukce);
            // Hledá se jen mezi příhozy této aukce; při shodě maxim vrací dřívější příhoz.
            prihozy_aukce maxObj = db.prihozy_aukces.Where(m => m.id_aukce == idAukce && m.aut_prihazovani == max).OrderBy(m => m.id_prihozu).FirstOrDefault();
            // Both branches return the same object, so the auction check does not filter anything.
            if (maxObj.id_aukce == idAukce)
                return maxObj;

            return maxObj;
        }

        //Uloží příhoz nebo kup teď
        public void UlozPrihozNeboKupTed(prihozy_aukce prihoz)
        {
            // The bid is only queued here. Nothing is written until Save submits the context.
            db.prihozy_aukces.InsertOnSubmit(prihoz);
        }

        //Zrušení příhozu
        public void ZrusitPrihoz(prihozy_aukce prihoz)
        {
            // The bid must belong to this context, for example one loaded through
            // DejPrihozNaAukciPodleID, or LINQ to SQL refuses to delete it.
            db.prihozy_aukces.DeleteOnSubmit(prihoz);
        }

        //Vrati obrazky ke konkretni aukci
        public IQueryable<fotky_aukce> DejFotkyKAukci(long idAukce)
        {
           return db.fotky_aukces.Where(tbFotky => tbFotky.id_aukce == idAukce);
        }

        //Vrati obrazek miniaturu
        public IQueryable<fotky_aukce> DejMiniaturu(long idAukce)
        {
            // The thumbnail is the photo whose ikonka flag is "A". The result is a query, so it
            // may yield zero or several rows.
            return db.fotky_aukces.Where(tbFotky => tbFotky.id_aukce == idAukce && tbFotky.ikonka == "A");
        }

        //Vrati všechny aukce
        public IQueryable<aukce> DejVseckyAukce()
        {
            return db.aukces;
        }

        //Zobrazeni aktivnich aukci uzivatele
        public IQueryable<aukce> DejProdavam(int idUziv)
        {
            return db.aukces.Where(tbAukce => tbAukce.id_uzivatele == idUziv && tbAukce.datum_konec > System.DateTime.Now);
        }

        //Zobrazeni uzivateli prodanych aukci
        public IQueryable<AukceProdanoPohled> DejProdano (int idUziv)
        {
            return db.AukceProdanoPohleds.Where(tbAukceProdano => tbAukceProdano.id_vystavovatele == idUziv && tbAukceProdano.datum_konec < System.DateTime.Now);
        }

        //Zobrazeni uzivateli neprodanych aukci
        public IQueryable<aukce> DejNeprodano (int idUziv)
        {
            // Unsold means ended with no bid row at all. Any bid, even a cancelled one once its
            // row is deleted, is judged only by the presence of rows in the bid table.
            return db.aukces.Where(tbAukce => !(db.prihozy_aukces.Select(tbPrihozyAukce => tbPrihozyAukce.id_aukce).Contains(tbAukce.id_aukce)) && tbAukce.id_uzivatele == idUziv && tbAukce.datum_konec < System.DateTime.Now);
        }

        //Zobrazeni uzivatelovych aukci ke zverejneni
        public IQueryable <aukce> DejKeZverejneni (int idUziv)
        {
            return db.aukces.Where(tbAukce => tbAukce.id_uzivatele == idUziv && tbAukce.datum_zacatek > System.DateTime.Now);
        }

        //Zobrazeni uzivateli blokovanych aukci
        public IQueryable<aukce> DejBlokovane (int idUziv)
        {
            // Here an auction counts as blocked when its start and end times are identical. The
            // category, ended and latest-auction listings exclude this case through the same
            // equality test.
            return db.aukces.Where(tbAukce => tbAukce.id_uzivatele == idUziv && tbAukce.datum_zacatek == tbAukce.datum_konec);
        }

        //Dej poslední default příhoz na aukci
        public int DejPosledniPrihoz(int idAukce)
        {
           // OrderBy has no effect on the result, because Max() picks the highest price whatever
           // the order. Each price is cast to int before the maximum is taken, and Max() throws
           // when the auction has no bids.
           return db.prihozy_aukces.Where(tbPrihozyAukce => tbPrihozyAukce.id_aukce == idAukce).OrderBy(tbPrihozyAukce => tbPrihozyAukce.datum_prihozu ).Select(tbPrihozyAukce =>(int)tbPrihozyAukce.cena_po_prihozu).Max();
        }
        //Dotaz pro zobrazeni aukci z jedné kategorie.
        public IQueryable<aukce> DejAukcePodKategorii(int posledni)
        {
            // Auctions in the given category or any category whose parent is that id are matched,
            // one level deep only. They must have started, not yet ended, and not be blocked.
            return from auk in db.aukces
                   join kat in db.kategorie_aukces
                   on auk.id_kategorie_aukce equals kat.id_kategorie_aukce
                   where (kat.id_pod_kategorie == posledni || kat.id_kategorie_aukce == posledni)
                   && auk.datum_konec > DateTime.Now
                   && auk.datum_zacatek < System.DateTime.Now
                   && auk.datum_zacatek != auk.datum_konec
                   select auk;
        }

        //Dotaz, který vrátí pod kategorie top aukce.
        public IQueryable<kategorie_aukce> KategorieAPodKategorie(int idHlavniKategorie)
        {
            return from katePrvni in db.kategorie_aukces
                   where katePrvni.id_pod_kategorie == idHlavniKategorie
                   select katePrvni;
        }
        
        //DOTAZY AUKÇÍ SWITCH2

        //Dotaz, který vrátí všechny typy aukcí.
        public IQueryable<typ_aukce>DejTypyAukci()
        {
            return db.typ_aukces;
        }
        //Dotaz, který vrátí vyvolaný typ typu aukce
        public typ_aukce VratTypAukce(int idTypuAukce)
        {
            return db.typ_aukces.SingleOrDefault(typ => typ.id_typ_aukce == idTypuAukce);
        }
        //Dnotaz, který vrací typy dodaní zboží.
        public IQueryable<doba_dodani> GetDobaDodaniList()
        {
            return from tbDobaDodani in db.doba_dodanis orderby tbDobaDodani.doba_dodani_nazev select tbDobaDodani;
        }
        //Dotaz, který vrátí objekt s danou dobou dodaní zboží.
        public doba_dodani VratDobuDodaniZbozi(long idDodani)
        {
            return db.doba_dodanis.SingleOrDefault(id => id.id_doba_dodani == idDodani);
        }

        //Dotaz, který vrátí všechny druhy doručení
        public IQueryable<druh_doruceni>GetVseckyDruhyDoruceni()
        {
            return from tbDruhDoruceni in db.druh_dorucenis orderby tbDruhDoruceni.druh_doruceni_nazev select tbDruhDoruceni;
        }
     // Vrátí X posledních přidaných aukcí na index.        
     public IQueryable<fotky_aukce> DejPosledniPridaneAukce()
     {
         // The five photos flagged "A" on the highest auction ids are returned. An auction with
         // several flagged photos takes up several of the five places.
         return (from tbAukce in db.aukces
                join tbFotky in db.fotky_aukces on tbAukce.id_aukce equals tbFotky.id_aukce
                where tbFotky.ikonka == "A"
                orderby tbAukce.id_aukce descending
                select tbFotky).Take(5); 
     }

     //Dej miniaturu k aukci.
        public IQueryable<fotky_aukce> VratMiniaturu(long idAukce)
        {
            return db.fotky_aukces.Where(tbFotky => tbFotky.id_aukce == idAukce && tbFotky.ikonka == "A");
        }
   //Vrátí všechny ukončené aukce.
        public IQueryable<aukce> DejVseckyUkonceneAukce()
        {
            return db.aukces.Where(tbAukce => tbAukce.datum_konec < System.DateTime.Now && tbAukce.datum_zacatek != tbAukce.datum_konec).OrderBy(tbAukce => tbAukce.datum_konec);
        }
   public IQueryable<aukce> DejAukceOdKoruny()
   {
       // Only auctions that start at a price of exactly 1 and are still running are selected.
       return db.aukces.Where(tbAukce => tbAukce.pocatecni_cena == 1 && tbAukce.datum_konec > DateTime.Now);
   }
        //Vrátí konce aukce za 2 hodiny
   public IQueryable<aukce> DejKonciciAukce()
   {
       // Auctions still running that end within the next two hours. DateTime.Now is read when
       // the query is built and sent as a parameter.
       return db.aukces.Where(tbAukce => tbAukce.datum_konec > DateTime.Now && tbAukce.datum_konec <= DateTime.Now.AddHours(2));
   }
   //Přídá aukci do tabky
   public void ZalozitAukci(aukce novaAukce)
   {
       db.aukces.InsertOnSubmit(novaAukce);
   }
   //Přideni typu doruceni k aukci
   public void UlozeniTypuDoruceniKAukci(aukce_druh_doruceni typ)
   {
       db.aukce_druh_dorucenis.InsertOnSubmit(typ);
   }
   //Přideni typu aukci k aukci
   public void UlozeniTypuAukce(aukce_typy typAukce)
   {
       db.aukce_typies.InsertOnSubmit(typAukce);
   }
   //Uloží změny
        public void Save()
        {
            db.SubmitChanges();
        }

    }
}
