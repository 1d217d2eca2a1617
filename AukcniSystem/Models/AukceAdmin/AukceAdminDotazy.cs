using System;
using System.Linq;
using System.Web;

namespace AukcniSystem.Models.AukceAdmin
{
    /// <summary>
    /// Třída pro db dotazy
    /// </summary>
    public class AukceAdminDotazy
    {
        /// <summary>
        /// One data context serves every method of this instance. Inserts and deletes queued by any
        /// method stay pending until Save is called, and entities passed to the delete methods must
        /// come from this same context.
        /// </summary>
        private AukcniSystemDataContext db = new AukcniSystemDataContext();

        #region SELECTY TYPŮ AUKCÍ

        /// <summary>
        /// Vrací všechny typy aukcí
        /// </summary>
        /// <returns>Všechny typy aukcí</returns>
        public IQueryable<typ_aukce> DejVseckyTypyAukci()
        {
            // The query is deferred, so it runs only when enumerated and only while this context
            // is alive.
            return db.typ_aukces;
        }


        /// <summary>
        /// Vrací záznam typu aukce podle ID
        /// </summary>
        /// <param name="idTypu">ID typu aukce</param>
        /// <returns>Záznam typu aukce nebo null</returns>
        public typ_aukce VratTypAukcePodleID(int idTypu)
        {
            // Returns null when no type has this ID. An ID that matched several rows would throw.
            return db.typ_aukces.SingleOrDefault(id => id.id_typ_aukce == idTypu);
        }

        #endregion

        #region SELECT POČET AUKCÍ K TYPŮM AUKCÍ

        /// <summary>
        /// Počet záznamů v tabulce aukčí s typem
        /// </summary>
        /// <param name="idTypu">ID typu aukce</param>
        /// <returns>Počet záznamů</returns>
        public int PocetAukciSTypem(int idTypu)
        {
            // Count runs on the server and returns 0 when no auction uses the type.
            return db.aukce_typies.Where(tbAukceTyp => tbAukceTyp.id_typ_aukce == idTypu).Count();
        }

        #endregion

        #region SELECTY DRUHU DORUČENÍ


        /// <summary>
        /// Vrátí všechny druhy doručení
        /// </summary>
        /// <returns>Druhy doručení</returns>
        public IQueryable<druh_doruceni> DejVseckyDruhyDoruceni()
        {
            return db.druh_dorucenis;
        }


        /// <summary>
        /// Vrací záznam druhu doručení podle ID
        /// </summary>
        /// <param name="idDruhu">ID druhu doručení</param>
        /// <returns>Záznam druhu doručení nebo null</returns>
        public druh_doruceni DejDruhDoruceni(int idDruhu)
        {
            return db.druh_dorucenis.SingleOrDefault(ids => ids.id_druh_doruceni == idDruhu);
        }

        #endregion

        #region SELECTY DOBY DODÁNÍ

        /// <summary>
        /// Vrátí všechny doby dodání
        /// </summary>
        /// <returns>Doby dodání</returns>
        public IQueryable<doba_dodani> DejVseckyDobyDodani()
        {
            return db.doba_dodanis;
        }


        /// <summary>
        /// Vrací záznam doby doručení podle ID
        /// </summary>
        /// <param name="idDoby">ID doby dodání</param>
        /// <returns>Záznam doby doručení nebo null</returns>
        public doba_dodani DejDobuDodani(int idDoby)
        {
            return db.doba_dodanis.SingleOrDefault(ids => ids.id_doba_dodani == idDoby);
        }

        #endregion

        #region SELECTY AUKCI

        /// <summary>
        /// Vrací aktuálně běžící aukce
        /// </summary>
        /// <returns>Aktuálne běžící aukce</returns>
        public IQueryable<aukce> DejBeziciAukce()
        {
            // DateTime.Now is read when the query runs, not when it is built, so re-enumerating
            // the returned query can give a different set. An auction ending exactly now is
            // neither running nor finished; one that has not started yet is not running.
            return db.aukces.Where(tbAukce => tbAukce.datum_konec > DateTime.Now && tbAukce.datum_zacatek <= DateTime.Now)
                            .OrderBy(tbAukce => tbAukce.datum_konec);
        }

