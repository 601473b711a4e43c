-- stored procedures and functions of the program (t-sql procedures are postgresql functions:
-- a result set = returns table, output parameters = inout, rows affected = returns integer).

-- vat rate (percent) of a vat code: '23' -> 23, 'zw', 'np', 'oo' -> 0
CREATE FUNCTION stawka_vat(p_vat text) RETURNS numeric
    LANGUAGE sql IMMUTABLE PARALLEL SAFE AS
$$SELECT CASE WHEN trim(p_vat) ~ '^[0-9]+([.,][0-9]+)?$' THEN replace(trim(p_vat), ',', '.')::numeric ELSE 0 END$$;

-- price after a percent discount, rounded to grosze
CREATE FUNCTION cena_po_upuscie(p_cena numeric, p_upust numeric) RETURNS numeric
    LANGUAGE sql IMMUTABLE PARALLEL SAFE AS
$$SELECT round(coalesce(p_cena, 0) * (100 - coalesce(p_upust, 0)) / 100, 2)$$;

------------------------------------------------------------------------------------------------
-- table-valued functions
------------------------------------------------------------------------------------------------
CREATE FUNCTION Fn_TypyDokSprz()
RETURNS TABLE (Typ varchar, Nazwa varchar, LP integer, Korekta boolean, TypNum varchar,
               KorektaDo varchar, PomijacWAnalizie boolean)
LANGUAGE sql STABLE AS
$$SELECT t.Typ, t.Nazwa, t.LP, t.Korekta, t.TypNum, t.KorektaDo, t.PomijacWAnalizie
    FROM tslTypyDokSprz t ORDER BY t.LP$$;

CREATE FUNCTION Fn_TypyDokToz()
RETURNS TABLE (ID integer, Nazwa varchar)
LANGUAGE sql STABLE AS
$$SELECT t.ID, t.Nazwa FROM tslTypyDokToz t ORDER BY t.ID$$;

-- the customer's name and address valid on a date: the history row (tblKlienciZmiany holds
-- the data valid up to DataDo) with the nearest DataDo on or after the date, else the current data
CREATE FUNCTION Fn_KlienciBiezDane(IDOdbiorcy integer, Data timestamp DEFAULT NULL)
RETURNS TABLE (IDOdbiorcy integer, IDPlatnika integer, Akronim varchar, Nazwa_Firmy varchar,
               Ulica varchar, Miasto varchar, Kod_Pocztowy varchar, NIP varchar, NIP_BEZ varchar,
               IDKraju varchar, UID varchar, ID_UKlienta varchar, Rodzaj varchar, Aktualny boolean)
LANGUAGE sql STABLE AS
$$SELECT KL.IDOdbiorcy, KL.IDPlatnika, KL.Akronim,
         CASE WHEN H.ID IS NULL THEN KL.Nazwa_Firmy ELSE H.Nazwa_Firmy END,
         CASE WHEN H.ID IS NULL THEN KL.Ulica ELSE H.Ulica END,
         CASE WHEN H.ID IS NULL THEN KL.Miasto ELSE H.Miasto END,
         CASE WHEN H.ID IS NULL THEN KL.Kod_Pocztowy ELSE H.Kod_Pocztowy END,
         CASE WHEN H.ID IS NULL THEN KL.NIP ELSE H.NIP END,
         CASE WHEN H.ID IS NULL THEN KL.NIP_BEZ ELSE H.NIP_BEZ END,
         KL.IDKraju, KL.UID, KL.ID_UKlienta, KL.Rodzaj, KL.Aktualny
    FROM tblKlienci KL
    LEFT JOIN LATERAL (SELECT Z.* FROM tblKlienciZmiany Z
                        WHERE Z.IDOdbiorcy = KL.IDOdbiorcy
                          AND Z.DataDo >= date_trunc('day', coalesce($2, localtimestamp))
                        ORDER BY Z.DataDo LIMIT 1) H ON true
   WHERE KL.IDOdbiorcy = $1$$;

------------------------------------------------------------------------------------------------
-- sales documents
------------------------------------------------------------------------------------------------
-- adds one line to a sales document; LP 0/null = next number in the document
CREATE FUNCTION sp_DokSprzSzcz_Add(
    ID_DokSprz integer, LP integer DEFAULT 0, WK integer DEFAULT NULL, Indeks text DEFAULT NULL,
    IndeksKlienta text DEFAULT NULL, Ilosc numeric DEFAULT 0, IloscBylo numeric DEFAULT 0,
    Cena numeric DEFAULT 0, CenaBylo numeric DEFAULT 0, Upust numeric DEFAULT 0,
    UpustBylo numeric DEFAULT 0, VAT text DEFAULT NULL, VATBylo text DEFAULT NULL,
    Opis text DEFAULT NULL, Symbol_KlasPozDokum text DEFAULT NULL, IDPozKor integer DEFAULT NULL,
    Aktualizacja timestamp DEFAULT NULL, Uzytkownik text DEFAULT NULL)
RETURNS integer LANGUAGE plpgsql AS
$$
#variable_conflict use_column
DECLARE
    v_lp integer := sp_DokSprzSzcz_Add.LP;
    v_n integer;
