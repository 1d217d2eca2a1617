-- Aukční systém: schéma databáze pro SQLite (tabulky, pohledy a výchozí data).
-- Použití: sqlite3 AukcniSystem.db < schema.sql  (na prázdný soubor)
-- Data a časy se ukládají jako text 'yyyy-MM-dd HH:mm:ss', texty se porovnávají bez ohledu
-- na velikost písmen (COLLATE NOCASE) jako v SQL Serveru.

BEGIN TRANSACTION;

-- ---------------------------------------------------------------- tabulky

CREATE TABLE role (
    id_role      INTEGER PRIMARY KEY AUTOINCREMENT,
    nazev_role   TEXT COLLATE NOCASE NOT NULL
);

CREATE TABLE uzivatel (
    id_uzivatele      INTEGER PRIMARY KEY AUTOINCREMENT,
    nick              TEXT COLLATE NOCASE NOT NULL,
    titul             TEXT COLLATE NOCASE,
    jmeno             TEXT COLLATE NOCASE NOT NULL,
    prijmeni          TEXT COLLATE NOCASE NOT NULL,
    datum_narozeni    TEXT NOT NULL,
    mail              TEXT COLLATE NOCASE NOT NULL,
    mobil             TEXT COLLATE NOCASE,
    icq               TEXT COLLATE NOCASE,
    jabber            TEXT COLLATE NOCASE,
    skype             TEXT COLLATE NOCASE,
    msn               TEXT COLLATE NOCASE,
    datum_registrace  TEXT NOT NULL,
    id_role           INTEGER NOT NULL REFERENCES role (id_role),
    heslo             TEXT COLLATE NOCASE
);

CREATE TABLE adresa (
    id_adresa   INTEGER PRIMARY KEY AUTOINCREMENT,
    ulice       TEXT COLLATE NOCASE NOT NULL,
    cislo_domu  INTEGER NOT NULL,
    mesto       TEXT COLLATE NOCASE NOT NULL,
    psc         INTEGER NOT NULL
);

CREATE TABLE uziv_adresa (
    id_uzivatele  INTEGER NOT NULL REFERENCES uzivatel (id_uzivatele),
    id_adresa     INTEGER NOT NULL REFERENCES adresa (id_adresa),
    PRIMARY KEY (id_uzivatele, id_adresa)
);

CREATE TABLE kategorie_aukce (
    id_kategorie_aukce  INTEGER PRIMARY KEY AUTOINCREMENT,
    nazev               TEXT COLLATE NOCASE NOT NULL,
    id_pod_kategorie    INTEGER REFERENCES kategorie_aukce (id_kategorie_aukce)
);

CREATE TABLE doba_dodani (
    id_doba_dodani     INTEGER PRIMARY KEY AUTOINCREMENT,
    doba_dodani_nazev  TEXT COLLATE NOCASE NOT NULL
);

CREATE TABLE druh_doruceni (
    id_druh_doruceni     INTEGER PRIMARY KEY AUTOINCREMENT,
    druh_doruceni_nazev  TEXT COLLATE NOCASE NOT NULL,
    druh_doruceni_popis  TEXT COLLATE NOCASE NOT NULL
);

CREATE TABLE typ_aukce (
    id_typ_aukce     INTEGER PRIMARY KEY AUTOINCREMENT,
    typ_aukce_nazev  TEXT COLLATE NOCASE NOT NULL,
    typ_aukce_popis  TEXT COLLATE NOCASE
);

CREATE TABLE typ_komentare (
    id_typ_komentare      INTEGER PRIMARY KEY AUTOINCREMENT,
    nazev_typu_komentare  TEXT COLLATE NOCASE NOT NULL,
    popis_typu_komentare  TEXT COLLATE NOCASE NOT NULL
);