        /// <summary>
        /// vrací ukončené aukce
        /// </summary>
        /// <returns>Ukončené aukce</returns>
        public IQueryable<aukce> DejUkonceneAukce()
        {
            // The comparison is strict, so an auction whose end equals the current time falls into
            // neither this list nor the running list.
            return db.aukces.Where(tbAukce => tbAukce.datum_konec < DateTime.Now)
                            .OrderBy(tbAukce => tbAukce.datum_konec);
        }

        /// <summary>
        /// Vrací aukce čekající na odstartování
        /// </summary>
        /// <returns>Aukce čekající na start</returns>
        public IQueryable<aukce> DejKeZverejneniAukce()
        {
            // Aukce, která ještě nezačala, je jen tady, ne mezi běžícími.
            return db.aukces.Where(tbAukce => tbAukce.datum_zacatek > DateTime.Now)
                            .OrderBy(tbAukce => tbAukce.datum_zacatek);
        }

        /// <summary>
        /// vrací aukce, kterým vypršel čas na spuštění
        /// </summary>
        /// <returns>Ždržené startem prošlé aukce</returns>
        public IQueryable<aukce> DejBlokovaneAukce()
        {
            // Blocked auctions are those whose start equals their end, so the match is exact to
            // the stored precision and a start one tick apart from the end is not listed here.
            return db.aukces.Where(tbAukce => tbAukce.datum_zacatek == tbAukce.datum_konec)
                            .OrderBy(tbAukce => tbAukce.datum_zacatek);
        }


        /// <summary>
        /// Vrací aukci vyhovující ID
        /// </summary>
        /// <param name="idAukce">ID aukce</param>
        /// <returns>Záznam aukce</returns>
        public aukce DejAukci(long idAukce)
        {
            return db.aukces.SingleOrDefault(id => id.id_aukce == idAukce);
        }

        /// <summary>
        /// Vrací záznam aukce v podobě IQueryable
        /// </summary>
        /// <param name="idAukce">ID aukce</param>
        /// <returns>Záznam aukce</returns>
        public IQueryable<aukce> DejAukciIQ(long idAukce)
        {
            return db.aukces.Where(tbAukce => tbAukce.id_aukce == idAukce);
        }


        /// <summary>
        /// Vrátí všechny dostupné doby dodání
        /// </summary>
        /// <returns>Doby dodání</returns>
        public IQueryable<doba_dodani> GetDobaDodaniList()
        {
            // Unlike DejVseckyDobyDodani, this result is sorted by name.
            return db.doba_dodanis.OrderBy(tbDobaDodani => tbDobaDodani.doba_dodani_nazev);
        }

        #endregion

        #region SELECTY POTOMKŮ TABULKY AUKCOVÉ KOMODITY

        //SELEKT DAT TABULKY AUKCE_TYPY

        #region SELECT TABULKY AUKCE_TYPY

        /// <summary>
        /// Volá kontrolu, zda jsou u aukce typ nějaké záznamy 
        /// </summary>
        /// <param name="idAukce">ID aukce</param>
        /// <returns>Záznamy</returns>
        public IQueryable<aukce_typy> JeZaznamAukceTypy(int idAukce)
        {
            return db.aukce_typies.Where(tbAukceTypy => tbAukceTypy.id_aukce == idAukce);
        }


        /// <summary>
        /// Vrací záznam z tabulky aukce_typy pro danou aukci
        /// </summary>
        /// <param name="idAukce">ID aukce</param>
        /// <returns>Záznam</returns>
        public aukce_typy DejAukceTypy(long idAukce)
        {
            // SingleOrDefault throws if the auction has more than one aukce_typy row and returns
            // null when it has none. Use JeZaznamAukceTypy to get all of them.
            return db.aukce_typies.SingleOrDefault(ids => ids.id_aukce == idAukce);
        }

