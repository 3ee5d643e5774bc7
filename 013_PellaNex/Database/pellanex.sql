-- PellaNex.dat: the tables the programs read and write, and the reference data a fresh install holds.
-- The build runs this script through sqlite3 to make bin/pellanex.dat when that file is absent; the
-- programs open it through the Jet stand-in in stubs/OleDb.
-- Column order matters: the code reads some tables with SELECT * by position (ExpenseGlobals, Currency,
-- CurrenciesRates, Notes) and inserts into Trips and Passengers with VALUES and no column list.
-- Types: TEXT for Jet Text and Memo, YESNO for Yes/No, INT for Long Integer, DOUBLE for Double. Jet
-- Date/Time columns are TEXT, since the code writes and reads dates as text in the current culture.
BEGIN;

-- Itineraries and expense reports: one row per .wmi / expense file, by path.
CREATE TABLE Trips (TripId TEXT PRIMARY KEY, isSync YESNO DEFAULT False, Path TEXT, isDelete YESNO DEFAULT False,
  LastCountryCode TEXT, LastCityId TEXT, LastDateTime TEXT, ExpenseId TEXT);
CREATE TABLE Expenses (ExpenseId TEXT PRIMARY KEY, isSync YESNO DEFAULT False, Path TEXT, isDelete YESNO DEFAULT False,
  LastDateTime TEXT);
CREATE TABLE ExpenseItemsDeleted (ExpenseID TEXT, ExpenseItemID TEXT, Version INT, DeletedDate TEXT,
  PRIMARY KEY (ExpenseID, ExpenseItemID));
CREATE TABLE TripsAndPassengers (TripId TEXT, PassengerId TEXT);
CREATE TABLE Passengers (
  PassengerId TEXT PRIMARY KEY, FirstName TEXT, MiddleName TEXT, LastName TEXT, Company TEXT, JobTitle TEXT,
  HomePhone TEXT, BusinessPhone TEXT, Mobile TEXT, EmailAddress TEXT, BusinessCountryName TEXT, BusinessState TEXT,
  BusinessCityName TEXT, BusinessAddress TEXT, BusinessZip TEXT, HomeCountryName TEXT, HomeState TEXT,
  HomeCityName TEXT, HomeAddress TEXT, HomeZip TEXT, PassportNumber TEXT, PassportDateOfExpiration TEXT,
  PassportPlaceIssued TEXT, IsImported YESNO DEFAULT False, OutlookKey TEXT, AirlineTravelIsAisle YESNO DEFAULT False,
  AirlineTravelIsWindow YESNO DEFAULT False, AirlineTravelIsBulkhead YESNO DEFAULT False, AirlineTravelIsForward YESNO DEFAULT False,
  AirlineTravelIsCenter YESNO DEFAULT False, AirlineTravelIsRear YESNO DEFAULT False, AirlineTravelPreAssignedOther TEXT,
  AirlineTravelMealIsDiabetic YESNO DEFAULT False, AirlineTravelMealIsFruit YESNO DEFAULT False, AirlineTravelMealIsKosher YESNO DEFAULT False,
  AirlineTravelMealIsVegLactoOvo YESNO DEFAULT False, AirlineTravelMealIsSeafood YESNO DEFAULT False,
  AirlineTravelMealIsVegetarian YESNO DEFAULT False, AirlineTravelFoodOther TEXT, AirlineTravelAmerican TEXT,
  AirlineTravelDelta TEXT, AirlineTravelTWA TEXT, AirlineTravelFlayerOther1 TEXT, AirlineTravelContinental TEXT,
  AirlineTravelNorthwest TEXT, AirlineTravelUnited TEXT, AirlineTravelFlayerOther2 TEXT, HotelIsKingBed YESNO DEFAULT False,
  HotelIsQueenBed YESNO DEFAULT False, HotelIsDoubleBed YESNO DEFAULT False, HotelIsNonSmoking YESNO DEFAULT False,
  HotelIsSmoking YESNO DEFAULT False, HotelSpecialOther TEXT, HotelHilton TEXT, HotelHyatt TEXT, HotelRadisson TEXT,
  HotelSheraton TEXT, HotelHolidayInn TEXT, HotelMarriott TEXT, HotelRamada TEXT, HotelFrequentOther TEXT,
  CarIsLuxury YESNO DEFAULT False, CarIsFullSize YESNO DEFAULT False, CarIsMidSize YESNO DEFAULT False,
  CarIsCompact YESNO DEFAULT False, CarIsEconomy YESNO DEFAULT False, CarIsNonSmoking YESNO DEFAULT False,
  CarSizeOther TEXT, CarAlamo TEXT, CarAvis TEXT, CarBudget TEXT, CarHertz TEXT, CarNational TEXT, CarFrequentOther1 TEXT,
  CarFrequentOther2 TEXT, CarFrequentOther3 TEXT
);

