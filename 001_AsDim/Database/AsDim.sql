-- AsDim database: the 20 tables of AsDimDataSet and the reference rows the screens and the calculation read.
-- The program makes its database file from this script when the file is missing (AsDimDataSet.PrepareDatabase).
-- Keys the code leaves to the data set or the database are INTEGER PRIMARY KEY AUTOINCREMENT (hence sqlite_sequence).
-- Numbers are DOUBLE, not REAL, which the provider would read in single precision.
BEGIN TRANSACTION;

CREATE TABLE RVSVersion (ID_RVS_Version INTEGER PRIMARY KEY, Bezeichnung TEXT NOT NULL);
CREATE TABLE Projektdaten (ID_projektdaten INTEGER PRIMARY KEY);
CREATE TABLE Konstanten (ID_konstanten INTEGER PRIMARY KEY,
    TempPeriode_p1 DOUBLE NOT NULL, TempPeriode_p2 DOUBLE NOT NULL, TempPeriode_p3 DOUBLE NOT NULL, TempPeriode_p4 DOUBLE NOT NULL,
    TempPeriode_p5 DOUBLE NOT NULL, TempPeriode_p6 DOUBLE NOT NULL, TempPeriode_p7 DOUBLE NOT NULL, TempPeriode_p8 DOUBLE NOT NULL,
    TempPeriode_p9 DOUBLE NOT NULL, TempPeriode_p10 DOUBLE NOT NULL, TempPeriode_p11 DOUBLE NOT NULL, TempPeriode_p12 DOUBLE NOT NULL,
    EB_strassenbaubitumen DOUBLE NOT NULL, EB_pmB DOUBLE NOT NULL, Estz_1 DOUBLE NOT NULL, Estz_2 DOUBLE NOT NULL,
    SB1_Strassenbaubitumen DOUBLE NOT NULL, SB2_strassenbaubitumen DOUBLE NOT NULL, SB1_pmB DOUBLE NOT NULL, SB2_pmB DOUBLE NOT NULL);
CREATE TABLE BemessungsstufeVerkehr (ID_bemessungsstufe_verkehr INTEGER PRIMARY KEY, Bezeichnung TEXT NOT NULL, Anmerkung TEXT NOT NULL);
CREATE TABLE BerechnungEModKonstanten (ID_berechnung_emod_konstanten INTEGER PRIMARY KEY, Bitumentyp INTEGER NOT NULL,
    Vertrauensniveau DOUBLE NOT NULL, r DOUBLE NOT NULL, s DOUBLE NOT NULL,
    Parameter_a DOUBLE NOT NULL, Parameter_b DOUBLE NOT NULL, Parameter_c DOUBLE NOT NULL, Parameter_d DOUBLE NOT NULL);
CREATE TABLE Bitumen (ID_bitumen INTEGER PRIMARY KEY, Bezeichnung TEXT NOT NULL, Bitumenart INTEGER NOT NULL, r DOUBLE NOT NULL, s DOUBLE NOT NULL);
CREATE TABLE Tempzone (ID_tempzone INTEGER PRIMARY KEY, Bezeichnung TEXT NOT NULL, Farbe INTEGER NOT NULL, Max_hoehe DOUBLE NOT NULL, Anmerkung TEXT);
CREATE TABLE Tempprofil (ID_tempprofil INTEGER PRIMARY KEY AUTOINCREMENT, FID_tempzone INTEGER NOT NULL REFERENCES Tempzone, h1 DOUBLE NOT NULL,
    Bemessungstemperatur1 DOUBLE NOT NULL, Bemessungstemperatur2 DOUBLE NOT NULL, Bemessungstemperatur3 DOUBLE NOT NULL,
    Bemessungstemperatur4 DOUBLE NOT NULL, Bemessungstemperatur5 DOUBLE NOT NULL, Bemessungstemperatur6 DOUBLE NOT NULL,
    Bemessungstemperatur7 DOUBLE NOT NULL, Bemessungstemperatur8 DOUBLE NOT NULL, Bemessungstemperatur9 DOUBLE NOT NULL,
    Bemessungstemperatur10 DOUBLE NOT NULL, Bemessungstemperatur11 DOUBLE NOT NULL, Bemessungstemperatur12 DOUBLE NOT NULL);