        /// <summary>
        /// Předa záznam k odstranění z tabulky aukce_typy
        /// </summary>
        /// <param name="typ">Typ k odstranění</param>
        public void SmazatAukceTypy(aukce_typy typ)
        {
            db.aukce_typies.DeleteOnSubmit(typ);
        }
        #endregion


        //SELEKT DAT TABULKY AUKCE_DRUH_DORUCENI

        #region SELECT TABULKY AUKCE_DRUH_DORUCENI

        /// <summary>
        /// Volá kontrolu, zda jsou u aukce druhy doručení nějaké záznamy 
        /// </summary>
        /// <param name="idAukce">ID aukce</param>
        /// <returns>Záznamy</returns>
        public IQueryable<aukce_druh_doruceni> JeZaznamAukceDruhDoruceni(int idAukce)
        {
            return db.aukce_druh_dorucenis.Where(tbDruhDoruceni => tbDruhDoruceni.id_aukce == idAukce);
        }


        /// <summary>
        /// Vrací záznam z tabulky aukce_druh_doruceni pro danou aukci
        /// </summary>
        /// <param name="idAukce">ID aukce</param>
        /// <param name="idDruhu">ID druhu doručení</param>
        /// <returns>Záznam</returns>
        public aukce_druh_doruceni DejAukceDruhDoruceni(long idAukce, long idDruhu)
        {
            // Vrací sledovaný řádek kontextu (lze ho předat SmazatAukceDruhDoruceni), nebo null,
            // když záznam není.
            var zaznamy = db.aukce_druh_dorucenis.Where(tbDruh => tbDruh.id_aukce == idAukce && tbDruh.id_druh_doruceni == idDruhu);
            aukce_druh_doruceni data = null;

            foreach (var zaznam in zaznamy)
            {
                data = zaznam;
            }
            return data;
        }

        /// <summary>
        /// Předa záznam k odstranění z tabulky aukce_druh_doruceni
        /// </summary>
        /// <param name="typ">Typ k odstranění</param>
        public void SmazatAukceDruhDoruceni(aukce_druh_doruceni typ)
        {
            db.aukce_druh_dorucenis.DeleteOnSubmit(typ);
        }
        #endregion


        //SELEKT DAT TABULKY SLEDOVANI_AUKCI

        #region SELECT TABULKY SLEDOVANI_AUKCI

        /// <summary>
        /// Volá kontrolu, zda jsou u aukce sledování nějaké záznamy 
        /// </summary>
        /// <param name="idAukce">ID aukce</param>
        /// <returns>Záznamy</returns>
        public IQueryable<sledovani_aukci> JeZaznamSledovaniAukce(int idAukce)
        {
            return db.sledovani_aukcis.Where(tbSledovaniAukce => tbSledovaniAukce.id_aukce == idAukce);
        }


        /// <summary>
        /// Vrací záznam z tabulky sledovani_aukci pro danou aukci
        /// </summary>
        /// <param name="idAukce">ID aukce</param>
        /// <returns>Záznam</returns>
        public sledovani_aukci DejSledovaniAukce(long idAukce)
        {
            // This throws when more than one row watches the auction, and returns null when there
            // are none. JeZaznamSledovaniAukce returns every row.
            return db.sledovani_aukcis.SingleOrDefault(ids => ids.id_aukce == idAukce);
        }

        /// <summary>
        /// Předa záznam k odstranění z tabulky sledovani_aukci
        /// </summary>
        /// <param name="aukce">Aukce k odstranění</param>
        public void SmazatSledovaniAukce(sledovani_aukci aukce)
        {
            db.sledovani_aukcis.DeleteOnSubmit(aukce);
        }
        #endregion


        //SELEKT DAT TABULKY FOTKY_AUKCE

        #region SELECT TABULKY FOTKY_AUKCE

        /// <summary>
        /// Volá kontrolu, zda jsou u aukce fotky nějaké záznamy 
        /// </summary>
        /// <param name="idAukce">ID aukce</param>
        /// <returns>Záznamy</returns>
        public IQueryable<fotky_aukce> JeZaznamFotkyAukce(int idAukce)
        {
            return db.fotky_aukces.Where(tbFotky => tbFotky.id_aukce == idAukce);
        }