-- Places. GMT_aka_UTC is the offset from UTC in minutes. A DST rule gives week (1-4, 5 = last),
-- day of week (0 = Sunday) and month (1-12) for its start and end; DST adds 60 minutes.
-- WeatherCode is the weather server's code for the city; ISOWeatherCodes maps ISO country codes to the
-- server's country codes.
CREATE TABLE Countries (CountryCode TEXT PRIMARY KEY, CountryName TEXT);
CREATE TABLE Cities (WeatherCode TEXT, CityName TEXT, ActivityCode YESNO DEFAULT False, CityId TEXT PRIMARY KEY,
  CountryCode TEXT, GMT_aka_UTC INT DEFAULT 0, IsDST YESNO DEFAULT False, StartWeekNumber INT DEFAULT 0,
  StartDayOfWeekNumber INT DEFAULT 0, StartMonthNumber INT DEFAULT 0, EndWeekNumber INT DEFAULT 0,
  EndDayNumber INT DEFAULT 0, EndMonthNumber INT DEFAULT 0, State TEXT);
CREATE TABLE ISOWeatherCodes (CountryCode TEXT PRIMARY KEY, WeatherCountryCode TEXT);
CREATE TABLE Airports (AirportId TEXT PRIMARY KEY, AirportName TEXT, AirportCode TEXT, CityId TEXT, CountryCode TEXT);

INSERT INTO Countries VALUES ('US','United States'), ('CA','Canada'), ('MX','Mexico'), ('GB','United Kingdom'),
  ('FR','France'), ('DE','Germany'), ('IT','Italy'), ('ES','Spain'), ('NL','Netherlands'), ('CH','Switzerland'),
  ('IL','Israel'), ('IN','India'), ('JP','Japan'), ('AU','Australia');
INSERT INTO ISOWeatherCodes VALUES ('US','US'), ('CA','CA'), ('MX','MX'), ('GB','UK'), ('FR','FR'), ('DE','GM'),
  ('IT','IT'), ('ES','SP'), ('NL','NL'), ('CH','SZ'), ('IL','IS'), ('IN','IN'), ('JP','JA'), ('AU','AS');