CREATE TABLE TempzonePolygon (ID_tempzone_polygon INTEGER PRIMARY KEY, FID_tempzone INTEGER NOT NULL REFERENCES Tempzone);
CREATE TABLE TempzonePolygonPoint (ID_tempzone_polygon_point INTEGER PRIMARY KEY, FID_tempzone_polygon INTEGER NOT NULL REFERENCES TempzonePolygon,
    Latitude DOUBLE NOT NULL, Longitude DOUBLE NOT NULL);
CREATE TABLE TempzoneOrt (ID_tempzone_ort INTEGER PRIMARY KEY, FID_tempzone INTEGER NOT NULL REFERENCES Tempzone,
    Bundesland TEXT NOT NULL, Ort TEXT NOT NULL, Latitude DOUBLE, Longitude DOUBLE);
CREATE TABLE Fahrzeug (ID_fahrzeug INTEGER PRIMARY KEY, Bezeichnung TEXT NOT NULL, Icon BLOB, Anmerkung TEXT,
    g1 DOUBLE NOT NULL, g2 DOUBLE NOT NULL, mu1 DOUBLE NOT NULL, mu2 DOUBLE NOT NULL, sigma1 DOUBLE NOT NULL, sigma2 DOUBLE NOT NULL,
    Gewichtsbereich_start DOUBLE NOT NULL, Gewichtsbereich_ende DOUBLE NOT NULL, Haeufigkeit_gruppe DOUBLE NOT NULL);
CREATE TABLE FahrzeugAchse (ID_fahrzeug_achse INTEGER PRIMARY KEY AUTOINCREMENT, FID_fahrzeug INTEGER NOT NULL REFERENCES Fahrzeug,
    Nummer INTEGER NOT NULL, a DOUBLE NOT NULL, b DOUBLE NOT NULL, Achspos_min DOUBLE NOT NULL, Achspos_max DOUBLE NOT NULL);
CREATE TABLE FahrzeugGesamtgewicht (ID_gesamtgewicht INTEGER PRIMARY KEY AUTOINCREMENT, FID_fahrzeug INTEGER NOT NULL REFERENCES Fahrzeug,
    Gesamtgewicht INTEGER NOT NULL, q DOUBLE NOT NULL, Last1 DOUBLE NOT NULL, Last2 DOUBLE NOT NULL, Last3 DOUBLE, Last4 DOUBLE, Last5 DOUBLE);
CREATE TABLE Berechnung (ID_berechnung INTEGER PRIMARY KEY, Datum DATETIME NOT NULL, Anmerkung TEXT, Temperaturmodus INTEGER,
    FID_tempzone INTEGER REFERENCES Tempzone, FID_tempzone_ort INTEGER REFERENCES TempzoneOrt,
    Tempzone_ort_latitude DOUBLE, Tempzone_ort_longitude DOUBLE, Tempzone_ort_suche TEXT,
    Bemessungsstufe_verkehr INTEGER NOT NULL, Achsabstand INTEGER NOT NULL, Reifeninnendruck DOUBLE NOT NULL, Zementstabilisiert BOOLEAN NOT NULL,
    JDTLV INTEGER NOT NULL, Anteil_Fahrzeuggruppe2Achser DOUBLE NOT NULL, Anteil_Fahrzeuggruppe3Achser DOUBLE NOT NULL,
    Anteil_Fahrzeuggruppe4PlusAchser DOUBLE NOT NULL, Faktor_V DOUBLE NOT NULL, Faktor_S DOUBLE NOT NULL, Bemessungsperiode DOUBLE NOT NULL,
    Zuwachsrate DOUBLE NOT NULL, N_erwartet DOUBLE NOT NULL, N_zulaessig DOUBLE NOT NULL, TechnischeLebensdauer DOUBLE NOT NULL,
    FID_RVSVersion INTEGER NOT NULL REFERENCES RVSVersion);
CREATE TABLE BerechnungSchicht (ID_berechnung_schicht INTEGER PRIMARY KEY AUTOINCREMENT, FID_berechnung INTEGER NOT NULL REFERENCES Berechnung,
    Schichtnummer INTEGER NOT NULL, Bezeichnung TEXT NOT NULL, Schichthoehe DOUBLE NOT NULL, nu DOUBLE NOT NULL, Springcompliance DOUBLE NOT NULL,
    Tragschicht BOOLEAN NOT NULL, Bemessungstufe INTEGER, Bitumenart INTEGER, FID_bitumen INTEGER REFERENCES Bitumen,
    Vertrauensniveau_bitumen DOUBLE, S_min DOUBLE, GVO_anforderung INTEGER, Epsilon6 DOUBLE, U_klasse INTEGER, HMA_modus INTEGER,
    Bindemittelgehalt DOUBLE, Hohlraumgehalt DOUBLE, Rohdichte_bindemittel DOUBLE, Raumdichte_PK DOUBLE, VMA DOUBLE, VFB DOUBLE,
    EMod1 DOUBLE NOT NULL, EMod2 DOUBLE NOT NULL, EMod3 DOUBLE NOT NULL, EMod4 DOUBLE NOT NULL, EMod5 DOUBLE NOT NULL, EMod6 DOUBLE NOT NULL,
    EMod7 DOUBLE NOT NULL, EMod8 DOUBLE NOT NULL, EMod9 DOUBLE NOT NULL, EMod10 DOUBLE NOT NULL, EMod11 DOUBLE NOT NULL, EMod12 DOUBLE NOT NULL);