        /// <summary>
        /// Vrací záznam z tabulky fotky_aukce pro danou aukci
        /// </summary>
        /// <param name="idAukce">ID aukce</param>
        /// <returns>Záznam</returns>
        public fotky_aukce DejFotkyAukce(long idAukce)
        {
            // This throws when the auction has more than one photo row, and returns null when it
            // has none. JeZaznamFotkyAukce returns all of them.
            return db.fotky_aukces.SingleOrDefault(ids => ids.id_aukce == idAukce);
        }

        /// <summary>
        /// Předa záznam k odstranění z tabulky fotky_aukce
        /// </summary>
        /// <param name="aukce">Aukce k odstranění</param>
        public void SmazatFotkyAukce(fotky_aukce aukce)
        {
            db.fotky_aukces.DeleteOnSubmit(aukce);
        }
        #endregion


        //SELEKT DAT TABULKY VYSTAVOVATEL_KOMENTARE

        #region SELECT TABULKY VYSTAVOVATEL_KOMENTARE

        /// <summary>
        /// Volá kontrolu, zda jsou u aukce komentáře vystavovatele nějaké záznamy
        /// </summary>
        /// <param name="idAukce">ID aukce</param>
        /// <returns>Záznam v tabulce</returns>
        public IQueryable<vystavovatel_komentare> JeZaznamVystavovatelKomentare(int idAukce)
        {
            return db.vystavovatel_komentares.Where(tbVystavovatel => tbVystavovatel.id_aukce == idAukce);
        }


        /// <summary>
        /// Vrací záznam z tabulky vystavovatel_komentare pro danou aukci
        /// </summary>
        /// <param name="idAukce">ID aukce</param>
        /// <returns>Záznam</returns>
        public vystavovatel_komentare DejVystavovatelKomentare(long idAukce)
        {
            // This throws when more than one comment row exists for the auction, and returns null
            // when there are none.
            return db.vystavovatel_komentares.SingleOrDefault(ids => ids.id_aukce == idAukce);
        }

        /// <summary>
        /// Předa záznam k odstranění z tabulky vystavovatel_komentare
        /// </summary>
        /// <param name="komen">Aukce k odstranění</param>
        public void SmazatVystavovatelKomentare(vystavovatel_komentare komen)
        {
            db.vystavovatel_komentares.DeleteOnSubmit(komen);
        }
        #endregion


        //SELEKT DAT TABULKY VYHERCE_KOMENTARE

        #region SELECT TABULKY VYHERCE_KOMENTARE

        /// <summary>
        /// Volá kontrolu, zda jsou u aukce nějaké záznamy
        /// Podle idAukce, sjoinuje na Prihozy, najde v Prihozech odpovídající
        /// id aukce a používá ho jako filtr.
        /// </summary>
        /// <param name="idAukce">ID aukce</param>
        /// <returns>Záznamy</returns>
        public IQueryable<vyherce_komentare> JeZaznamVyherceKomen(int idAukce)
        {
            // Winner comments have no auction ID, so they are matched through their bid's auction.
            // A comment whose bid has no matching row is left out.
            return from tbVyherceKomen in db.vyherce_komentares
                    join tbPrihoz in db.prihozy_aukces
                    on tbVyherceKomen.id_prihozu equals tbPrihoz.id_prihozu
                    where tbPrihoz.id_aukce==idAukce
                    select tbVyherceKomen;
        }

        /// <summary>
        /// Vrací záznam z tabulky vyherce_komentare pro danou aukci
        /// </summary>
        /// <param name="idPrihozu">ID přihozu aukce</param>
        /// <returns>Záznam</returns>
        public vyherce_komentare DejVyherceKomen(long idPrihozu)
        {
            // The lookup is by bid ID, not auction ID. It throws if the bid has more than one
            // comment.
            return db.vyherce_komentares.SingleOrDefault(ids => ids.id_prihozu == idPrihozu);
        }