CREATE TABLE aukce (
    id_aukce            INTEGER PRIMARY KEY AUTOINCREMENT,
    titulek_aukce       TEXT COLLATE NOCASE NOT NULL,
    popis_aukce         TEXT COLLATE NOCASE NOT NULL,
    pocatecni_cena      INTEGER NOT NULL,
    cena_kup_ted        INTEGER,
    pocet_kusu          INTEGER NOT NULL,
    datum_zacatek       TEXT NOT NULL,
    datum_konec         TEXT NOT NULL,
    id_uzivatele        INTEGER NOT NULL REFERENCES uzivatel (id_uzivatele),
    id_doba_dodani      INTEGER NOT NULL REFERENCES doba_dodani (id_doba_dodani),
    id_kategorie_aukce  INTEGER NOT NULL REFERENCES kategorie_aukce (id_kategorie_aukce)
);

CREATE TABLE aukce_druh_doruceni (
    id_aukce          INTEGER NOT NULL REFERENCES aukce (id_aukce),
    id_druh_doruceni  INTEGER NOT NULL REFERENCES druh_doruceni (id_druh_doruceni),
    doruceni_cena     INTEGER NOT NULL,
    PRIMARY KEY (id_aukce, id_druh_doruceni)
);

CREATE TABLE aukce_typ_aukce (
    id_aukce      INTEGER NOT NULL,
    id_typ_aukce  INTEGER NOT NULL REFERENCES typ_aukce (id_typ_aukce),
    PRIMARY KEY (id_aukce, id_typ_aukce)
);

CREATE TABLE aukce_typy (
    id_aukce      INTEGER NOT NULL REFERENCES aukce (id_aukce),
    id_typ_aukce  INTEGER NOT NULL REFERENCES typ_aukce (id_typ_aukce),
    PRIMARY KEY (id_aukce, id_typ_aukce)
);

CREATE TABLE fotky_aukce (
    id_fotky_aukce   INTEGER PRIMARY KEY AUTOINCREMENT,
    cesta_miniatura  TEXT COLLATE NOCASE NOT NULL,
    cesta_full       TEXT COLLATE NOCASE NOT NULL,
    datum_uploadu    TEXT NOT NULL,
    velikost_fotky   INTEGER,
    id_aukce         INTEGER NOT NULL REFERENCES aukce (id_aukce),
    ikonka           TEXT COLLATE NOCASE
);

CREATE TABLE prihozy_aukce (
    id_prihozu        INTEGER PRIMARY KEY AUTOINCREMENT,
    id_aukce          INTEGER NOT NULL REFERENCES aukce (id_aukce),
    id_uzivatele      INTEGER NOT NULL REFERENCES uzivatel (id_uzivatele),
    datum_prihozu     TEXT NOT NULL,
    cena_po_prihozu   INTEGER NOT NULL,
    je_cena_kup_ted   TEXT COLLATE NOCASE,
    aut_prihazovani   INTEGER NOT NULL
);

CREATE TABLE sledovani_aukci (
    id_uzivatele   INTEGER NOT NULL REFERENCES uzivatel (id_uzivatele),
    id_aukce       INTEGER NOT NULL REFERENCES aukce (id_aukce),
    zaslat_zpravu  TEXT,
    PRIMARY KEY (id_uzivatele, id_aukce)
);

CREATE TABLE interni_zpravy (
    id_interni_zpravy  INTEGER PRIMARY KEY AUTOINCREMENT,
    datum              TEXT NOT NULL,
    predmet            TEXT COLLATE NOCASE NOT NULL,
    telo_interky       TEXT COLLATE NOCASE NOT NULL,
    smazat             INTEGER NOT NULL,
    id_uzivatele       INTEGER NOT NULL REFERENCES uzivatel (id_uzivatele)
);

CREATE TABLE prijemce_interni_zpravy (
    id_interni_zpravy      INTEGER NOT NULL REFERENCES interni_zpravy (id_interni_zpravy),
    id_prijemnce_uzivatel  INTEGER NOT NULL REFERENCES uzivatel (id_uzivatele),
    precteno               TEXT COLLATE NOCASE NOT NULL,
    PRIMARY KEY (id_interni_zpravy, id_prijemnce_uzivatel)
);

