-- reference data without which the program cannot run. no licence row, no activation number,
-- no service account.

INSERT INTO tslVAT (VAT, Aktualny, WymaganeKWiU, OdwrotneObciazenie, Uzytkownik) VALUES
    ('23', true, false, false, 'admin'),
    ('8',  true, false, false, 'admin'),
    ('5',  true, false, false, 'admin'),
    ('0',  true, false, false, 'admin'),
    ('zw', true, false, false, 'admin'),
    ('np', true, false, false, 'admin');

INSERT INTO tslJednostkaMiary (JM, Nazwa, Precyzja, Uzytkownik) VALUES
    ('szt', 'sztuka', 0, 'admin'),
    ('kpl', 'komplet', 0, 'admin'),
    ('opak', 'opakowanie', 0, 'admin'),
    ('kg', 'kilogram', 3, 'admin'),
    ('l', 'litr', 3, 'admin'),
    ('m', 'metr', 2, 'admin'),
    ('usł', 'usługa', 0, 'admin');

INSERT INTO tslKartMag (WK, Nazwa, TypKartoteki, KartProdFK, Uzytkownik) VALUES
    (1, 'Towary', 1, false, 'admin'),
    (2, 'Usługi', 2, false, 'admin');

INSERT INTO tslSposobyZaplat (Nazwa, Zapl, Uzytkownik) VALUES
    ('Gotówka', true, 'admin'),
    ('Karta', true, 'admin'),
    ('Przelew', false, 'admin');

-- sales document types: FVP invoices are numbered in the FVA series
INSERT INTO tslTypyDokSprz (Typ, Nazwa, LP, Korekta, TypNum, KorektaDo, PomijacWAnalizie) VALUES
    ('PPA', 'Paragon', 1, false, NULL, NULL, false),
    ('KPA', 'Korekta paragonu', 2, true, NULL, 'PPA', false),
    ('FVP', 'Faktura VAT', 3, false, 'FVA', NULL, false),
    ('KVP', 'Faktura VAT korygująca', 4, true, NULL, 'FVP', false);

INSERT INTO tslTypyDokToz (ID, Nazwa) VALUES
    (1, 'Dowód osobisty'),
    (2, 'Paszport'),
    (3, 'Prawo jazdy');

INSERT INTO tslKraje (IDKraju, Nazwa, Uzytkownik) VALUES
    ('PL', 'Polska', 'admin'),
    ('CZ', 'Czechy', 'admin'),
    ('DE', 'Niemcy', 'admin'),
    ('LT', 'Litwa', 'admin'),
    ('SK', 'Słowacja', 'admin'),
    ('UA', 'Ukraina', 'admin');

INSERT INTO tslWaluta (IDWaluty, Nazwa) VALUES
    ('PLN', 'złoty polski'),
    ('EUR', 'euro'),
    ('USD', 'dolar amerykański');

INSERT INTO tslStatusKlienta (Symbol, Opis) VALUES
    ('A', 'aktywny'),
    ('Z', 'zablokowany');

INSERT INTO tslTypyKlientow (Typ_Klienta, Nazwa) VALUES
    ('D', 'detaliczny'),
    ('H', 'hurtowy');

INSERT INTO tslFormyPrawne (Kod, Nazwa, Uzytkownik) VALUES
    ('JDG', 'jednoosobowa działalność gospodarcza', 'admin'),
    ('SC', 'spółka cywilna', 'admin'),
    ('SJ', 'spółka jawna', 'admin'),
    ('SPZOO', 'spółka z ograniczoną odpowiedzialnością', 'admin'),
    ('SA', 'spółka akcyjna', 'admin');

INSERT INTO fksUrzedyTypy (TypU, NazwaU) VALUES
    ('US', 'Urząd Skarbowy');