CREATE TABLE BerechnungTemperatur (ID_berechnung_temperatur INTEGER PRIMARY KEY AUTOINCREMENT, FID_berechnung INTEGER NOT NULL REFERENCES Berechnung,
    Periode INTEGER NOT NULL, Temperatur_deckschicht DOUBLE NOT NULL, Temperatur_binderschicht DOUBLE NOT NULL, Temperatur_tragschicht DOUBLE NOT NULL);
CREATE TABLE BerechnungFahrzeug (ID_berechnung_fahrzeug INTEGER PRIMARY KEY, FID_berechnung INTEGER NOT NULL REFERENCES Berechnung,
    FID_fahrzeug INTEGER NOT NULL REFERENCES Fahrzeug, Cges DOUBLE NOT NULL, g1 DOUBLE NOT NULL, g2 DOUBLE NOT NULL, mu1 DOUBLE NOT NULL, mu2 DOUBLE NOT NULL,
    sigma1 DOUBLE NOT NULL, sigma2 DOUBLE NOT NULL, Haeufigkeit_gruppe DOUBLE NOT NULL);
CREATE TABLE BerechnungFahrzeugAchse (ID_berechnung_fahrzeug_achse INTEGER PRIMARY KEY AUTOINCREMENT,
    FID_berechnung_fahrzeug INTEGER NOT NULL REFERENCES BerechnungFahrzeug, Nummer_achse INTEGER NOT NULL, a DOUBLE NOT NULL, b DOUBLE NOT NULL,
    Achspos_min DOUBLE NOT NULL, Achspos_max DOUBLE NOT NULL);

-- RVSVersion: the standard the program follows (Utils.RVSVersion).
INSERT INTO RVSVersion VALUES (1, 'RVS 03.08.68 Stand: Jänner 2018');

-- Konstanten: chosen plainly. The 12 temperature periods are the months, each weighted 1/12 of the year;
-- EB = 1 makes E6 = 130/ε6; Estz_1 = 1, Estz_2 = 10 for the cement-stabilised fatigue law (Estz_1/σ)^Estz_2;
-- SB1 = SB2 = 1 lift the modulus by the whole shortfall of S_min at 20 °C.
INSERT INTO Konstanten VALUES (1, 0.0833333333333333, 0.0833333333333333, 0.0833333333333333, 0.0833333333333333,
    0.0833333333333333, 0.0833333333333333, 0.0833333333333333, 0.0833333333333333, 0.0833333333333333, 0.0833333333333333,
    0.0833333333333333, 0.0833333333333333, 1, 1, 1, 10, 1, 1, 1, 1);

-- BemessungsstufeVerkehr: the texts of the code's comments (AddEditBerechnung.VerkehrKlima.cs); Basic offers stages 1 and 2.
INSERT INTO BemessungsstufeVerkehr VALUES
(1, 'Ist der Anteil der Fahrzeuggruppen', 'Die Häufigkeit jedes Fahrzeugs folgt aus dem Anteil seiner Fahrzeuggruppe (2-Achser, 3-Achser, 4+-Achser).'),
(2, 'Manuelle Eingabe der Haeufigkeit je Fahrzeug', 'Die Häufigkeit wird für jedes Fahrzeug von Hand eingegeben.'),
(3, 'Haeufigkeit Fahrzeug erfolgt über die Eingabe je Fahrzeug', 'Häufigkeit, Achsen und Gewichtsverteilung werden für jedes Fahrzeug eigens eingegeben.');