CREATE TABLE vyherce_komentare (
    id_typ_komentare  INTEGER NOT NULL REFERENCES typ_komentare (id_typ_komentare),
    text_komentare    TEXT COLLATE NOCASE NOT NULL,
    datum_pridani     TEXT NOT NULL,
    id_prihozu        INTEGER NOT NULL PRIMARY KEY REFERENCES prihozy_aukce (id_prihozu)
);

CREATE TABLE vystavovatel_komentare (
    id_aukce          INTEGER NOT NULL PRIMARY KEY REFERENCES aukce (id_aukce),
    id_typ_komentare  INTEGER NOT NULL REFERENCES typ_komentare (id_typ_komentare),
    text_komentare    TEXT COLLATE NOCASE NOT NULL,
    datum_pridani     TEXT NOT NULL
);

-- ---------------------------------------------------------------- pohledy
-- Vítězný příhoz aukce = příhoz s nejvyšší cena_po_prihozu (při shodě ten dřívější, nižší
-- id_prihozu). Zablokovaná aukce (datum_zacatek = datum_konec) se za prodej nepočítá.

CREATE VIEW AdresaRoleUzivatel AS
SELECT r.nazev_role, a.ulice, a.mesto, a.cislo_domu, a.psc,
       u.nick, u.titul, u.jmeno, u.prijmeni, u.datum_narozeni, u.mail, u.mobil, u.icq,
       u.jabber, u.skype, u.msn, u.datum_registrace, u.id_uzivatele, u.id_role,
       a.id_adresa, u.heslo
FROM uzivatel u
JOIN role r         ON r.id_role = u.id_role
JOIN uziv_adresa ua ON ua.id_uzivatele = u.id_uzivatele
JOIN adresa a       ON a.id_adresa = ua.id_adresa;

-- Hlavní kategorie (bez nadřazené) s podkategoriemi ve sloupcích B; hlavní kategorie bez
-- podkategorií zůstává (B = NULL). Kategorie 23 je jen zástupná položka formuláře, do menu
-- nepatří.
CREATE VIEW KategorieAPodkategorie AS
SELECT h.id_kategorie_aukce, h.nazev, h.id_pod_kategorie,
       p.id_kategorie_aukce AS id_kategorie_aukceB,
       p.nazev              AS nazevB,
       p.id_pod_kategorie   AS id_pod_kategorieB
FROM kategorie_aukce h
LEFT JOIN kategorie_aukce p ON p.id_pod_kategorie = h.id_kategorie_aukce
WHERE h.id_pod_kategorie IS NULL
  AND h.id_kategorie_aukce <> 23;

-- Aukce s alespoň jedním příhozem: vedoucí cena a datum posledního příhozu. Zda aukce
-- skončila, filtruje volající (AukceDotazy.DejProdano).
CREATE VIEW AukceProdanoPohled AS
SELECT a.id_aukce, a.titulek_aukce, a.pocatecni_cena,
       MAX(p.cena_po_prihozu) AS vedouci_cena,
       a.pocet_kusu,
       MAX(p.datum_prihozu)   AS datum_posledniho_prihozu,
       a.id_uzivatele         AS id_vystavovatele,
       a.datum_konec
FROM aukce a
JOIN prihozy_aukce p ON p.id_aukce = a.id_aukce
WHERE a.datum_zacatek <> a.datum_konec
GROUP BY a.id_aukce, a.titulek_aukce, a.pocatecni_cena, a.pocet_kusu, a.id_uzivatele,
         a.datum_konec;