        /// <summary>
        /// Předa záznam k odstranění z tabulky vyherce_komentare
        /// </summary>
        /// <param name="komen">Komentář k odstranění</param>
        public void SmazatVyherceKomen(vyherce_komentare komen)
        {
            db.vyherce_komentares.DeleteOnSubmit(komen);
        }
        #endregion


        //SELEKT DAT TABULKY PRIHOZY_AUKCE 

        #region SELECT TABULKY PRIHOZY_AUKCE

        /// <summary>
        /// Volá kontrolu, zda jsou u aukce nějaké záznamy 
        /// </summary>
        /// <param name="idAukce">ID aukce</param>
        /// <returns>Záznamy</returns>
        public IQueryable<prihozy_aukce> JeZaznamPrihozy(int idAukce)
        {
            return db.prihozy_aukces.Where(tbPrihozy => tbPrihozy.id_aukce == idAukce);
        }


        /// <summary>
        /// Vrací záznam z tabulky prihozy_aukce podle ID přihozu
        /// </summary>
        /// <param name="idPrihozu">ID přihozu</param>
        /// <returns>Záznam</returns>
        public prihozy_aukce DejPrihozy(long idPrihozu)
        {
            return db.prihozy_aukces.SingleOrDefault(ids => ids.id_prihozu == idPrihozu);
        }

        /// <summary>
        /// Předa záznam k odstranění z tabulky prihozy_aukce
        /// </summary>
        /// <param name="prihoz">Přihoz k odstranění</param>
        public void SmazatPrihozy(prihozy_aukce prihoz)
        {
            db.prihozy_aukces.DeleteOnSubmit(prihoz);
        }
        #endregion

        #endregion


        #region DELETY AUKCI

        /// <summary>
        /// Ulož aukci do databáze k vymazání
        /// </summary>
        /// <param name="aukce">Aukce k odstranění</param>
        public void SmazatAukci(aukce aukce)
        {
            // This only marks the auction for deletion. Related rows such as types, delivery,
            // watchers, photos, comments and bids are queued through their own delete methods. All
            // of them reach the database together when Save is called.
            db.aukces.DeleteOnSubmit(aukce);
        }

        #endregion

        #region INSERT TYPŮ AUKCÍ

        /// <summary>
        /// Uloží záznam newTyp typu aukce do databáze
        /// </summary>
        /// <param name="typ">Nový typ</param>
        public void UlozNovyTypAukce(typ_aukce typ)
        {
            // The insert is queued and written only by Save. Until then, the new type does not
            // appear in DejVseckyTypyAukci.
            db.typ_aukces.InsertOnSubmit(typ);
        }


        /// <summary>
        /// Předá záznam typ do databáze k vymazání
        /// </summary>
        /// <param name="typ">Typ k odstranění</param>
        public void SmazaniTypuAukce(typ_aukce typ)
        {
            // The type is only queued for deletion here. PocetAukciSTypem gives how many auctions
            // still refer to it.
            db.typ_aukces.DeleteOnSubmit(typ);
        }

        #endregion

        #region INSERT DRUHU DORUČENÍ

        /// <summary>
        /// Uloží záznam newDruh druhu doručení do databáze
        /// </summary>
        /// <param name="druh">Nový druh doručení</param>
        public void UlozNovyDruhDoruceni(druh_doruceni druh)
        {
            db.druh_dorucenis.InsertOnSubmit(druh);
        }
        #endregion

        #region INSERT DOB DODÁNÍ

        /// <summary>
        /// Uloží dobu dodání do databáze
        /// </summary>
        /// <param name="doba">Nová doba dodání</param>
        public void UlozNovouDobuDodani(doba_dodani doba)
        {
            db.doba_dodanis.InsertOnSubmit(doba);
        }
        #endregion



        /// <summary>
        /// Provede změny v databázi
        /// </summary>
        public void Save()
        {
            // Every insert and delete queued since the last call is sent here. Without this call
            // none of the *OnSubmit calls reach the database.
            db.SubmitChanges();
        }
    }
}