BEGIN
    IF NOT EXISTS (SELECT 1 FROM tblDokSprz D WHERE D.ID = sp_DokSprzSzcz_Add.ID_DokSprz) THEN
        RAISE EXCEPTION 'Nie ma dokumentu sprzedaży o ID=%', sp_DokSprzSzcz_Add.ID_DokSprz;
    END IF;
    IF v_lp IS NULL OR v_lp < 1 THEN
        SELECT coalesce(max(S.LP), 0) + 1 INTO v_lp FROM tblDokSprzSzcz S
         WHERE S.ID_DokSprz = sp_DokSprzSzcz_Add.ID_DokSprz;
    END IF;
    INSERT INTO tblDokSprzSzcz (ID_DokSprz, LP, WK, Indeks, IndeksKlienta, Ilosc, IloscBylo, Cena, CenaBylo,
                                Upust, UpustBylo, VAT, VATBylo, Opis, Symbol_KlasPozDokum, IDPozKor,
                                Aktualizacja, Uzytkownik)
    VALUES (sp_DokSprzSzcz_Add.ID_DokSprz, v_lp, sp_DokSprzSzcz_Add.WK, sp_DokSprzSzcz_Add.Indeks,
            nullif(sp_DokSprzSzcz_Add.IndeksKlienta, ''),
            coalesce(sp_DokSprzSzcz_Add.Ilosc, 0), coalesce(sp_DokSprzSzcz_Add.IloscBylo, 0),
            coalesce(sp_DokSprzSzcz_Add.Cena, 0), coalesce(sp_DokSprzSzcz_Add.CenaBylo, 0),
            coalesce(sp_DokSprzSzcz_Add.Upust, 0), coalesce(sp_DokSprzSzcz_Add.UpustBylo, 0),
            sp_DokSprzSzcz_Add.VAT, nullif(sp_DokSprzSzcz_Add.VATBylo, ''), sp_DokSprzSzcz_Add.Opis,
            sp_DokSprzSzcz_Add.Symbol_KlasPozDokum, sp_DokSprzSzcz_Add.IDPozKor,
            coalesce(sp_DokSprzSzcz_Add.Aktualizacja, localtimestamp(3)), sp_DokSprzSzcz_Add.Uzytkownik);
    GET DIAGNOSTICS v_n = ROW_COUNT;
    RETURN v_n;
END
$$;