INSERT INTO Cities VALUES
  ('USNY0996','New York',True,'US001','US',-300,True,2,0,3,1,0,11,'NY'),
  ('USCA0638','Los Angeles',True,'US002','US',-480,True,2,0,3,1,0,11,'CA'),
  ('USIL0225','Chicago',True,'US003','US',-360,True,2,0,3,1,0,11,'IL'),
  ('USCA0987','San Francisco',True,'US004','US',-480,True,2,0,3,1,0,11,'CA'),
  ('USDC0001','Washington',True,'US005','US',-300,True,2,0,3,1,0,11,'DC'),
  ('USMA0046','Boston',True,'US006','US',-300,True,2,0,3,1,0,11,'MA'),
  ('CAXX0504','Toronto',True,'CA001','CA',-300,True,2,0,3,1,0,11,'ON'),
  ('MXDF0132','Mexico City',True,'MX001','MX',-360,False,0,0,0,0,0,0,''),
  ('UKXX0085','London',True,'GB001','GB',0,True,5,0,3,5,0,10,''),
  ('FRXX0076','Paris',True,'FR001','FR',60,True,5,0,3,5,0,10,''),
  ('GMXX0007','Berlin',True,'DE001','DE',60,True,5,0,3,5,0,10,''),
  ('GMXX0040','Frankfurt',True,'DE002','DE',60,True,5,0,3,5,0,10,''),
  ('ITXX0067','Rome',True,'IT001','IT',60,True,5,0,3,5,0,10,''),
  ('SPXX0050','Madrid',True,'ES001','ES',60,True,5,0,3,5,0,10,''),
  ('NLXX0002','Amsterdam',True,'NL001','NL',60,True,5,0,3,5,0,10,''),
  ('SZXX0033','Zurich',True,'CH001','CH',60,True,5,0,3,5,0,10,''),
  ('ISXX0026','Tel Aviv',True,'IL001','IL',120,True,5,5,3,5,0,10,''),
  ('ISXX0010','Jerusalem',True,'IL002','IL',120,True,5,5,3,5,0,10,''),
  ('INXX0096','Mumbai',True,'IN001','IN',330,False,0,0,0,0,0,0,''),
  ('JAXX0085','Tokyo',True,'JP001','JP',540,False,0,0,0,0,0,0,''),
  ('ASXX0112','Sydney',True,'AU001','AU',600,True,1,0,10,1,0,4,'NSW');
INSERT INTO Airports VALUES
  ('JFK','John F. Kennedy International','JFK','US001','US'), ('LGA','LaGuardia','LGA','US001','US'),
  ('LAX','Los Angeles International','LAX','US002','US'), ('ORD','O''Hare International','ORD','US003','US'),
  ('SFO','San Francisco International','SFO','US004','US'), ('IAD','Washington Dulles International','IAD','US005','US'),
  ('DCA','Ronald Reagan Washington National','DCA','US005','US'), ('BOS','Logan International','BOS','US006','US'),
  ('YYZ','Toronto Pearson International','YYZ','CA001','CA'), ('MEX','Mexico City International','MEX','MX001','MX'),
  ('LHR','London Heathrow','LHR','GB001','GB'), ('LGW','London Gatwick','LGW','GB001','GB'),
  ('CDG','Paris Charles de Gaulle','CDG','FR001','FR'), ('ORY','Paris Orly','ORY','FR001','FR'),
  ('BER','Berlin Brandenburg','BER','DE001','DE'), ('FRA','Frankfurt am Main','FRA','DE002','DE'),
  ('FCO','Rome Fiumicino','FCO','IT001','IT'), ('MAD','Madrid Barajas','MAD','ES001','ES'),
  ('AMS','Amsterdam Schiphol','AMS','NL001','NL'), ('ZRH','Zurich','ZRH','CH001','CH'),
  ('TLV','Ben Gurion','TLV','IL001','IL'), ('BOM','Chhatrapati Shivaji Maharaj International','BOM','IN001','IN'),
  ('HND','Tokyo Haneda','HND','JP001','JP'), ('NRT','Tokyo Narita','NRT','JP001','JP'),
  ('SYD','Sydney Kingsford Smith','SYD','AU001','AU');

-- Companies offered in the itinerary item forms.
CREATE TABLE Airlines (AirlineId TEXT PRIMARY KEY, AirlineName TEXT, AirlineCode TEXT, Website TEXT);
CREATE TABLE Hotels (HotelName TEXT, HotelId TEXT PRIMARY KEY, Website TEXT);
CREATE TABLE CarRents (CarRentId TEXT PRIMARY KEY, CarRentName TEXT, Website TEXT);
CREATE TABLE Trains (TrainId TEXT PRIMARY KEY, TrainName TEXT);
CREATE TABLE Cruises (CruiseId TEXT PRIMARY KEY, CruiseName TEXT);
INSERT INTO Airlines (AirlineId, AirlineName, AirlineCode) VALUES ('AA','American Airlines','AA'), ('DL','Delta Air Lines','DL'), ('UA','United Airlines','UA'),
  ('AC','Air Canada','AC'), ('AM','Aeromexico','AM'), ('BA','British Airways','BA'), ('AF','Air France','AF'),
  ('LH','Lufthansa','LH'), ('AZ','ITA Airways','AZ'), ('IB','Iberia','IB'), ('KL','KLM','KL'), ('LX','Swiss','LX'),
  ('LY','El Al','LY'), ('AI','Air India','AI'), ('JL','Japan Airlines','JL'), ('NH','All Nippon Airways','NH'),
  ('QF','Qantas','QF');