-- BerechnungEModKonstanten: Parameter_a..d are the constants of the Hirsch model the formula follows (4 200 000 psi, 20, 0.58, 650);
-- |G*|(T) = r·e^(s·T) in MPa is chosen plainly (about 5 MPa at 20 °C for Straßenbaubitumen), r falling with the confidence level.
INSERT INTO BerechnungEModKonstanten VALUES
(1, 1, 68, 60, -0.12, 4200000, 20, 0.58, 650), (2, 1, 85, 54, -0.12, 4200000, 20, 0.58, 650),
(3, 1, 90, 51, -0.12, 4200000, 20, 0.58, 650), (4, 1, 95, 48, -0.12, 4200000, 20, 0.58, 650),
(5, 2, 68, 40, -0.11, 4200000, 20, 0.58, 650), (6, 2, 85, 36, -0.11, 4200000, 20, 0.58, 650),
(7, 2, 90, 34, -0.11, 4200000, 20, 0.58, 650), (8, 2, 95, 32, -0.11, 4200000, 20, 0.58, 650);

-- Bitumen: common grades of both kinds (1 = Straßenbaubitumen, 2 = PmB); r, s chosen plainly as above, harder grades stiffer.
INSERT INTO Bitumen VALUES (1, '30/45', 1, 80, -0.12), (2, '50/70', 1, 60, -0.12), (3, '70/100', 1, 45, -0.12),
(4, 'PmB 25/55-55', 2, 50, -0.11), (5, 'PmB 45/80-65', 2, 35, -0.11);

-- Tempzone: the two zones the map legend names; ID 2 is the new-calculation default. Farbe is ARGB with alpha 100.
INSERT INTO Tempzone VALUES (1, 'Temperaturzone I', 1681024200, 50, 'Westen (Vorarlberg, Tirol, Salzburg)'),
(2, 'Temperaturzone II', 1694469120, 50, 'Osten');

-- Tempprofil: chosen plainly. Periods 1..12 are the months; for each zone one row per cm from 0 to Max_hoehe (50),
-- linear from the surface temperatures (h1 = 0) to those at 50 cm. All stay below the 39.9 °C the calculation allows.
WITH RECURSIVE depth(h) AS (SELECT 0 UNION ALL SELECT h + 1 FROM depth WHERE h < 50),
zone(z, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12, b1, b2, b3, b4, b5, b6, b7, b8, b9, b10, b11, b12) AS (VALUES
    (1, -3, -1, 4, 10, 16, 21, 24, 23, 17, 10, 4, -1, 1, 1, 4, 8, 13, 17, 20, 20, 16, 11, 6, 2),
    (2, -1, 1, 7, 13, 20, 25, 29, 28, 21, 13, 6, 1, 2, 3, 6, 11, 16, 20, 23, 23, 19, 13, 8, 4))
INSERT INTO Tempprofil (FID_tempzone, h1, Bemessungstemperatur1, Bemessungstemperatur2, Bemessungstemperatur3, Bemessungstemperatur4,
    Bemessungstemperatur5, Bemessungstemperatur6, Bemessungstemperatur7, Bemessungstemperatur8, Bemessungstemperatur9,
    Bemessungstemperatur10, Bemessungstemperatur11, Bemessungstemperatur12)
SELECT z, h, s1 + (b1 - s1) * h / 50.0, s2 + (b2 - s2) * h / 50.0, s3 + (b3 - s3) * h / 50.0, s4 + (b4 - s4) * h / 50.0,
    s5 + (b5 - s5) * h / 50.0, s6 + (b6 - s6) * h / 50.0, s7 + (b7 - s7) * h / 50.0, s8 + (b8 - s8) * h / 50.0,
    s9 + (b9 - s9) * h / 50.0, s10 + (b10 - s10) * h / 50.0, s11 + (b11 - s11) * h / 50.0, s12 + (b12 - s12) * h / 50.0
FROM zone, depth ORDER BY z, h;

-- TempzonePolygon, TempzonePolygonPoint: the map window the code centres on (lat 46.3..49.1, lng 9.4..17.2),
-- split plainly at longitude 13.5: zone I to the west, zone II to the east. Points in ring order.
INSERT INTO TempzonePolygon VALUES (1, 1), (2, 2);
INSERT INTO TempzonePolygonPoint VALUES (1, 1, 46.3, 9.4), (2, 1, 49.1, 9.4), (3, 1, 49.1, 13.5), (4, 1, 46.3, 13.5),
(5, 2, 46.3, 13.5), (6, 2, 49.1, 13.5), (7, 2, 49.1, 17.2), (8, 2, 46.3, 17.2);