-- the lines of a sales document with their values (prices are gross: the value with vat is
-- quantity x price after discount, the net value is taken out of it at the line's vat rate)
CREATE FUNCTION sp_DokSprzSzcz_Widok(ID_DokSprz integer)
RETURNS TABLE (ID integer, ID_DokSprz integer, LP smallint, WK smallint, Indeks varchar,
               IndeksKlienta varchar, Nazwa varchar, JM varchar, Precyzja smallint, VAT varchar,
               Ilosc numeric, Cena numeric, Upust numeric, CenaReal numeric, Wartosc numeric,
               WartoscZVAT numeric, IloscBylo numeric, CenaBylo numeric, UpustBylo numeric,
               CenaRealBylo numeric, WartoscBylo numeric, WartoscZVATBylo numeric, VATBylo varchar,
               IloscKG numeric, IloscKGBylo numeric, KodPCN varchar, GTU varchar, Opis varchar,
               OpisPoz varchar, Asortyment_Nazwa varchar, IDKrajuPochTowaru varchar,
               TowarWrazliwy boolean, IDPozKor integer)
LANGUAGE sql STABLE AS
$$SELECT X.ID, X.ID_DokSprz, X.LP, X.WK, X.Indeks, X.IndeksKlienta, X.Nazwa, X.JM, X.Precyzja, X.VAT,
         X.Ilosc, X.Cena, X.Upust, X.CenaReal,
         round(X.WartoscZVAT * 100 / (100 + stawka_vat(X.VAT)), 2), X.WartoscZVAT,
         X.IloscBylo, X.CenaBylo, X.UpustBylo, X.CenaRealBylo,
         round(X.WartoscZVATBylo * 100 / (100 + stawka_vat(X.VATBylo)), 2), X.WartoscZVATBylo,
         X.VATBylo, X.IloscKG, X.IloscKGBylo, X.KodPCN, X.GTU, X.Opis, X.Opis, X.AsortymentNazwa,
         X.IDKrajuPochTowaru, X.TowarWrazliwy, X.IDPozKor
    FROM (SELECT S.ID, S.ID_DokSprz, S.LP, S.WK, S.Indeks, S.IndeksKlienta,
                 coalesce(KO.Nazwa, S.Indeks)::varchar AS Nazwa, coalesce(KO.JM, '')::varchar AS JM,
                 coalesce(JM.Precyzja, 0)::smallint AS Precyzja, S.VAT,
                 S.Ilosc, S.Cena, S.Upust, cena_po_upuscie(S.Cena, S.Upust) AS CenaReal,
                 round(cena_po_upuscie(S.Cena, S.Upust) * S.Ilosc, 2) AS WartoscZVAT,
                 S.IloscBylo, S.CenaBylo, S.UpustBylo,
                 cena_po_upuscie(S.CenaBylo, S.UpustBylo) AS CenaRealBylo,
                 round(cena_po_upuscie(S.CenaBylo, S.UpustBylo) * S.IloscBylo, 2) AS WartoscZVATBylo,
                 coalesce(S.VATBylo, CASE WHEN S.IloscBylo <> 0 OR S.CenaBylo <> 0 THEN S.VAT END)::varchar AS VATBylo,
                 round(KO.IloscKG * S.Ilosc, 3) AS IloscKG, round(KO.IloscKG * S.IloscBylo, 3) AS IloscKGBylo,
                 KO.KodPCN, KO.GTU, S.Opis, KO.AsortymentNazwa, KO.IDKrajuPochTowaru,
                 coalesce(KO.TowarWrazliwy, false) AS TowarWrazliwy, S.IDPozKor
            FROM tblDokSprzSzcz S
            LEFT JOIN tblKartOp KO ON KO.WK = S.WK AND KO.Indeks = S.Indeks
            LEFT JOIN tslJednostkaMiary JM ON JM.JM = KO.JM
           WHERE S.ID_DokSprz = $1) X
   ORDER BY X.LP, X.ID$$;

-- vat summary of a sales document, one row per vat rate, in the document's currency and in the
-- warehouse's currency (the same here: documents are in the default currency). the values
-- before correction (…Bylo) are 0 for ordinary documents, never null. the second parameter
-- (1 in the cash report) asks for exactly these non-null values; the result is the same for 0.
CREATE FUNCTION sp_DokSprzSzcz_VAT(ID integer, Tryb integer DEFAULT 0)
RETURNS TABLE (VAT varchar, StawkaVAT numeric, Wartosc numeric, KwotaVAT numeric, WartoscZVAT numeric,
               WartoscWalMag numeric, KwotaVATWalMag numeric, WartoscZVATWalMag numeric,
               VATBylo varchar, WartoscBylo numeric, KwotaVATBylo numeric, WartoscZVATBylo numeric,
               WartoscByloWalMag numeric, KwotaVATByloWalMag numeric, WartoscZVATByloWalMag numeric,
               SumaFaktury numeric, SumaFakturyWalMag numeric)
LANGUAGE sql STABLE AS
$$WITH L AS (
    SELECT W.VAT AS Kod, W.WartoscZVAT AS Brutto, 0::numeric AS BruttoBylo FROM sp_DokSprzSzcz_Widok($1) W
    UNION ALL
    SELECT coalesce(W.VATBylo, W.VAT), 0, W.WartoscZVATBylo FROM sp_DokSprzSzcz_Widok($1) W
     WHERE W.WartoscZVATBylo <> 0 OR W.VATBylo IS NOT NULL
), G AS (
    SELECT L.Kod, sum(L.Brutto) AS Brutto, sum(L.BruttoBylo) AS BruttoBylo FROM L GROUP BY L.Kod
), N AS (
    SELECT G.Kod, stawka_vat(G.Kod) AS Stawka, G.Brutto, G.BruttoBylo,
           round(G.Brutto * 100 / (100 + stawka_vat(G.Kod)), 2) AS Netto,
           round(G.BruttoBylo * 100 / (100 + stawka_vat(G.Kod)), 2) AS NettoBylo
      FROM G
)
SELECT N.Kod::varchar, N.Stawka, N.Netto, N.Brutto - N.Netto, N.Brutto,
       N.Netto, N.Brutto - N.Netto, N.Brutto,
       N.Kod::varchar, N.NettoBylo, N.BruttoBylo - N.NettoBylo, N.BruttoBylo,
       N.NettoBylo, N.BruttoBylo - N.NettoBylo, N.BruttoBylo,
       sum(N.Brutto - N.BruttoBylo) OVER (), sum(N.Brutto - N.BruttoBylo) OVER ()
  FROM N
 ORDER BY N.Stawka DESC, N.Kod$$;

-- the documents attached to a sales document (its warehouse documents)
CREATE FUNCTION sp_DokSprzSzcz_ListaZal(ID integer)
RETURNS TABLE (ID_DokMag integer, Symbol varchar, NrDokum varchar, DataWystawienia timestamp)
LANGUAGE sql STABLE AS
$$SELECT DM.ID, KD.Symbol, DM.NrDokum, DM.DataWystawienia
    FROM tblDokMag DM
    LEFT JOIN tslKodyDok KD ON KD.Nr_Mag = DM.Nr_Mag AND KD.KodDok = DM.KodDok
   WHERE DM.ID_DokSprz = $1
   ORDER BY DM.DataWystawienia, DM.ID$$;

-- the header of a sales document: payer and recipient as valid on the issue date, warehouse,
-- own bank account, correction data, currency and jpk flags
CREATE FUNCTION sp_DokSprz_Widok(ID integer)
RETURNS TABLE (ID integer, RokObr varchar, Nr_Mag smallint, Typ varchar, TypNazwa varchar,
               Korekta integer, NrDokum varchar, DataWystawienia timestamp, DataDostawy timestamp,
               TerminZaplaty timestamp, SposobZaplaty varchar, IDPlatnika integer, IDOdbiorcy integer,
               IDMiejscaDost integer,
               Platnik_Akronim varchar, Platnik_Nazwa varchar, Platnik_Ulica varchar,
               Platnik_KodPoczt varchar, Platnik_Miasto varchar, Platnik_IDKraju varchar,
               Platnik_NIP varchar, Platnik_IDUKlienta varchar, Platnik_UID varchar,
               Odbiorca_Akronim varchar, Odbiorca_Nazwa varchar, Odbiorca_Ulica varchar,
               Odbiorca_KodPoczt varchar, Odbiorca_Miasto varchar, Odbiorca_IDKraju varchar,
               Odbiorca_NIP varchar, Odbiorca_UID varchar,
               KodKierRozchodu varchar, KodKierRozchoduNazwa varchar,
               ID_DokSprzKor integer, NrDokumKor varchar, DataWystawieniaKor timestamp,
               DataDostawyKor timestamp, PrzyczKor varchar,
               Mag_Nazwa varchar, Mag_ILN varchar, Mag_OE varchar,
               IDWaluty varchar, Kurs numeric, Przelicznik numeric, NrTabeli varchar, DataTabeli timestamp,
               Bank_Nazwa varchar, Bank_Konto varchar, Bank_SWIFT varchar,
               KodRodzajuTransportu varchar, KodTransakcjiWewn varchar, KodWarunkowDostaw varchar,
               DataFisk timestamp, NrWydrFisk integer, Zatw boolean, Opis varchar, Uzytkownik varchar,
               PodmPow tinyint, PP boolean, EE tinyint, SW tinyint, TransBonu tinyint, TransTroj tinyint,
               ProcCelna tinyint, VATMarzaTur boolean)
LANGUAGE sql STABLE AS
$$SELECT DS.ID, DS.RokObr, DS.Nr_Mag, DS.Typ, TD.Nazwa,
         CASE WHEN TD.Korekta THEN 1 ELSE 0 END, DS.NrDokum, DS.DataWystawienia, DS.DataDostawy,
         DS.TerminZaplaty, DS.SposobZaplaty, DS.IDPlatnika, DS.IDOdbiorcy, DS.IDMiejscaDost,
         coalesce(P.Akronim, ''), coalesce(P.Nazwa_Firmy, ''), P.Ulica, P.Kod_Pocztowy, P.Miasto,
         P.IDKraju, P.NIP, P.ID_UKlienta, P.UID,
         coalesce(O.Akronim, ''), coalesce(O.Nazwa_Firmy, ''), O.Ulica, O.Kod_Pocztowy, O.Miasto,
         O.IDKraju, O.NIP, O.UID,
         DS.KodKierRozchodu, DS.KodKierRozchodu,
         DS.ID_DokSprzKor, DS.NrDokumKor, DS.DataWystawieniaKor, DS.DataDostawyKor, DS.PrzyczKor,
         MG.Nazwa, MG.ILN, MG.OE,
         DS.IDWaluty, DS.Kurs, DS.Przelicznik, DS.NrTabeli, DS.DataTabeli,
         BW.Nazwa, BW.Konto, BW.SWIFT,
         DS.KodRodzajuTransportu, DS.KodTransakcjiWewn, DS.KodWarunkowDostaw,
         DS.DataFisk, DS.NrWydrFisk, DS.Zatw, DS.Opis, DS.Uzytkownik,
         DS.PodmPow, DS.PP, DS.EE, DS.SW, DS.TransBonu, DS.TransTroj, DS.ProcCelna, DS.VATMarzaTur
    FROM tblDokSprz DS
    LEFT JOIN tslTypyDokSprz TD ON TD.Typ = DS.Typ
    LEFT JOIN LATERAL Fn_KlienciBiezDane(DS.IDPlatnika, DS.DataWystawienia) P ON true
    LEFT JOIN LATERAL Fn_KlienciBiezDane(DS.IDOdbiorcy, DS.DataWystawienia) O ON true
    LEFT JOIN tslMagazyn MG ON MG.Nr_Mag = DS.Nr_Mag
    LEFT JOIN LATERAL (SELECT B.* FROM tslBankiWlasne B
                        WHERE B.ID = DS.ID_BankiWlasne
                           OR (B.NrMag = DS.Nr_Mag AND NOT EXISTS (SELECT 1 FROM tslBankiWlasne B2
                                                                    WHERE B2.ID = DS.ID_BankiWlasne))
                        ORDER BY (B.ID = DS.ID_BankiWlasne) DESC, B.Domyslny DESC, B.ID LIMIT 1) BW ON true
   WHERE DS.ID = $1$$;

-- the lines of a sales document as they stand after its corrections, for a new correction:
-- each later correction line (WK, Indeks and the …Bylo values equal to the line's state) moves
-- the line to its new state. lines whose quantity is now 0 are left out.
-- first parameter: the correction being edited (-1 = a new one; its own lines are skipped)
CREATE FUNCTION sp_DokSprz_PozDoKorekty(ID_DokSprzKorekty integer, IDDokSprz integer)
RETURNS TABLE (LP smallint, WK smallint, Indeks varchar, Nazwa varchar, JM varchar, Precyzja smallint,
               VAT varchar, Ilosc numeric, Cena numeric, Upust numeric, IndeksKlienta varchar,
               Opis varchar)
LANGUAGE plpgsql VOLATILE AS
$$
#variable_conflict use_column
DECLARE
    k record;
BEGIN
    CREATE TEMP TABLE IF NOT EXISTS pozdokorekty_tmp (
        nr integer, lp smallint, wk smallint, indeks varchar, vat varchar, ilosc numeric, cena numeric,
        upust numeric, indeksklienta varchar, opis varchar) ON COMMIT DROP;
    DELETE FROM pozdokorekty_tmp;
    INSERT INTO pozdokorekty_tmp
    SELECT S.ID, S.LP, S.WK, S.Indeks, S.VAT, S.Ilosc, S.Cena, S.Upust, S.IndeksKlienta, S.Opis
      FROM tblDokSprzSzcz S WHERE S.ID_DokSprz = $2;

    FOR k IN SELECT S.* FROM tblDokSprz D
               JOIN tblDokSprzSzcz S ON S.ID_DokSprz = D.ID
              WHERE D.ID_DokSprzKor = $2 AND D.ID <> coalesce($1, -1)
              ORDER BY D.DataWystawienia, D.ID, S.LP, S.ID
    LOOP
        UPDATE pozdokorekty_tmp t
           SET ilosc = k.Ilosc, cena = k.Cena, upust = k.Upust, vat = k.VAT
         WHERE t.nr = (SELECT t2.nr FROM pozdokorekty_tmp t2
                        WHERE t2.wk = k.WK AND t2.indeks = k.Indeks
                        ORDER BY (t2.ilosc = k.IloscBylo AND t2.cena = k.CenaBylo AND t2.upust = k.UpustBylo
                                  AND t2.vat = coalesce(k.VATBylo, k.VAT)) DESC,
                                 (t2.ilosc = k.IloscBylo) DESC, t2.lp
                        LIMIT 1);
    END LOOP;

    RETURN QUERY
    SELECT t.lp, t.wk, t.indeks, coalesce(KO.Nazwa, t.indeks)::varchar, coalesce(KO.JM, '')::varchar,
           coalesce(JM.Precyzja, 0)::smallint, t.vat, t.ilosc, t.cena, t.upust, t.indeksklienta, t.opis
      FROM pozdokorekty_tmp t
      LEFT JOIN tblKartOp KO ON KO.WK = t.wk AND KO.Indeks = t.indeks
      LEFT JOIN tslJednostkaMiary JM ON JM.JM = KO.JM
     WHERE t.ilosc <> 0
     ORDER BY t.lp, t.nr;
END
$$;

-- the customer's current selling price of an item on a date: a price list for the customer
-- (its payer), then for the customer's market segment, then for the warehouse, then the
-- central one. currency '' or the default currency = price lists without a currency.
-- gross price when a vat code is given, net when it is null.
CREATE FUNCTION sp_CenaSprzedazyOdb(Nr_Mag integer, WK integer, Indeks text, IDOdbiorcy integer,
                                    Data timestamp DEFAULT NULL, Waluta text DEFAULT NULL,
                                    VAT text DEFAULT NULL)
RETURNS TABLE (CenaAktualna numeric, Typ varchar, WazneOd timestamp)
LANGUAGE sql STABLE AS
$$WITH K AS (
    SELECT coalesce(KL.IDPlatnika, KL.IDOdbiorcy) AS Platnik, KL.SymbolRynku
      FROM tblKlienci KL WHERE KL.IDOdbiorcy = $4
), W AS (
    SELECT CASE WHEN coalesce($6, '') = ''
                  OR upper($6) = upper(coalesce((SELECT V.VAR_ValueT FROM toolSysVars V
                                                  WHERE V.VAR_Group = 'WAL' AND V.VAR_Name = 'PL'
                                                  ORDER BY V.ID LIMIT 1), 'PLN'))
                THEN NULL ELSE upper($6) END AS Waluta
)
SELECT CASE WHEN $7 IS NULL THEN C.CenaZbytuNetto
            WHEN C.CenaZbytuBrutto <> 0 THEN C.CenaZbytuBrutto
            ELSE round(C.CenaZbytuNetto * (100 + stawka_vat($7)) / 100, 2) END,
       C.Typ, C.WazneOd
  FROM tblCennik C, W
 WHERE C.WK = $2 AND C.Indeks = $3
   AND C.WazneOd <= coalesce($5, localtimestamp)
   AND (C.WazneDo IS NULL OR C.WazneDo >= date_trunc('day', coalesce($5, localtimestamp)))
   AND ((W.Waluta IS NULL AND C.Waluta IS NULL) OR upper(C.Waluta) = W.Waluta)
   AND (   (upper(C.Typ) = 'DLA KLIENTA' AND C.IDOdbiorcy IN (SELECT K.Platnik FROM K UNION SELECT $4))
        OR (upper(C.Typ) = 'SEGMENT RYNKOWY' AND C.SymbolRynku = (SELECT K.SymbolRynku FROM K))
        OR (upper(C.Typ) IN ('ODDZIAŁOWY', 'ODDZIALOWY') AND C.Nr_Mag = $1)
        OR upper(C.Typ) = 'CENTRALNY')
 ORDER BY CASE upper(C.Typ) WHEN 'DLA KLIENTA' THEN 1 WHEN 'SEGMENT RYNKOWY' THEN 2
                            WHEN 'CENTRALNY' THEN 4 ELSE 3 END,
          C.WazneOd DESC
 LIMIT 1$$;

------------------------------------------------------------------------------------------------
-- warehouse documents
------------------------------------------------------------------------------------------------
-- adds a line to a warehouse document. on a receipt (tslKodyDok.Rodzaj = 1) the line is a
-- delivery (ID_Dostawy null, Stan = the quantity in stock). on an issue the quantity is taken
-- from the deliveries of the item in the warehouse with stock, oldest first (FIFO) or newest
-- first when the warehouse's MetodaRozchodu is 2 (LIFO), one issue line per delivery used;
-- a given ID_Dostawy takes it from that delivery (a negative quantity gives it back). too
-- little stock is an error; a service's line takes no stock. ID returns the (first) new line.
CREATE FUNCTION sp_DokMagSzcz_Add(
    ID_DokMag integer, LP integer DEFAULT NULL, WK integer DEFAULT NULL, Indeks text DEFAULT NULL,
    ID_Dostawy integer DEFAULT NULL, Ilosc numeric DEFAULT 0, IndeksKlienta text DEFAULT NULL,
    IloscKlienta numeric DEFAULT NULL, CenaDok numeric DEFAULT 0, CenaEwid numeric DEFAULT 0,
    Upust numeric DEFAULT 0, VAT text DEFAULT NULL, Stan numeric DEFAULT NULL,
    NrZlecenia text DEFAULT NULL, Konto text DEFAULT NULL, TerminPrzydDoSpoz timestamp DEFAULT NULL,
    NrZezw text DEFAULT NULL, IDKrajuPochTowaru text DEFAULT NULL, NrPartii text DEFAULT NULL,
    Opis text DEFAULT NULL, Aktualizacja timestamp DEFAULT NULL, Uzytkownik text DEFAULT NULL,
    INOUT ID integer DEFAULT NULL)
LANGUAGE plpgsql AS
$$
#variable_conflict use_column
DECLARE
    p_ilosc numeric := coalesce(sp_DokMagSzcz_Add.Ilosc, 0);
    v_nrmag smallint;
    v_rodzaj integer;
    v_lifo boolean;
    v_lp integer := sp_DokMagSzcz_Add.LP;
    v_rest numeric;
    v_q numeric;
    v_avail numeric;
    v_id integer;
    d record;
BEGIN
    SELECT DM.Nr_Mag, KD.Rodzaj, coalesce(MG.MetodaRozchodu, 1) = 2
      INTO v_nrmag, v_rodzaj, v_lifo
      FROM tblDokMag DM
      LEFT JOIN tslKodyDok KD ON KD.Nr_Mag = DM.Nr_Mag AND KD.KodDok = DM.KodDok
      LEFT JOIN tslMagazyn MG ON MG.Nr_Mag = DM.Nr_Mag
     WHERE DM.ID = sp_DokMagSzcz_Add.ID_DokMag;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'Nie ma dokumentu magazynowego o ID=%', sp_DokMagSzcz_Add.ID_DokMag;
    END IF;
    IF v_lp IS NULL OR v_lp < 1 THEN
        SELECT coalesce(max(S.LP), 0) + 1 INTO v_lp FROM tblDokMagSzcz S
         WHERE S.ID_DokMag = sp_DokMagSzcz_Add.ID_DokMag;
    END IF;

    CREATE TEMP TABLE IF NOT EXISTS dokmagszcz_add_tmp (id_dostawy integer, ilosc numeric, cenaewid numeric)
        ON COMMIT DROP;
    DELETE FROM dokmagszcz_add_tmp;

    IF v_rodzaj = 1 THEN
        INSERT INTO dokmagszcz_add_tmp VALUES (NULL, p_ilosc, NULL);
    ELSIF sp_DokMagSzcz_Add.ID_Dostawy IS NOT NULL THEN
        SELECT S.ID, S.Stan, S.CenaEwid INTO d FROM tblDokMagSzcz S
         WHERE S.ID = sp_DokMagSzcz_Add.ID_Dostawy AND S.ID_Dostawy IS NULL FOR UPDATE;
        IF NOT FOUND THEN
            RAISE EXCEPTION 'Nie ma dostawy o ID=% (indeks %)', sp_DokMagSzcz_Add.ID_Dostawy, sp_DokMagSzcz_Add.Indeks;
        END IF;
        IF p_ilosc > d.Stan THEN
            RAISE EXCEPTION 'Brak wystarczającej ilości na stanie dostawy: indeks %, potrzeba %, dostępne %',
                sp_DokMagSzcz_Add.Indeks, p_ilosc, d.Stan;
        END IF;
        INSERT INTO dokmagszcz_add_tmp VALUES (d.ID, p_ilosc, d.CenaEwid);
    ELSIF (SELECT K.TypKartoteki FROM tslKartMag K WHERE K.WK = sp_DokMagSzcz_Add.WK) = 2 THEN
        -- a service (TypKartoteki 2) has no stock: its line takes nothing from deliveries
        INSERT INTO dokmagszcz_add_tmp VALUES (NULL, p_ilosc, NULL);
    ELSIF p_ilosc < 0 THEN
        -- a return without a named delivery goes back to the item's latest delivery
        SELECT S.ID, S.CenaEwid INTO d FROM tblDokMagSzcz S JOIN tblDokMag DM ON DM.ID = S.ID_DokMag
         WHERE DM.Nr_Mag = v_nrmag AND S.WK = sp_DokMagSzcz_Add.WK AND S.Indeks = sp_DokMagSzcz_Add.Indeks
           AND S.ID_Dostawy IS NULL
         ORDER BY DM.DataWystawienia DESC, S.ID DESC LIMIT 1 FOR UPDATE OF S;
        IF NOT FOUND THEN
            RAISE EXCEPTION 'Nie ma dostawy, do której można zwrócić indeks %', sp_DokMagSzcz_Add.Indeks;
        END IF;
        INSERT INTO dokmagszcz_add_tmp VALUES (d.ID, p_ilosc, d.CenaEwid);
    ELSE
        SELECT coalesce(sum(S.Stan), 0) INTO v_avail FROM tblDokMagSzcz S JOIN tblDokMag DM ON DM.ID = S.ID_DokMag
         WHERE DM.Nr_Mag = v_nrmag AND S.WK = sp_DokMagSzcz_Add.WK AND S.Indeks = sp_DokMagSzcz_Add.Indeks
           AND S.ID_Dostawy IS NULL AND S.Stan > 0
           AND (coalesce(sp_DokMagSzcz_Add.NrPartii, '') = '' OR S.NrPartii = sp_DokMagSzcz_Add.NrPartii);
        IF v_avail < p_ilosc THEN
            RAISE EXCEPTION 'Brak wystarczającej ilości na stanie: indeks %, potrzeba %, dostępne %',
                sp_DokMagSzcz_Add.Indeks, p_ilosc, v_avail;
        END IF;
        v_rest := p_ilosc;
        FOR d IN SELECT S.ID, S.Stan, S.CenaEwid FROM tblDokMagSzcz S JOIN tblDokMag DM ON DM.ID = S.ID_DokMag
                  WHERE DM.Nr_Mag = v_nrmag AND S.WK = sp_DokMagSzcz_Add.WK AND S.Indeks = sp_DokMagSzcz_Add.Indeks
                    AND S.ID_Dostawy IS NULL AND S.Stan > 0
                    AND (coalesce(sp_DokMagSzcz_Add.NrPartii, '') = '' OR S.NrPartii = sp_DokMagSzcz_Add.NrPartii)
                  ORDER BY CASE WHEN v_lifo THEN NULL ELSE DM.DataWystawienia END ASC,
                           CASE WHEN v_lifo THEN DM.DataWystawienia END DESC,
                           CASE WHEN v_lifo THEN NULL ELSE S.ID END ASC,
                           CASE WHEN v_lifo THEN S.ID END DESC
                  FOR UPDATE OF S
        LOOP
            EXIT WHEN v_rest <= 0;
            v_q := least(v_rest, d.Stan);
            INSERT INTO dokmagszcz_add_tmp VALUES (d.ID, v_q, d.CenaEwid);
            v_rest := v_rest - v_q;
        END LOOP;
        IF p_ilosc = 0 THEN
            INSERT INTO dokmagszcz_add_tmp VALUES (NULL, 0, NULL);
        END IF;
    END IF;

    sp_DokMagSzcz_Add.ID := NULL;
    FOR d IN SELECT * FROM dokmagszcz_add_tmp LOOP
        IF d.id_dostawy IS NOT NULL THEN
            UPDATE tblDokMagSzcz S SET Stan = S.Stan - d.ilosc WHERE S.ID = d.id_dostawy;
        END IF;
        INSERT INTO tblDokMagSzcz (ID_DokMag, LP, WK, Indeks, ID_Dostawy, Ilosc, Stan, CenaDok, CenaEwid, Upust,
                                   VAT, Opis, IndeksKlienta, IloscKlienta, NrZlecenia, Konto, TerminPrzydDoSpoz,
                                   NrZezw, IDKrajuPochTowaru, NrPartii, Aktualizacja, Uzytkownik)
        VALUES (sp_DokMagSzcz_Add.ID_DokMag, v_lp, sp_DokMagSzcz_Add.WK, sp_DokMagSzcz_Add.Indeks, d.id_dostawy,
                d.ilosc,
                CASE WHEN d.id_dostawy IS NULL AND v_rodzaj = 1 THEN coalesce(sp_DokMagSzcz_Add.Stan, d.ilosc) ELSE 0 END,
                coalesce(sp_DokMagSzcz_Add.CenaDok, 0),
                coalesce(nullif(sp_DokMagSzcz_Add.CenaEwid, 0), d.cenaewid,
                         cena_po_upuscie(sp_DokMagSzcz_Add.CenaDok, sp_DokMagSzcz_Add.Upust)),
                coalesce(sp_DokMagSzcz_Add.Upust, 0), coalesce(sp_DokMagSzcz_Add.VAT, ''),
                coalesce(sp_DokMagSzcz_Add.Opis, ''), nullif(sp_DokMagSzcz_Add.IndeksKlienta, ''),
                round(CASE WHEN d.ilosc = p_ilosc THEN sp_DokMagSzcz_Add.IloscKlienta ELSE d.ilosc END),
                sp_DokMagSzcz_Add.NrZlecenia, sp_DokMagSzcz_Add.Konto, sp_DokMagSzcz_Add.TerminPrzydDoSpoz,
                sp_DokMagSzcz_Add.NrZezw, sp_DokMagSzcz_Add.IDKrajuPochTowaru, sp_DokMagSzcz_Add.NrPartii,
                coalesce(sp_DokMagSzcz_Add.Aktualizacja, localtimestamp(3)), sp_DokMagSzcz_Add.Uzytkownik)
        RETURNING tblDokMagSzcz.ID INTO v_id;
        IF sp_DokMagSzcz_Add.ID IS NULL THEN
            sp_DokMagSzcz_Add.ID := v_id;
        END IF;
    END LOOP;
    DELETE FROM dokmagszcz_add_tmp;
END
$$;

-- changes a warehouse line; an issue line's delivery gives or takes the difference in
-- quantity, a delivery keeps what has been issued from it (Stan = new quantity - issued)
CREATE FUNCTION sp_DokMagSzcz_Update(
    ID integer, ID_DokMag integer DEFAULT NULL, LP integer DEFAULT NULL, WK integer DEFAULT NULL,
    Indeks text DEFAULT NULL, ID_Dostawy integer DEFAULT NULL, Ilosc numeric DEFAULT NULL,
    IndeksKlienta text DEFAULT NULL, IloscKlienta numeric DEFAULT NULL, CenaDok numeric DEFAULT NULL,
    CenaEwid numeric DEFAULT NULL, Upust numeric DEFAULT NULL, VAT text DEFAULT NULL,
    Stan numeric DEFAULT NULL, NrZlecenia text DEFAULT NULL, Konto text DEFAULT NULL,
    TerminPrzydDoSpoz timestamp DEFAULT NULL, NrZezw text DEFAULT NULL,
    IDKrajuPochTowaru text DEFAULT NULL, NrPartii text DEFAULT NULL, Opis text DEFAULT NULL,
    Aktualizacja timestamp DEFAULT NULL, Uzytkownik text DEFAULT NULL)
RETURNS integer LANGUAGE plpgsql AS
$$
#variable_conflict use_column
DECLARE
    o record;
    d record;
    v_ilosc numeric;
    v_stan numeric;
    v_dost integer;
    v_n integer;
BEGIN
    SELECT S.* INTO o FROM tblDokMagSzcz S WHERE S.ID = sp_DokMagSzcz_Update.ID FOR UPDATE;
    IF NOT FOUND THEN
        RETURN 0;
    END IF;
    v_ilosc := coalesce(sp_DokMagSzcz_Update.Ilosc, o.Ilosc);
    v_dost := o.ID_Dostawy;
    v_stan := o.Stan;

    IF o.ID_Dostawy IS NOT NULL THEN
        -- an issue line: the delivery gives back the old quantity and gives the new one
        UPDATE tblDokMagSzcz S SET Stan = S.Stan + o.Ilosc WHERE S.ID = o.ID_Dostawy;
        v_dost := coalesce(sp_DokMagSzcz_Update.ID_Dostawy, o.ID_Dostawy);
        SELECT S.ID, S.Stan INTO d FROM tblDokMagSzcz S WHERE S.ID = v_dost AND S.ID_Dostawy IS NULL FOR UPDATE;
        IF NOT FOUND THEN
            RAISE EXCEPTION 'Nie ma dostawy o ID=%', v_dost;
        END IF;
        IF v_ilosc > d.Stan THEN
            RAISE EXCEPTION 'Brak wystarczającej ilości na stanie dostawy: indeks %, potrzeba %, dostępne %',
                o.Indeks, v_ilosc, d.Stan;
        END IF;
        UPDATE tblDokMagSzcz S SET Stan = S.Stan - v_ilosc WHERE S.ID = v_dost;
        v_stan := 0;
    ELSIF EXISTS (SELECT 1 FROM tblDokMag DM JOIN tslKodyDok KD ON KD.Nr_Mag = DM.Nr_Mag AND KD.KodDok = DM.KodDok
                   WHERE DM.ID = o.ID_DokMag AND KD.Rodzaj = 1) THEN
        -- a delivery
        IF v_ilosc < o.Ilosc - o.Stan THEN
            RAISE EXCEPTION 'Z dostawy indeksu % wydano już %, nie można zmniejszyć ilości do %',
                o.Indeks, o.Ilosc - o.Stan, v_ilosc;
        END IF;
        v_stan := v_ilosc - (o.Ilosc - o.Stan);
    END IF;

    UPDATE tblDokMagSzcz S
       SET LP = coalesce(sp_DokMagSzcz_Update.LP, S.LP),
           WK = coalesce(sp_DokMagSzcz_Update.WK, S.WK),
           Indeks = coalesce(sp_DokMagSzcz_Update.Indeks, S.Indeks),
           ID_Dostawy = v_dost,
           Ilosc = v_ilosc,
           Stan = v_stan,
           IndeksKlienta = nullif(sp_DokMagSzcz_Update.IndeksKlienta, ''),
           IloscKlienta = round(sp_DokMagSzcz_Update.IloscKlienta),
           CenaDok = coalesce(sp_DokMagSzcz_Update.CenaDok, S.CenaDok),
           CenaEwid = coalesce(nullif(sp_DokMagSzcz_Update.CenaEwid, 0), S.CenaEwid),
           Upust = coalesce(sp_DokMagSzcz_Update.Upust, S.Upust),
           VAT = coalesce(sp_DokMagSzcz_Update.VAT, S.VAT),
           NrZlecenia = sp_DokMagSzcz_Update.NrZlecenia,
           Konto = sp_DokMagSzcz_Update.Konto,
           TerminPrzydDoSpoz = sp_DokMagSzcz_Update.TerminPrzydDoSpoz,
           NrZezw = sp_DokMagSzcz_Update.NrZezw,
           IDKrajuPochTowaru = sp_DokMagSzcz_Update.IDKrajuPochTowaru,
           NrPartii = sp_DokMagSzcz_Update.NrPartii,
           Opis = coalesce(sp_DokMagSzcz_Update.Opis, ''),
           Aktualizacja = coalesce(sp_DokMagSzcz_Update.Aktualizacja, localtimestamp(3)),
           Uzytkownik = coalesce(sp_DokMagSzcz_Update.Uzytkownik, S.Uzytkownik)
     WHERE S.ID = sp_DokMagSzcz_Update.ID;
    GET DIAGNOSTICS v_n = ROW_COUNT;
    RETURN v_n;
END
$$;

-- deletes a warehouse line; an issue line gives its quantity back to its delivery (a return line
-- takes it back, refused when the delivery has less in stock). a delivery
-- from which something has been issued is not deleted (0 rows).
CREATE FUNCTION sp_DokMagSzcz_Del(ID integer)
RETURNS integer LANGUAGE plpgsql AS
$$
#variable_conflict use_column
DECLARE
    o record;
    v_n integer;
BEGIN
    SELECT S.* INTO o FROM tblDokMagSzcz S WHERE S.ID = sp_DokMagSzcz_Del.ID FOR UPDATE;
    IF NOT FOUND THEN
        RETURN 0;
    END IF;
    IF o.ID_Dostawy IS NULL THEN
        IF EXISTS (SELECT 1 FROM tblDokMagSzcz S WHERE S.ID_Dostawy = o.ID) THEN
            RETURN 0;
        END IF;
    ELSE
        -- a return line (negative quantity) cannot be taken back once its stock has been issued again
        IF o.Ilosc < 0 AND (SELECT S.Stan FROM tblDokMagSzcz S WHERE S.ID = o.ID_Dostawy FOR UPDATE) < -o.Ilosc THEN
            RETURN 0;
        END IF;
        UPDATE tblDokMagSzcz S SET Stan = S.Stan + o.Ilosc WHERE S.ID = o.ID_Dostawy;
    END IF;
    DELETE FROM tblDokMagSzcz S WHERE S.ID = o.ID;
    GET DIAGNOSTICS v_n = ROW_COUNT;
    RETURN v_n;
END
$$;

-- deletes a warehouse document (no id: nothing); lines still on it are deleted as by
-- sp_DokMagSzcz_Del; a document with deliveries already issued is refused
CREATE FUNCTION sp_DokMag_Del(ID integer DEFAULT NULL)
RETURNS integer LANGUAGE plpgsql AS
$$
#variable_conflict use_column
DECLARE
    l record;
    v_n integer;
BEGIN
    IF sp_DokMag_Del.ID IS NULL THEN
        RETURN 0;
    END IF;
    FOR l IN SELECT S.ID FROM tblDokMagSzcz S WHERE S.ID_DokMag = sp_DokMag_Del.ID ORDER BY S.ID DESC LOOP
        IF sp_DokMagSzcz_Del(l.ID) = 0 THEN
            RAISE EXCEPTION 'Nie można usunąć dokumentu magazynowego ID=%: towar z jego dostaw został już wydany',
                sp_DokMag_Del.ID;
        END IF;
    END LOOP;
    DELETE FROM tblDokMag DM WHERE DM.ID = sp_DokMag_Del.ID;
    GET DIAGNOSTICS v_n = ROW_COUNT;
    RETURN v_n;
END
$$;