-- Jeden řádek na aukci s příhozy: prihazovatel je vedoucí (po skončení vítězný) přihazovatel
-- s jeho cenou a datem. Tak DejZakoupeno vrací jen vyhrané aukce, DejNevyhrano ty, kde
-- vede někdo jiný, a DejPrihazuji každou aukci jednou.
CREATE VIEW AukceZakoupenoPohled AS
SELECT a.id_aukce, a.titulek_aukce, a.pocatecni_cena, a.pocet_kusu, a.datum_konec,
       p.id_uzivatele AS prihazovatel,
       p.cena_po_prihozu,
       p.datum_prihozu
FROM aukce a
JOIN prihozy_aukce p ON p.id_prihozu = (SELECT v.id_prihozu FROM prihozy_aukce v
                                        WHERE v.id_aukce = a.id_aukce
                                        ORDER BY v.cena_po_prihozu DESC, v.id_prihozu
                                        LIMIT 1)
WHERE a.datum_zacatek <> a.datum_konec;

-- Skončené aukce s vítězem a vystavovatelem; data obou komentářů jsou NULL, dokud chybí.
CREATE VIEW AukceProKomentarePohled AS
SELECT a.id_aukce, a.titulek_aukce, p.cena_po_prihozu, a.datum_konec,
       uv.nick          AS vyherce,
       us.nick          AS vystavovatel,
       a.id_uzivatele   AS id_vystavovatele,
       p.id_uzivatele   AS id_vyherce,
       p.id_prihozu,
       vk.datum_pridani AS datum_pridaniVyherce,
       sk.datum_pridani AS datum_pridani_vystavovatel
FROM aukce a
JOIN prihozy_aukce p ON p.id_prihozu = (SELECT v.id_prihozu FROM prihozy_aukce v
                                        WHERE v.id_aukce = a.id_aukce
                                        ORDER BY v.cena_po_prihozu DESC, v.id_prihozu
                                        LIMIT 1)
JOIN uzivatel uv ON uv.id_uzivatele = p.id_uzivatele
JOIN uzivatel us ON us.id_uzivatele = a.id_uzivatele
LEFT JOIN vyherce_komentare vk      ON vk.id_prihozu = p.id_prihozu
LEFT JOIN vystavovatel_komentare sk ON sk.id_aukce = a.id_aukce
WHERE a.datum_konec < strftime('%Y-%m-%d %H:%M:%S', 'now', 'localtime')
  AND a.datum_zacatek <> a.datum_konec;

-- Aukce, ke kterým existuje aspoň jeden komentář. id_uzivatele_vyherce je vítěz aukce i tehdy,
-- když sám ještě nekomentoval (potřebují to dotazy na komentáře obdržené od vystavovatele).
CREATE VIEW KomentareAukcePohled AS
SELECT p.id_uzivatele           AS id_uzivatele_vyherce,
       vk.text_komentare        AS vyherce_komentar,
       tv.nazev_typu_komentare  AS nazev_typu_komentare,
       sk.text_komentare        AS vystavovatel_komentar,
       ts.nazev_typu_komentare  AS typ_komentare_vystavovatel,
       sk.id_aukce              AS id_aukce_vystavovatel,
       pk.id_aukce              AS id_aukce_vyherce,
       a.id_uzivatele           AS id_uzivatele_vystavovatel
FROM aukce a
LEFT JOIN prihozy_aukce p ON p.id_prihozu = (SELECT v.id_prihozu FROM prihozy_aukce v
                                             WHERE v.id_aukce = a.id_aukce
                                             ORDER BY v.cena_po_prihozu DESC, v.id_prihozu
                                             LIMIT 1)
LEFT JOIN vyherce_komentare vk      ON vk.id_prihozu = p.id_prihozu
LEFT JOIN prihozy_aukce pk          ON pk.id_prihozu = vk.id_prihozu
LEFT JOIN typ_komentare tv          ON tv.id_typ_komentare = vk.id_typ_komentare
LEFT JOIN vystavovatel_komentare sk ON sk.id_aukce = a.id_aukce
LEFT JOIN typ_komentare ts          ON ts.id_typ_komentare = sk.id_typ_komentare
WHERE vk.id_prihozu IS NOT NULL
   OR sk.id_aukce IS NOT NULL;