-- TempzoneOrt: state capitals with their coordinates, each in the zone whose polygon holds it.
INSERT INTO TempzoneOrt VALUES
(1, 1, 'Vorarlberg', 'Bregenz', 47.5031, 9.7471), (2, 1, 'Tirol', 'Innsbruck', 47.2692, 11.4041),
(3, 1, 'Salzburg', 'Salzburg', 47.8095, 13.0550), (4, 2, 'Oberösterreich', 'Linz', 48.3069, 14.2858),
(5, 2, 'Kärnten', 'Klagenfurt', 46.6249, 14.3050), (6, 2, 'Steiermark', 'Graz', 47.0707, 15.4395),
(7, 2, 'Niederösterreich', 'St. Pölten', 48.2047, 15.6256), (8, 2, 'Wien', 'Wien', 48.2082, 16.3738),
(9, 2, 'Burgenland', 'Eisenstadt', 47.8457, 16.5233);

-- Fahrzeug: a plain catalogue, gross weights in kN as a mix of an empty (g1, mu1, sigma1) and a loaded (g2, mu2, sigma2) normal
-- distribution. ID 1 is the default vehicle the code names ("SLW", 100 % of the 4+-axle group); Haeufigkeit_gruppe is the
-- share in percent within the axle group. Gewichtsbereich_start/_ende as CalculationQ.CalcQ finds them; Icon is a blank image.
INSERT INTO Fahrzeug (ID_fahrzeug, Bezeichnung, Anmerkung, g1, g2, mu1, mu2, sigma1, sigma2, Gewichtsbereich_start, Gewichtsbereich_ende, Haeufigkeit_gruppe) VALUES
(1, 'SLW', 'Sattelzug, 5 Achsen', 0.3, 0.7, 150, 380, 20, 40, 114, 468, 100),
(2, 'Lkw 2 Achsen', NULL, 0.4, 0.6, 70, 150, 10, 20, 51, 193, 70),
(3, 'Bus', NULL, 0.5, 0.5, 120, 160, 10, 15, 100, 191, 30),
(4, 'Lkw 3 Achsen', NULL, 0.3, 0.7, 110, 240, 15, 30, 83, 306, 100);
UPDATE Fahrzeug SET Icon = X'89504E470D0A1A0A0000000D4948445200000020000000200806000000737A7AF40000001A4944415478DAEDC101010000008220FFAF6E484001000000EF0610200001C9B5C3B10000000049454E44AE426082';

-- FahrzeugAchse: axle load = a·Gesamtgewicht + b, the a of each vehicle summing to 1 (b = 0); positions in m from the front axle.
INSERT INTO FahrzeugAchse (FID_fahrzeug, Nummer, a, b, Achspos_min, Achspos_max) VALUES
(1, 1, 0.15, 0, 0, 0), (1, 2, 0.25, 0, 3.6, 3.9), (1, 3, 0.2, 0, 9.8, 11.0), (1, 4, 0.2, 0, 11.1, 12.3), (1, 5, 0.2, 0, 12.4, 13.6),
(2, 1, 0.35, 0, 0, 0), (2, 2, 0.65, 0, 4.0, 5.0),
(3, 1, 0.35, 0, 0, 0), (3, 2, 0.65, 0, 5.5, 6.5),
(4, 1, 0.25, 0, 0, 0), (4, 2, 0.375, 0, 4.0, 4.6), (4, 3, 0.375, 0, 5.3, 6.0);