-- the accounting unit and the warehouse (shop) it belongs to
INSERT INTO fksJednKalk (JK, Nazwa, NazwaFirmy, NazwaSkr, Ulica, NrDomu, Miasto, KodPocztowy, Poczta, IDKraju,
                         KasaBank, Sprawozdania, OsobaFizyczna, LimitKred, KB, Uzytkownik) VALUES
    (1, 'Sklep', 'Sklep', 'SKLEP', 'Handlowa', '1', 'Warszawa', '00-001', 'Warszawa', 'PL',
     false, 1, false, false, false, 'admin');

INSERT INTO tslMagazyn (Nr_Mag, Nazwa, JK, MetodaRozchodu, LiczycWStu, ProwadzicPartie, NazwaFirmy, Ulica, NrDomu,
                        Miasto, Kod_Pocztowy, Poczta, IDKraju, Uzytkownik) VALUES
    (1, 'Sklep', 1, 1, false, false, 'Sklep', 'Handlowa', '1', 'Warszawa', '00-001', 'Warszawa', 'PL', 'admin');

-- warehouse document codes: 1 receipt (delivery), 2 retail issue (prices gross), 3 its correction
INSERT INTO tslKodyDok (Nr_Mag, KodDok, Symbol, Nazwa, Detal, Rodzaj, Uzytkownik) VALUES
    (1, 1, 'PZ', 'Przyjęcie zewnętrzne', false, 1, 'admin'),
    (1, 2, 'WZ', 'Wydanie zewnętrzne - sprzedaż detaliczna', true, 2, 'admin'),
    (1, 3, 'KWZ', 'Korekta wydania zewnętrznego', true, 2, 'admin');

-- the fiscal year of the current year, marked default
INSERT INTO tblOkresySpraw (Symbol, Nazwa, DataOd, DataDo, Domyslny, Uzytkownik)
SELECT extract(year FROM current_date)::integer::text,
       'Rok ' || extract(year FROM current_date)::integer::text,
       date_trunc('year', current_date)::timestamp,
       (date_trunc('year', current_date) + interval '1 year' - interval '1 day')::timestamp,
       true, 'admin';

-- the default retail customer (local setting DefaultCustomer = 1)
INSERT INTO tblKlienci (IDOdbiorcy, Rodzaj, Akronim, Nazwa_Firmy, IDKraju, Aktualny, StatusKlienta, Typ_Klienta,
                        SposobZaplaty, UID, Uzytkownik)
VALUES (1, 'F', 'DETAL', 'Klient detaliczny', 'PL', true, 'A', 'D', 'Gotówka',
        '{' || gen_random_uuid()::text || '}', 'admin');

-- the program's version 1.0.0
INSERT INTO toolSysVersion (NrGlowny, NrPodrzedny_1, NrPodrzedny_2, Opis, DEL)
VALUES (1, 0, 0, 'Wersja 1.0.0', false);

-- system variables: default currency and the reasons offered for a correction
INSERT INTO toolSysVars (VAR_Module, VAR_Group, VAR_Name, VAR_Desc, VAR_ValueT, Uzytkownik) VALUES
    ('RENRONEX-OBROT', 'WAL', 'PL', 'Waluta', 'PLN', 'admin'),
    ('RENRONEX-OBROT', 'DokSprz_PK', '1', 'Przyczyna korekty', 'Zwrot towaru', 'admin'),
    ('RENRONEX-OBROT', 'DokSprz_PK', '2', 'Przyczyna korekty', 'Błędna cena', 'admin'),
    ('RENRONEX-OBROT', 'DokSprz_PK', '3', 'Przyczyna korekty', 'Błędna ilość', 'admin'),
    ('RENRONEX-OBROT', 'DokSprz_PK', '4', 'Przyczyna korekty', 'Rabat', 'admin');

-- the administrator: login admin, password admin (Haslo = lower-case hex sha-256 of the
-- utf-8 password, as the login dialog checks it)
INSERT INTO toolSysUzytkownicy (Login, Nazwa, Haslo, Typ, Aktywny, Uzytkownik)
VALUES ('admin', 'Administrator', encode(sha256(convert_to('admin', 'UTF8')), 'hex'), 'A', true, 'admin');