INSERT INTO Hotels (HotelName, HotelId) VALUES ('Hilton','H01'), ('Hyatt','H02'), ('Radisson','H03'), ('Sheraton','H04'), ('Holiday Inn','H05'),
  ('Marriott','H06'), ('Ramada','H07'), ('Best Western','H08'), ('InterContinental','H09'), ('Novotel','H10'),
  ('Westin','H11');
INSERT INTO CarRents (CarRentId, CarRentName) VALUES ('C01','Alamo'), ('C02','Avis'), ('C03','Budget'), ('C04','Hertz'), ('C05','National'),
  ('C06','Enterprise'), ('C07','Europcar'), ('C08','Sixt'), ('C09','Thrifty'), ('C10','Dollar');
-- Their websites, the links of the travel information lists.
UPDATE Airlines SET Website = 'http://www.' || CASE AirlineId WHEN 'AA' THEN 'aa.com' WHEN 'DL' THEN 'delta.com'
  WHEN 'UA' THEN 'united.com' WHEN 'AC' THEN 'aircanada.com' WHEN 'AM' THEN 'aeromexico.com' WHEN 'BA' THEN 'britishairways.com'
  WHEN 'AF' THEN 'airfrance.com' WHEN 'LH' THEN 'lufthansa.com' WHEN 'AZ' THEN 'ita-airways.com' WHEN 'IB' THEN 'iberia.com'
  WHEN 'KL' THEN 'klm.com' WHEN 'LX' THEN 'swiss.com' WHEN 'LY' THEN 'elal.com' WHEN 'AI' THEN 'airindia.com'
  WHEN 'JL' THEN 'jal.co.jp' WHEN 'NH' THEN 'ana.co.jp' WHEN 'QF' THEN 'qantas.com' END;
UPDATE Hotels SET Website = 'http://www.' || CASE HotelId WHEN 'H01' THEN 'hilton.com' WHEN 'H02' THEN 'hyatt.com'
  WHEN 'H03' THEN 'radissonhotels.com' WHEN 'H04' THEN 'sheraton.com' WHEN 'H05' THEN 'holidayinn.com' WHEN 'H06' THEN 'marriott.com'
  WHEN 'H07' THEN 'ramada.com' WHEN 'H08' THEN 'bestwestern.com' WHEN 'H09' THEN 'ihg.com' WHEN 'H10' THEN 'novotel.com'
  WHEN 'H11' THEN 'westin.com' END;
UPDATE CarRents SET Website = 'http://www.' || lower(CarRentName) || '.com' WHERE CarRentId <> 'C05';
UPDATE CarRents SET Website = 'http://www.nationalcar.com' WHERE CarRentId = 'C05';
INSERT INTO Trains VALUES ('T01','Amtrak'), ('T02','VIA Rail'), ('T03','Eurostar'), ('T04','SNCF'), ('T05','Deutsche Bahn'),
  ('T06','Trenitalia'), ('T07','Renfe'), ('T08','SBB'), ('T09','Israel Railways'), ('T10','JR Central');
INSERT INTO Cruises VALUES ('R01','Carnival Cruise Line'), ('R02','Royal Caribbean'), ('R03','Norwegian Cruise Line'),
  ('R04','Princess Cruises'), ('R05','Celebrity Cruises'), ('R06','Holland America Line'), ('R07','MSC Cruises'),
  ('R08','Costa Cruises'), ('R09','Cunard');