-- ---------------------------------------------------------------- výchozí data

-- Role: 1-3 vedení (stránka Kontakt), 1 a 2 smí rušit příhozy, 1 hlavní administrátor,
-- 5 dostává každý nově registrovaný uživatel.
INSERT INTO role (id_role, nazev_role) VALUES
    (1, 'Administrátor'),
    (2, 'Moderátor'),
    (3, 'Podpora'),
    (5, 'Uživatel');

-- Kategorie: hlavní mají id_pod_kategorie NULL, podkategorie odkazují na nadřazenou.
-- 23 je zástupná položka "není další podkategorie" (kód ji hledá podle id).
INSERT INTO kategorie_aukce (id_kategorie_aukce, nazev, id_pod_kategorie) VALUES
    (1, 'Elektronika', NULL),
    (2, 'Mobilní telefony', 1),
    (3, 'Počítače', 1),
    (4, 'Sport', NULL),
    (5, 'Cyklistika', 4),
    (6, 'Zimní sporty', 4),
    (7, 'Knihy', NULL),
    (8, 'Beletrie', 7),
    (9, 'Odborná literatura', 7),
    (23, 'Není další podkategorie', NULL);

INSERT INTO typ_aukce (id_typ_aukce, typ_aukce_nazev, typ_aukce_popis) VALUES
    (1, 'Klasická aukce', 'Přihazování od počáteční ceny, vyhrává nejvyšší příhoz.'),
    (2, 'Kup teď', 'Prodej za pevnou cenu bez přihazování.'),
    (3, 'Aukce s Kup teď', 'Přihazování s možností koupit zboží za pevnou cenu do prvního příhozu.');

INSERT INTO druh_doruceni (id_druh_doruceni, druh_doruceni_nazev, druh_doruceni_popis) VALUES
    (1, 'Osobní převzetí', 'Zboží si kupující vyzvedne osobně u prodávajícího.'),
    (2, 'Česká pošta', 'Zaslání balíku Českou poštou.'),
    (3, 'Kurýr', 'Doručení kurýrní službou na adresu kupujícího.'),
    (4, 'Dobírka', 'Zaslání na dobírku, platba při převzetí.');

INSERT INTO doba_dodani (id_doba_dodani, doba_dodani_nazev) VALUES
    (1, 'Ihned'),
    (2, 'Do 3 dnů'),
    (3, 'Do 7 dnů'),
    (4, 'Do 14 dnů');

INSERT INTO typ_komentare (id_typ_komentare, nazev_typu_komentare, popis_typu_komentare) VALUES
    (1, 'Pozitivní', 'Obchod proběhl bez problémů.'),
    (2, 'Neutrální', 'Obchod proběhl s drobnými výhradami.'),
    (3, 'Negativní', 'Obchod neproběhl podle dohody.');

-- Administrátor: nick admin, heslo admin123 (uloženo jako SifrovaniHesla.SifrujHeslo("admin123")).
INSERT INTO uzivatel (id_uzivatele, nick, titul, jmeno, prijmeni, datum_narozeni, mail, mobil,
                      icq, jabber, skype, msn, datum_registrace, id_role, heslo) VALUES
    (1, 'admin', NULL, 'Hlavní', 'Administrátor', '1980-01-01 00:00:00', 'admin@aukcicka.cz',
     NULL, NULL, NULL, NULL, NULL, '2012-01-01 00:00:00', 1, 'WLOjFfgfdCrVUNNrkU0iYylVzag=');

INSERT INTO adresa (id_adresa, ulice, cislo_domu, mesto, psc) VALUES
    (1, 'Hlavní', 1, 'Praha', 11000);

INSERT INTO uziv_adresa (id_uzivatele, id_adresa) VALUES (1, 1);

COMMIT;