-- FahrzeugGesamtgewicht: the classes CalculationQ.CalcQ makes from each vehicle's distribution with an interval of 20 kN
-- (q summing to 1), and the loads CalculationQ.CalculateAchslast gives them ((a·G + b)/2000, NULL past the last axle).
INSERT INTO FahrzeugGesamtgewicht VALUES
(1, 1, 114, 0.0107790957, 0.00855, 0.01425, 0.0114, 0.0114, 0.0114),
(2, 1, 124, 0.0527775241, 0.0093, 0.0155, 0.0124, 0.0124, 0.0124),
(3, 1, 144, 0.1102212986, 0.0108, 0.018, 0.0144, 0.0144, 0.0144),
(4, 1, 164, 0.0917012717, 0.0123, 0.0205, 0.0164, 0.0164, 0.0164),
(5, 1, 184, 0.0303509374, 0.0138, 0.023, 0.0184, 0.0184, 0.0184),
(6, 1, 204, 0.0039753677, 0.0153, 0.0255, 0.0204, 0.0204, 0.0204),
(7, 1, 224, 0.0002822851, 0.0168, 0.028, 0.0224, 0.0224, 0.0224),
(8, 1, 244, 0.0004836363, 0.0183, 0.0305, 0.0244, 0.0244, 0.0244),
(9, 1, 264, 0.0022457952, 0.0198, 0.033, 0.0264, 0.0264, 0.0264),
(10, 1, 284, 0.0082271133, 0.0213, 0.0355, 0.0284, 0.0284, 0.0284),
(11, 1, 304, 0.0235857024, 0.0228, 0.038, 0.0304, 0.0304, 0.0304),
(12, 1, 324, 0.0529203273, 0.0243, 0.0405, 0.0324, 0.0324, 0.0324),
(13, 1, 344, 0.0929419226, 0.0258, 0.043, 0.0344, 0.0344, 0.0344),
(14, 1, 364, 0.1277753378, 0.0273, 0.0455, 0.0364, 0.0364, 0.0364),
(15, 1, 384, 0.1375138405, 0.0288, 0.048, 0.0384, 0.0384, 0.0384),
(16, 1, 404, 0.115854764, 0.0303, 0.0505, 0.0404, 0.0404, 0.0404),
(17, 1, 424, 0.0764081862, 0.0318, 0.053, 0.0424, 0.0424, 0.0424),
(18, 1, 444, 0.0394458516, 0.0333, 0.0555, 0.0444, 0.0444, 0.0444),
(19, 1, 461, 0.0225097424, 0.034575, 0.057625, 0.0461, 0.0461, 0.0461),
(20, 2, 51, 0.0114868466, 0.008925, 0.016575, NULL, NULL, NULL),
(21, 2, 61, 0.2044677337, 0.010675, 0.019825, NULL, NULL, NULL),
(22, 2, 81, 0.1778529733, 0.014175, 0.026325, NULL, NULL, NULL),
(23, 2, 101, 0.0215370191, 0.017675, 0.032825, NULL, NULL, NULL),
(24, 2, 121, 0.0872891029, 0.021175, 0.039325, NULL, NULL, NULL),
(25, 2, 141, 0.2093296079, 0.024675, 0.045825, NULL, NULL, NULL),
(26, 2, 161, 0.1999212827, 0.028175, 0.052325, NULL, NULL, NULL),
(27, 2, 181, 0.0760061046, 0.031675, 0.058825, NULL, NULL, NULL),
(28, 2, 192, 0.0121093292, 0.0336, 0.0624, NULL, NULL, NULL),
(29, 3, 100, 0.0113909016, 0.0175, 0.0325, NULL, NULL, NULL),
(30, 3, 110, 0.2405242887, 0.01925, 0.03575, NULL, NULL, NULL),
(31, 3, 130, 0.2823153536, 0.02275, 0.04225, NULL, NULL, NULL),
(32, 3, 150, 0.2157536205, 0.02625, 0.04875, NULL, NULL, NULL),
(33, 3, 170, 0.2044102253, 0.02975, 0.05525, NULL, NULL, NULL),
(34, 3, 185, 0.0456056104, 0.032375, 0.060125, NULL, NULL, NULL),
(35, 4, 83, 0.010779154, 0.010375, 0.015562, 0.015562, NULL, NULL),
(36, 4, 93, 0.0853333377, 0.011625, 0.017438, 0.017438, NULL, NULL),
(37, 4, 113, 0.1460024746, 0.014125, 0.021188, 0.021188, NULL, NULL),
(38, 4, 133, 0.0541422409, 0.016625, 0.024938, 0.024938, NULL, NULL),
(39, 4, 153, 0.0072750839, 0.019125, 0.028688, 0.028688, NULL, NULL),
(40, 4, 173, 0.0165691305, 0.021625, 0.032438, 0.032438, NULL, NULL),
(41, 4, 193, 0.0560065775, 0.024125, 0.036187, 0.036187, NULL, NULL),
(42, 4, 213, 0.123721236, 0.026625, 0.039938, 0.039938, NULL, NULL),
(43, 4, 233, 0.178050251, 0.029125, 0.043687, 0.043687, NULL, NULL),
(44, 4, 253, 0.1669726094, 0.031625, 0.047438, 0.047438, NULL, NULL),
(45, 4, 273, 0.1020309944, 0.034125, 0.051187, 0.051187, NULL, NULL),
(46, 4, 293, 0.0406118157, 0.036625, 0.054938, 0.054938, NULL, NULL),
(47, 4, 304, 0.0125050944, 0.038, 0.057, 0.057, NULL, NULL);

COMMIT;