-- Times of day offered in the item forms, every half hour, in the four clock formats.
CREATE TABLE Hours (Hours12NoL0 TEXT, Hours24NoL0 TEXT, Hours12L0 TEXT, Hours24L0 TEXT);
INSERT INTO Hours WITH RECURSIVE m(x) AS (SELECT 0 UNION ALL SELECT x + 30 FROM m WHERE x < 1410)
  SELECT printf('%d:%02d %s', (x / 60 + 11) % 12 + 1, x % 60, CASE WHEN x < 720 THEN 'AM' ELSE 'PM' END),
    printf('%d:%02d', x / 60, x % 60),
    printf('%02d:%02d %s', (x / 60 + 11) % 12 + 1, x % 60, CASE WHEN x < 720 THEN 'AM' ELSE 'PM' END),
    printf('%02d:%02d', x / 60, x % 60) FROM m;

-- Dialing prefixes shown in the lists panel.
CREATE TABLE DialCodesINT (Country TEXT, [Dialing Code] TEXT);
CREATE TABLE DialCodesUSA ([Area Code] TEXT, City TEXT, State TEXT);
INSERT INTO DialCodesINT VALUES ('Australia','61'), ('Canada','1'), ('France','33'), ('Germany','49'), ('India','91'),
  ('Israel','972'), ('Italy','39'), ('Japan','81'), ('Mexico','52'), ('Netherlands','31'), ('Spain','34'),
  ('Switzerland','41'), ('United Kingdom','44'), ('United States','1');
INSERT INTO DialCodesUSA VALUES ('202','Washington','DC'), ('212','New York','NY'), ('213','Los Angeles','CA'),
  ('305','Miami','FL'), ('312','Chicago','IL'), ('404','Atlanta','GA'), ('415','San Francisco','CA'),
  ('617','Boston','MA'), ('702','Las Vegas','NV'), ('713','Houston','TX'), ('206','Seattle','WA'),
  ('214','Dallas','TX');

-- The main window's five weather places and five clocks, by slot; slot 0 is the home city.
CREATE TABLE Weather (WeatherID TEXT, [Index] INT PRIMARY KEY, CityName TEXT, StartDate TEXT,
  HighTemperatureDay1 TEXT, HighTemperatureDay2 TEXT, HighTemperatureDay3 TEXT, HighTemperatureDay4 TEXT, HighTemperatureDay5 TEXT,
  LowTemperatureDay1 TEXT, LowTemperatureDay2 TEXT, LowTemperatureDay3 TEXT, LowTemperatureDay4 TEXT, LowTemperatureDay5 TEXT,
  WeatherCodeDay1 TEXT, WeatherCodeDay2 TEXT, WeatherCodeDay3 TEXT, WeatherCodeDay4 TEXT, WeatherCodeDay5 TEXT,
  LastSamServerQueryDate TEXT);
CREATE TABLE WeatherLookup (WeatherCode TEXT PRIMARY KEY, DescriptionID TEXT, IconName TEXT);
CREATE TABLE WorldClocks (ClockIndex INT PRIMARY KEY, CityId TEXT);
INSERT INTO Weather (WeatherID, [Index], CityName) VALUES ('USNY0996',0,'New York'), ('UKXX0085',1,'London'),
  ('FRXX0076',2,'Paris'), ('JAXX0085',3,'Tokyo'), ('ISXX0026',4,'Tel Aviv');
INSERT INTO WorldClocks VALUES (0,'US001'), (1,'GB001'), (2,'FR001'), (3,'JP001'), (4,'AU001');
-- The weather server's condition codes: the text (a key of the program's string table) and the icon
-- (PellaNex.Images.WeatherIcons.<IconName>); 3800 stands for a day with no forecast.
INSERT INTO WeatherLookup VALUES ('32','strWeatherSunny','Sunny.gif'), ('30','strWeatherPartlyCloudy','PartlyCloudy.gif'),
  ('28','strWeatherMostlyCloudy','MostlyCloudy.gif'), ('26','strWeatherCloudy','Cloudy.gif'), ('11','strWeatherShowers','Showers.gif'),
  ('12','strWeatherRain','Rain.gif'), ('14','strWeatherLightSnow','LightSnow.gif'), ('16','strWeatherSnow','Snow.gif'),
  ('3800','strWeatherNotAvailable','NotAvailable.gif');

-- Expenses. Currency rates are units per US dollar; the program replaces them when it downloads rates.
-- Categories keep this order: the code picks Transport, Lodging and Other by position (0, 2, 4).
CREATE TABLE Currency (ISOcode TEXT, CountryCode TEXT, fullNamePlusIso TEXT, CurrencySymbol TEXT,
  PRIMARY KEY (ISOcode, CountryCode));
CREATE TABLE CurrenciesRates (IsoCode TEXT PRIMARY KEY, Rate DOUBLE DEFAULT 1);
CREATE TABLE Categories (ID INT PRIMARY KEY, Name TEXT);
CREATE TABLE SubCategories (ID INT PRIMARY KEY, CategoryID INT, Name TEXT);
CREATE TABLE Notes (CategoryID INT, Note TEXT);
CREATE TABLE ExpenseColumnsStatus (ExpenseColumnIndex INT PRIMARY KEY, ExpenseColumnStatus INT);
INSERT INTO Currency VALUES ('USD','US','US Dollar (USD)','$'), ('CAD','CA','Canadian Dollar (CAD)','C$'),
  ('MXN','MX','Mexican Peso (MXN)','Mex$'), ('GBP','GB','British Pound (GBP)','£'), ('EUR','FR','Euro - France (EUR)','€'),
  ('EUR','DE','Euro - Germany (EUR)','€'), ('EUR','IT','Euro - Italy (EUR)','€'), ('EUR','ES','Euro - Spain (EUR)','€'),
  ('EUR','NL','Euro - Netherlands (EUR)','€'), ('CHF','CH','Swiss Franc (CHF)','CHF'), ('ILS','IL','Israeli New Shekel (ILS)','₪'),
  ('INR','IN','Indian Rupee (INR)','₹'), ('JPY','JP','Japanese Yen (JPY)','¥'), ('AUD','AU','Australian Dollar (AUD)','A$');
INSERT INTO CurrenciesRates VALUES ('USD',1), ('CAD',1.37), ('MXN',18.5), ('GBP',0.79), ('EUR',0.92), ('CHF',0.88),
  ('ILS',3.7), ('INR',83.5), ('JPY',150), ('AUD',1.52);
INSERT INTO Categories VALUES (1,'Transport'), (2,'Food'), (3,'Lodging'), (4,'Mileage'), (5,'Other');
INSERT INTO SubCategories VALUES (1,1,'Flight'), (2,1,'Rental'), (3,1,'Public'), (4,1,'Taxi'), (5,1,'Parking'),
  (6,1,'Other'), (7,2,'Breakfast'), (8,2,'Lunch'), (9,2,'Dinner'), (10,2,'Other'), (11,3,'Hotel'), (12,3,'Other'),
  (13,4,'Private car'), (14,5,'Phone'), (15,5,'Internet'), (16,5,'Tips'), (17,5,'Entertainment'), (18,5,'Other');
-- Status per expense grid column: 0 hidden, 1 visible, 2 fixed. The column chooser leaves out the
-- first (the icon, always shown) and the last (the report's id, kept hidden).
INSERT INTO ExpenseColumnsStatus VALUES (0,2), (1,1), (2,1), (3,1), (4,1), (5,1), (6,0);

-- Single-row settings; the code updates them with no WHERE. Column order is the code's enum order.
CREATE TABLE ExpenseGlobals (HomeCurrencyIsoCode TEXT, MileageReimbursmentCurrencyIsoCode TEXT,
  MileageReimbursmentValue INT DEFAULT 0, IncludeNonReimbursmentItems YESNO, DisplayTripBudget YESNO,
  AutoGenerateExpenseReport YESNO, AutoGenerateHotels YESNO, AutoGenerateFlights YESNO, AutoGenerateCarRental YESNO,
  AutoGenerateMeetings YESNO, AutoGenerateCruise YESNO, AutoGenerateTrain YESNO, CurrenciesLastUpdtaeDate TEXT,
  HomeCurrencyCountryCode TEXT, LastExpenseItemCategory TEXT, LastExpenseItemSubCategory TEXT,
  LastExpenseItemCurrencyIsoCode TEXT, LastExpenseItemCurrencyCountryCode TEXT, LastDailyBudgetAmount DOUBLE,
  LastDailyBudgetCurrencyIsoCode TEXT, CurrencyIsoCodeBase TEXT, CurrencyValueBase DOUBLE,
  CurrencyIsoCode1 TEXT, CurrencyValue1 DOUBLE, CurrencyIsoCode2 TEXT, CurrencyValue2 DOUBLE,
  CurrencyIsoCode3 TEXT, CurrencyValue3 DOUBLE, CurrencyIsoCode4 TEXT, CurrencyValue4 DOUBLE,
  CurrencyIsoCode5 TEXT, CurrencyValue5 DOUBLE, EmployeeNameForExcelReport TEXT, EmployeeTitleForExcelReport TEXT,
  CompanyNameForExcelReport TEXT, DepartmentNameForExcelReport TEXT, ManagerNameForExcelReport TEXT,
  IncludeTripAllowance YESNO, CurrencyCountryCode1 TEXT, CurrencyCountryCode2 TEXT, CurrencyCountryCode3 TEXT,
  CurrencyCountryCode4 TEXT, CurrencyCountryCode5 TEXT, CurrencyCountryCodeBase TEXT);
INSERT INTO ExpenseGlobals VALUES ('USD','USD',0, False,False, False,True,True,True,True,True,True, NULL,
  'US','Transport','Flight','USD','US',0,'USD', 'USD',1, 'EUR',1, 'GBP',1, 'JPY',1, 'CAD',1, 'ILS',1,
  '','','','','', False, 'FR','GB','JP','CA','IL','US');

-- Application settings as a fresh install holds them: in trial, never entered, no activation code, no
-- tray icon (with one, closing the main window only hides it).
CREATE TABLE Global (NumOfEntersToApp INT DEFAULT 0, HowMuchDaysAppCanWork INT DEFAULT 0, HomeCityId TEXT,
  HomeCountryCode TEXT, IsSyncAlready YESNO DEFAULT False, TemperatureScale TEXT, WidthLeftPanelInPixels INT,
  LastOpenedTrip TEXT, ApplicationStartDate TEXT, CreatorId TEXT, IsTaskBarShow YESNO DEFAULT False,
  IsUpgrade YESNO DEFAULT False, CreatorName TEXT, CreatorEmail TEXT, IsInTrial YESNO DEFAULT True,
  ActivationCode TEXT, ApplicationPassword TEXT, ApplicationUserName TEXT, Domain TEXT, Host TEXT, Password TEXT,
  Port INT, UseAutentication YESNO DEFAULT False, UseProxy YESNO DEFAULT False, UserName TEXT,
  LastOpenedExpense TEXT, OnlineUpdates INT DEFAULT 0, IsShowBaloon YESNO DEFAULT False, LeftPanelKind INT DEFAULT 0,
  IsMaximized YESNO DEFAULT False, FormWidthInPixels INT DEFAULT 0, FormHeightInPixels INT DEFAULT 0, CurrentListView TEXT);
INSERT INTO Global (NumOfEntersToApp, HowMuchDaysAppCanWork, HomeCityId, HomeCountryCode, TemperatureScale,
  WidthLeftPanelInPixels, IsTaskBarShow, IsInTrial) VALUES (0, 30, 'US001', 'US', 'f', 200, False, True);

COMMIT;
