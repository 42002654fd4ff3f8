/*
 * Declares a flat table of compile-time constants: integer codes in the first block and display
 * strings in the second. A code and a string belong together only because their identifiers share
 * a stem, as in Action and ActionName; nothing in the class links them, checks a range, or maps
 * one to the other. Any lookup between them has to be written by the caller, for example with the
 * codes as switch case labels, which const values allow. Because every member is const, its value
 * is copied into each compiled caller, so changing one means rebuilding every assembly that reads
 * it.
 */
using System;
namespace ixraLio
{
    /// <summary>
    /// Declared as an ordinary public class rather than a static one, so the compiler supplies a
    /// public parameterless constructor. An instance made with it carries nothing, because a const
    /// member is implicitly static and belongs to the type. Members are read through the type name;
    /// for example, dystrybutorzy.Incom becomes the literal 10 at each place it is used.
    /// </summary>
    public class dystrybutorzy
    {
        /// <summary>
        /// Codes 1 and 2 open the list, the third declaration jumps to 10, and the ones after it
        /// resume at 4. Declaration order therefore does not follow numeric order, and no constant
        /// in the class holds the value 3. A loop over a numeric range starting at 1 meets that
        /// value with no named constant behind it.
        /// </summary>
        public const int Action = 1;
        public const int Pronox = 2;
        /// <summary>
        /// Incom is declared third but holds 10. Bajtel further down takes 11, so no later code
        /// reuses 10. If two constants were given the same value, a switch listing both as case
        /// labels would fail to compile with a duplicate-label error. A new code is therefore
        /// easiest to keep unique by taking a value above the current highest one, not a gap near
        /// its neighbours in the source.
        /// </summary>
        public const int Incom = 10;
        public const int AB = 4;
        public const int Agawa = 5;
        public const int NTT = 6;
        public const int Platon = 7;
        public const int Kontri = 8;
        public const int Azymut = 9;
        /// <summary>
        /// From this line to the end of the integer block, each declaration is one higher than the
        /// one before it, except for two adjacent pairs further down whose values are swapped.
        /// Bajtel at 11 continues from Azymut at 9, with 10 already taken by Incom above.
        /// </summary>
        public const int Bajtel = 11;
        public const int PartnerTelekom = 12;
        public const int Mix = 13;
        public const int Technaco = 14;
        public const int Matterhorn = 15;
        /// <summary>
        /// Techdata has no string constant with a matching stem in the second block, and neither do
        /// ILC, Veracomp, Platinet and several others. A caller that needs display text for every
        /// code must handle codes without text itself, because this class offers no fallback.
        /// </summary>
        public const int Techdata = 16;
        public const int Fen = 17;
        public const int VMP = 18;
        public const int NextoAPI = 19;
        public const int Rocktopia = 20;
        public const int Hama = 21;
        public const int Yamo = 22;
        /// <summary>
        /// The string constant that shares this stem is SubiektName, not SubiektGTName. Appending
        /// Name to a code identifier therefore does not find the text for every entry, whether the
        /// search is by hand or by reflection over field names.
        /// </summary>
        public const int SubiektGT = 23;
        public const int ILC = 24;
        public const int KamSoft = 25;
        public const int Veracomp = 26;
        public const int Comes = 27;
        public const int Platinet = 28;
        public const int Perfumesco = 29;
        public const int Impakt = 30;
        public const int CentrumBielizny = 31;
        public const int QuanoVel = 32;
        public const int Asbis = 33;
        public const int MadTech = 34;
        public const int Komsa = 35;
        public const int WIKR = 36;
        public const int iSource = 37;
        public const int Olesiejuk = 38;
        public const int Helion = 39;
        public const int Polcan = 40;
        public const int Wimal = 41;
        public const int ExtremMem = 42;
        public const int AudioBook = 43;
        public const int Libra = 44;
        public const int Rekman = 45;
        public const int Bard = 46;
        public const int Imperator = 47;
        public const int Onepress = 48;
        public const int Monaco = 49;
        public const int AzymutEbooki = 50;
        public const int CSI = 51;
        public const int EET = 52;
        public const int FToys = 53;
        public const int YourNewStyle = 54;
        public const int SexyCiuszki = 55;
        public const int Onyks = 56;
        public const int HurtowniaOlenka = 57;
        public const int MaxComputers = 58;
        public const int Ropla = 59;
        public const int RallyShop = 60;
        public const int RacingStreet = 61;
        public const int Nife = 62;
        public const int TopClassic = 63;
        public const int PixmaniaPro = 64;
        public const int Dictum = 65;
        public const int Greg = 66;
        public const int Difin = 67;
        public const int Giga = 68;
        public const int Jubiler = 69;
        public const int HurtowniaZegarkow = 70;
        public const int BTconsulting = 71;
        public const int Proszynski = 72;
        public const int InRock = 73;
        public const int Vesper = 74;
        public const int TimFashion = 75;
        public const int Megabajt = 76;
        public const int Zysk = 77;
        public const int DystrybucjaBHP = 78;
        public const int SuperSiodemka = 79;
        public const int Publicat = 80;
        public const int ForceTop = 81;
        public const int Elnino = 82;
        public const int Dobra28 = 83;
        public const int Sexhurtownia = 84;
        public const int Hurtowniak = 85;
        public const int ChicoChica = 86;
        public const int Sparco = 87;
        public const int ArtGum = 88;
        public const int Anstel = 89;
        public const int Znak = 90;
        public const int TagoGroup = 91;
        public const int Bellona = 92;
        public const int ArtTravel = 93;
        public const int Zalvavo = 94;
        public const int Tech = 95;
        public const int Spokey = 96;
        public const int HurtowniaSportowa = 97;
        public const int Aren = 98;
        public const int G3Poland = 99;
        public const int AxerSport = 100;
        public const int Begamex = 101;
        public const int Agatta = 102;
        public const int NokiaSklepOnline = 103;
        public const int JS = 104;
        public const int MariolaFruwa = 105;
        public const int BeautyFragrance = 106;
        public const int Rodium = 107;
        public const int SnA = 108;
        public const int BDC_Bike = 109;
        public const int TelForceOne = 110;
        public const int Difox = 111;
        public const int MIP = 112;
        /// <summary>
        /// eHurtowniaSportowa (113), HurtowniaSportowa (97) and HurtowniaSportowa_NET (202) are
        /// three separate integer values, not aliases. Data stored under one code is not found by a
        /// comparison against another. Of the three, only eHurtowniaSportowa and
        /// HurtowniaSportowa_NET have string constants with a matching stem.
        /// </summary>
        public const int eHurtowniaSportowa = 113;
        public const int AMPPolska = 114;
        public const int MIZ = 115;
        public const int norreLia = 116;
        public const int MidOceanBrands = 117;
        public const int Sferis = 118;
        public const int Alstor = 119;
        public const int TDF = 120;
        public const int VIAMODA = 121;
        public const int ABC = 122;
        public const int Tabu = 123;
        public const int Ara = 124;
        public const int bagExpress = 125;
        public const int SoftLineCollection = 126;
        public const int TelePart = 127;
        public const int ABCData = 128;
        public const int Corex = 129;
        public const int Komputronik = 130;
        public const int Procook = 131;
        public const int Rebel = 132;
        public const int KlubFitness = 133;
        public const int butyJana = 134;
        public const int Netfox = 135;
        public const int MediaTech = 136;
        public const int SevenPolska = 137;
        public const int THI = 138;
        public const int Wentronic = 139;
        public const int onnshop = 140;
        public const int Morax = 141;
        public const int bluecollection = 142;
        public const int BulletLabelAvenue = 143;
        public const int Promotion_tops = 144;
        public const int Royal_design = 145;
        /// <summary>
        /// C# identifiers are case-sensitive, so brandsdistribution (146) and BrandsDistribution
        /// (348) further down compile as two distinct constants with different values. A lookup by
        /// identifier that ignores case, such as a reflection search with case-insensitive binding,
        /// would find both. Only the 348 stem has a string constant in the second block.
        /// </summary>
        public const int brandsdistribution = 146;
        public const int Durable = 147;
        public const int Biella = 148;
        public const int Sonia = 149;
        /// <summary>
        /// The leading underscore exists because a C# identifier cannot start with a digit. Code
        /// that builds identifiers from display text, or the reverse, has to add or strip it. The
        /// same applies to _7Anna and _7AnnaName below.
        /// </summary>
        public const int _4craft = 150;
        public const int Printe = 151;
        public const int Foto7 = 152;
        public const int Gimmik = 153;
        public const int Molos = 154;
        public const int Pierrot = 155;
        public const int Figl = 156;
        public const int Katrus = 157;
        public const int Maxim = 158;
        public const int Nordevik = 159;
        public const int EroPlace = 160;
        public const int WyspaRozkoszy = 161;
        public const int ZabawkiPanda = 162;
        public const int MBCreations = 163;
        public const int MKSystem = 164;
        public const int EduKids = 165;
        public const int ArtPol = 166;
        public const int LechPol = 167;
        public const int Kolba = 168;
        public const int VOYAGER = 169;
        /// <summary>
        /// VOYAGER_XD holds 170 and VOYAGER holds 169; they are separate codes. Neither has a
        /// string constant with a matching stem, so any display text for them has to come from
        /// outside this class.
        /// </summary>
        public const int VOYAGER_XD = 170;
        public const int Levenhuk = 171;
        public const int SIEWERT = 172;
        public const int API = 173;
        public const int IDG = 174;
        public const int Helkra = 175;
        public const int Proline = 176;
        public const int ImpulsOficyna = 177;
        public const int HurtPol = 178;
        public const int Kserkop = 179;
        public const int LAMA = 180;
        public const int Cooling = 181;
        /// <summary>
        /// MaxComp (182) and MaxComputers (58) are separate codes. Their string partners,
        /// MaxCompName and MaxComputersName, hold different texts, and MaxCompName's text shares no
        /// letters in sequence with its identifier. Text can therefore not be turned back into the
        /// identifier by simple string manipulation.
        /// </summary>
        public const int MaxComp = 182;
        public const int DirtyDiana = 183;
        public const int IFC = 184;
        public const int PlayRoom = 185;
        public const int xPartner = 186;
        public const int NaszeDzieci = 187;
        public const int FotoTip = 188;
        public const int AWNarzedzia = 189;
        public const int Sentiell = 190;
        public const int Kordian = 191;
        public const int dKwadrat = 192;
        public const int WEGA = 193;
        public const int Bajka = 194;
        public const int SilverAG = 195;
        public const int ABE = 196;
        public const int Mishe = 197;
        public const int Gorteks = 198;
        public const int Staviori = 199;
        public const int laAurora = 200;
        public const int Eccelot = 201;
        public const int HurtowniaSportowa_NET = 202;
        public const int Czasnabuty = 203;
        public const int Velo = 204;
        public const int Moe = 205;
        public const int Eplakaty = 206;
        public const int AllToSport = 207;
        public const int Distri = 208;
        public const int TransferMultisortElektronik = 209;
        public const int Nefere = 210;
        public const int EuroTradePL = 211;
        public const int Icecat = 212;
        public const int InfiniteYou = 213;
        public const int Stricker = 214;
        public const int Delta = 215;
        public const int ScalaPlayHouse = 216;
        public const int TubluPL = 217;
        public const int Anp = 218;
        public const int Bartek = 219;
        public const int ComtradePl = 220;
        public const int Tomix = 221;
        public const int Gordon = 222;
        public const int SwiatKolorow = 223;
        public const int EPosciele = 224;
        public const int Wisan = 225;
        public const int AjmSerwis = 226;
        public const int NoweGumy = 227;
        public const int Kanlux = 228;
        public const int Interisz = 229;
        public const int DMTrade = 230;
        public const int StreetSportPl = 231;
        public const int TagoMago = 232;
        public const int MagneticPerfume = 233;
        public const int Kolter = 234;
        public const int BioPlanet = 235;
        public const int Vidis = 236;
        public const int Epicenter24 = 237;
        public const int CentralaZabawek = 238;
        /// <summary>
        /// Tim (239) and TimFashion (75) are different codes, and TimName holds an upper-case text.
        /// A prefix match on the identifier Tim would also hit TimFashion and TimFashionName, so
        /// searches for this entry need the exact identifier.
        /// </summary>
        public const int Tim = 239;
        public const int LAndL = 240;
        public const int Romanetka = 241;
        public const int Magna = 242;
        /// <summary>
        /// SpokeyCz (243) is its own code next to Spokey (96). The two text constants also differ:
        /// SpokeyCzName carries a suffix that SpokeyName lacks. A comparison on display text
        /// therefore tells the two apart.
        /// </summary>
        public const int SpokeyCz = 243;
        public const int Aluro = 244;
        public const int Horn = 245;
        public const int Movano = 246;
        public const int Interhold = 247;
        public const int Aico = 248;
        public const int Dcc = 249;
        public const int Leker = 250;
        public const int MorettiParts = 251;
        public const int Digison = 252;
        public const int Orink = 253;
        public const int B3 = 254;
        public const int Micros = 255;
        public const int Lupoline = 256;
        public const int Numoco = 257;
        public const int Irotor = 258;
        public const int Mada = 259;
        public const int Arti = 260;
        public const int Importa = 261;
        public const int Stachmot = 262;
        public const int BabyhopCeneo = 263;
        /// <summary>
        /// Rodium2 holds 264 and Rodium holds 107. The text constant for this code is spelled
        /// RodiumName2, with the digit after Name, so appending Name to Rodium2 finds nothing. Its
        /// text is also not the same as RodiumName's, which has an extra suffix.
        /// </summary>
        public const int Rodium2 = 264;
        public const int Hjc = 265;
        public const int PartyDeco = 266;
        public const int Kecja = 267;
        public const int Bonito = 268;
        public const int Namaste = 269;
        public const int Adler = 270;
        public const int Bikeman = 271;
        public const int Artimex = 272;
        public const int Satya = 273;
        public const int MultiOffice = 274;
        public const int Duet = 275;
        /// <summary>
        /// SnANowy (276) is a code separate from SnA (108), so records kept under one are not
        /// matched by the other. Its text constant SnANowyName holds display text that does not
        /// contain the identifier's letters.
        /// </summary>
        public const int SnANowy = 276;
        public const int FoxFoto = 277;
        public const int PcMarket = 278;
        public const int Marini = 279;
        public const int Helukabel = 280;
        public const int InterAlnet = 281;
        public const int Axami = 282;
        public const int Kapelanczyk = 283;
        public const int Aspire = 284;
        public const int Coram = 285;
        public const int HurtowniaGalanter = 286;
        public const int Cifra = 287;
        public const int Handlosfera = 288;
        public const int Digitland = 289;
        public const int GoDrive = 290;
        public const int TorebkiHurt = 291;
        public const int ArtB2B = 292;
        public const int Outletwatch = 293;
        public const int Fototechnika = 294;
        public const int Ateneum = 295;
        public const int Axpol = 296;
        public const int Colmec = 297;
        public const int Medikon = 298;
        public const int PBS = 299;
        public const int Karo = 300;
        public const int Cylerio = 301;
        public const int Gatito = 302;
        public const int HurtowniaZegarki = 303;
        public const int Insportline = 304;
        public const int BelvoVo = 305;
        public const int LiviaCorsetti = 306;
        public const int Handlopex = 307;
        public const int Dakine = 308;
        public const int Nefal = 309;
        public const int Bimago = 310;
        public const int Meinl = 311;
        public const int BossofToys = 312;
        public const int Multistore = 313;
        public const int eLazienki = 314;
        public const int markARTUR = 315;
        public const int hurtCrosso = 316;
        public const int NatCom = 317;
        public const int Euromarket = 318;
        public const int Opland = 319;
        public const int Fotomarket = 320;
        public const int Dipol = 321;
        public const int Gwinner = 322;
        public const int SoundTrade = 323;
        /// <summary>
        /// Navio is declared before ActiveShop but holds 325 against ActiveShop's 324. Both values
        /// remain unique and the next line continues correctly. Anything that assumes source order
        /// equals ascending code order, such as a hand-maintained list copied from this block, must
        /// sort by value.
        /// </summary>
        public const int Navio = 325;
        public const int ActiveShop = 324;
        /// <summary>
        /// Bagstar2b (327) and ZoomnJoy (326) are the second swapped pair in this stretch. As with
        /// Navio and ActiveShop, the values stay unique and the run resumes at 328 on the next
        /// line. Only the declaration order is out of numeric sequence.
        /// </summary>
        public const int Bagstar2b = 327;
        public const int ZoomnJoy = 326;
        public const int Kconsult = 328;
        public const int CatShop = 329;
        public const int ScorpioPolska = 330;
        public const int Portwest = 331;
        public const int Bobux = 332;
        public const int Ecoandmore = 333;
        public const int LegSanit = 334;
        public const int Purenergy = 335;
        /// <summary>
        /// BlueCollectionNowy (336) and bluecollection (142) are distinct codes whose identifiers
        /// differ in case as well as suffix. The text bluecollectionName holds is mixed-case, so
        /// its spelling does not match its own identifier's case.
        /// </summary>
        public const int BlueCollectionNowy = 336;
        public const int BMHousing = 337;
        public const int Stilgut = 338;
        public const int SwiatBaterii = 339;
        public const int Draco = 340;
        public const int Topex = 341;
        public const int EasyGifts = 342;
        public const int Remi = 343;
        public const int GoMarket = 344;
        public const int NaturaMed = 345;
        public const int Domus = 346;
        public const int GreenPort24 = 347;
        /// <summary>
        /// BrandsDistribution (348) is the stem that BrandsDistributionName matches exactly. The
        /// lower-case brandsdistribution (146) above has no text of its own. A case-sensitive stem
        /// match pairs this text only with 348.
        /// </summary>
        public const int BrandsDistribution = 348;
        public const int Pulp = 349;
        public const int FNGlob = 350;
        /// <summary>
        /// butyJanaNowy (351) and butyJana (134) are separate codes, each with its own text
        /// constant. butyJanaName holds an upper-case text with a dot, while butyJanaNowyName
        /// repeats its identifier, so the two texts never compare equal.
        /// </summary>
        public const int butyJanaNowy = 351;
        /// <summary>
        /// PortwestNew (352) sits beside Portwest (331) as a distinct value. PortwestNewName and
        /// PortwestName hold different texts, so a text comparison separates the two entries.
        /// </summary>
        public const int PortwestNew = 352;
        public const int Egsm = 353;
        public const int MellaLor = 354;
        public const int DorvaBex = 355;
        public const int Powerbike = 356;
        public const int Pneuhage = 357;
        public const int MyAdventure = 358;
        public const int Ptak = 359;
        public const int Habio = 360;
        public const int BlueShop = 361;
        public const int _7Anna = 362;
        public const int SlodyczeReklamowe = 363;
        public const int Anda = 364;
        public const int elralinRezerwa = 365;
        public const int b2btrade = 366;
        public const int FDDistribution = 367;
        public const int Nitai = 368;
        public const int Megasmyk = 369;
        public const int KidsDepot = 370;
        public const int Togo = 371;
        public const int ShoperCSV = 372;
        public const int Ragaba = 373;
        public const int Aquario = 374;
        public const int Ecarla = 375;
        public const int Nattec = 376;
        public const int Decoking = 377;
        public const int Raven = 378;
        public const int FxMusic = 379;
        public const int Audiostacja = 380;
        public const int ProfessionalMarket = 381;
        public const int AquaNova = 382;
        public const int SuperToys = 383;
        public const int Ramiz = 384;
        public const int Lean = 385;
        public const int Eastend = 386;
        public const int RCPRO = 387;
        /// <summary>
        /// Greencell and Studyjne are a swapped pair: 389 is declared before 388. The values are
        /// still unique, and BeautySystem on the line after resumes the run at 390.
        /// </summary>
        public const int Greencell = 389;
        public const int Studyjne = 388;
        public const int BeautySystem = 390;
        public const int Vena = 391;
        public const int Gamedia = 392;
        public const int Dusedo = 393;
        public const int Hurtownia24 = 394;
        public const int Hurtel = 395;
        public const int Shotsmedia = 396;
        public const int To_ma = 397;
        public const int Goldenmarket = 398;
        public const int SolutionBC = 399;
        public const int Redbird = 400;
        public const int Actona = 401;
        public const int HauseNordic = 402;
        public const int Belldeco = 403;
        public const int BizuteriaInfinity = 404;
        public const int Markizeta = 405;
        public const int Tayma = 406;
        public const int Ravi = 407;
        public const int Hecht = 408;
        public const int Sunbaby = 409;
        public const int KeraAudio = 410;
        public const int KratkiPL = 411;
        public const int TurboKolor = 412;
        public const int Bros = 413;
        public const int PV = 414;
        public const int Zibi = 415;
        public const int Koliber = 416;
        public const int Guardo = 417;
        public const int Vidaxl_pl = 418;
        public const int PiecPrzemian = 419;
        public const int SportechCeneo = 420;
        public const int Aptel = 421;
        public const int HomeScreen = 422;
        public const int PRAXIS = 423;
        public const int DRO = 424;
        public const int Giorre = 425;
        public const int ExpressionOnline = 426;
        public const int Boker = 427;
        public const int Makanu = 428;
        public const int Tytan = 429;
        public const int SportHurtowo = 430;
        public const int Atom = 431;
        public const int Ramirez = 432;
        public const int Mondex = 433;
        public const int BTrzy = 434;
        public const int Draleno = 435;
        public const int Okram = 436;
        public const int Kamai24 = 437;
        public const int Mokopico = 438;
        public const int Iks24 = 439;
        public const int Olivit_pl = 440;
        public const int Schedpol = 441;
        public const int KenayAg = 442;
        public const int LaurenDesign = 443;
        public const int Malowia = 444;
        public const int Lampex = 445;
        public const int Primavera = 446;
        public const int Hevea = 447;
        public const int AudioTech = 448;
        public const int AutoMati = 449;
        public const int DaryNatury = 450;
        public const int Corsan = 451;
        public const int Prostore = 452;
        public const int EasyOffice = 453;
        public const int EkspertFitness = 454;
        public const int SoldeLia = 455;
        public const int RowerSport = 456;
        public const int Garett = 457;
        public const int Sollux = 458;
        public const int GOALZERO = 459;
        /// <summary>
        /// No string constant is named GalvolioName, so appending Name to this identifier finds no
        /// text. The string whose value reads like this identifier is declared under a different
        /// identifier in the second block.
        /// </summary>
        public const int Galvolio = 460;
        public const int Ingram = 461;
        public const int EcoTrade = 462;
        public const int Ixlelin = 463;
        public const int Coffeedesk = 464;
        public const int Lange = 465;
        public const int Schmith = 466;
        public const int Stewiarnia = 467;
        public const int AGDGalicja = 468;
        public const int Akustyk = 469;
        public const int PegPerego = 470;
        /// <summary>
        /// Ramiz2 holds 471 while Ramiz holds 384. The only text constant for either is Ramiz2Name,
        /// and its value carries no digit. Ramiz therefore has no text with a matching stem, and
        /// the text shown for 471 does not mark it as the second entry.
        /// </summary>
        public const int Ramiz2 = 471;
        public const int Paker = 472;
        public const int JMK = 473;
        public const int Garderel = 474;
        public const int Dealvo = 475;
        public const int KtmBikes = 476;
        public const int TrekBikes = 477;
        public const int KwTrade = 478;
        public const int WIHA = 479;
        public const int ProBikes = 480;
        public const int ProLogistics = 481;
        public const int RondoPlus = 482;
        public const int Thule = 483;
        public const int Profisell = 484;
        public const int Simon = 485;
        public const int KenoEnergy = 486;
        public const int DekoracjaDomu = 487;
        public const int HurtowniaMeblowa = 488;
        public const int FocusNordic = 489;
        public const int Brennenstuhl = 490;
        public const int Essaudio = 491;
        public const int Hasta = 492;
        public const int Merkury = 493;
        public const int KokonDesigne = 494;
        public const int Pharmovit = 495;
        /// <summary>
        /// ProBikes2 (496) and ProBikes (480) are different codes, but ProBikes2Name and
        /// ProBikesName hold identical text. A lookup from text back to a code finds two matches,
        /// and whichever comes first in the caller's search wins.
        /// </summary>
        public const int ProBikes2 = 496;
        public const int DelSport = 497;
        public const int RolMar = 498;
        public const int BigBuy = 499;
        public const int SoundStation = 500;
        public const int GentleMan = 501;
        public const int Sportvida = 502;
        public const int KQS = 503;
        public const int Clip = 504;
        public const int GaleriaSportowa = 505;
        public const int WWT = 506;
        public const int IGN = 507;
        public const int PromotionWay = 508;
        public const int OlekMotocykle = 509;
        public const int WmMotor = 510;
        public const int Dedra = 511;
        public const int Hart = 512;
        public const int MILOO = 513;
        public const int ProMedia = 514;
        public const int CylaZo = 515;
        public const int QUASANIA = 516;
        public const int Qoltec = 517;
        public const int InterCars = 518;
        public const int AnyRo = 519;
        /// <summary>
        /// HurtelB2B (520) is separate from Hurtel (395). Only Hurtel has a text constant,
        /// HurtelName, so matching on display text can never yield 520.
        /// </summary>
        public const int HurtelB2B = 520;
        public const int Vivab2b = 521;
        public const int Allmix = 522;
        public const int WeldaLio = 523;
        public const int Halmar = 524;
        public const int DobraSofa = 525;
        public const int ELKO = 526;
        public const int Powertech = 527;
        public const int Arkus = 528;
        public const int Expen = 529;
        public const int Ikonka = 530;
        public const int MaxiProfi = 531;
        public const int InnPro = 532;
        public const int Ingredi = 533;
        public const int Slodkie = 534;
        public const int AMAEUROPE = 535;
        public const int TZPoland = 536;
        public const int Italiano = 537;
        public const int EOptimo = 538;
        public const int HigienaSerwis = 539;
        public const int Telcon = 540;
        public const int Alget = 541;
        /// <summary>
        /// The text constant for this code is TrzyMKName, whose stem differs in case from Trzymk.
        /// Because C# is case-sensitive, a search for TrzymkName finds nothing. Its text also
        /// begins with a digit, so it could not serve as an identifier itself.
        /// </summary>
        public const int Trzymk = 542;
        public const int Abro = 543;
        public const int Amio = 544;
        public const int Alan = 545;
        public const int AmaParts = 546;
        public const int Fixed = 547;
        public const int Unimet = 548;
        public const int Canagri = 549;
        public const int Bowi = 550;
        public const int Angara = 551;
        public const int Sanpol = 552;
        public const int Hermon = 553;
        public const int ProfiNPD = 554;
        public const int Koff = 555;
        public const int ZaldaVik = 556;
        public const int AODACi = 557;
        /// <summary>
        /// TogoNew (558) and Togo (371) are different codes, but TogoNewName and TogoName hold the
        /// same text. Mapping that text back to a number gives two candidates, so display text
        /// alone cannot identify which code a record uses.
        /// </summary>
        public const int TogoNew = 558;
        public const int Opus = 559;
        public const int Onninen = 560;
        public const int ProfiASN = 561;
        public const int MiroMark = 562;
        public const int Bogart = 563;
        public const int Loop = 564;
        public const int B2bike = 565;
        public const int Gaska = 566;
        public const int ParfumCompany = 567;
        public const int GranitParts = 568;
        public const int Shima = 569;
        public const int MotorLand = 570;
        public const int Deante = 571;
        public const int Sara = 572;
        /// <summary>
        /// MartCeramic at 573 is the highest code in the regular run. The two declarations after it
        /// fall outside that run: one is below it and one far above it.
        /// </summary>
        public const int MartCeramic = 573;
        /// <summary>
        /// Zero is default(int), so an int field or array element that was never assigned already
        /// compares equal to this code. A check against it cannot tell an explicit choice of this
        /// code from a missing value.
        /// </summary>
        public const int MojaKonfigurac1ja = 0;
        /// <summary>
        /// At 10000 this code sits far above the regular run ending at 573. Code that sizes an
        /// array by the highest code, or loops from 1 to the maximum, would either cover this value
        /// with thousands of unused slots or skip it.
        /// </summary>
        public const int p2s = 10000;

        /// <summary>
        /// The string block starts here. Its order does not follow the integer block; for example,
        /// LibraName appears far below where Libra sits among the codes. These are string literals,
        /// so the runtime interns them. Texts containing spaces, dots, ampersands, apostrophes or
        /// non-ASCII letters need escaping or encoding only when placed into a format with its own
        /// syntax, such as XML, a URL or a file name.
        /// </summary>
        public const string ActionName = "Action";
        public const string PronoxName = "Pronox";
        public const string IncomName = "Incom";
        public const string ABName = "AB";
        public const string AgawaName = "Agawa";
        public const string NTTName = "NTT";
        public const string PlatonName = "Platon";
        public const string KontriName = "Kontri";
        public const string AzymutName = "Azymut";
        public const string BajtelName = "Bajtel";
        public const string PartnerTelekomName = "PartnerTelekom";
        public const string MixName = "Mix";
        public const string TechnacoName = "Technaco";
        public const string MatterhornName = "Matterhorn";
        public const string VMPName = "VMP";
        public const string NextoAPIName = "NextoAPI";
        public const string RocktopiaName = "Rocktopia";
        public const string HamaName = "Hama";
        public const string YamoName = "Yamo";
        /// <summary>
        /// This text contains a space, so it cannot be used unquoted where whitespace separates
        /// tokens, such as a command-line argument. The identifier holding it drops the suffix its
        /// code identifier has.
        /// </summary>
        public const string SubiektName = "Subiekt GT";
        public const string CSIName = "CSI";
        public const string EETName = "EET";
        public const string FToysName = "FToys";
        public const string YourNewStyleName = "YourNewStyle";
        /// <summary>
        /// The identifier SexyciuszkiName has a lower-case c where the code identifier SexyCiuszki
        /// has an upper-case one. A case-sensitive search for SexyCiuszkiName finds nothing, while
        /// the text itself keeps the code identifier's casing.
        /// </summary>
        public const string SexyciuszkiName = "SexyCiuszki";
        public const string OnyksName = "Onyks";
        /// <summary>
        /// The text contains a non-ASCII letter, so any file, column or protocol carrying it must
        /// preserve Unicode. The text also does not contain the first word of the code identifier
        /// HurtowniaOlenka, so searching display text for that word will miss this entry.
        /// </summary>
        public const string HurtowniaOlenkaName = "Oleńka";
        public const string MaxComputersName = "MaxComputers";
        public const string RoplaName = "Ropla";
        public const string RallyShopName = "RallyShop";
        public const string RacingStreetName = "RacingStreet";
        public const string NifeName = "Nife";
        public const string TopClassicName = "TopClassic";
        public const string PixmaniaProName = "Pixmania-PRO";
        public const string DictumName = "Dictum";
        public const string GregName = "Greg";
        public const string DifinName = "Difin";
        public const string GigaName = "Giga";
        /// <summary>
        /// This text ends in a dot followed by two letters. Path.GetFileNameWithoutExtension would
        /// treat that tail as an extension and strip it, so the text should not pass through
        /// file-name helpers if it must survive intact.
        /// </summary>
        public const string JubilerName = "Jubiler.pl";
        public const string HurtowniaZegarkowName = "Hurtownia Zegarków";
        public const string BTconsultingName = "BTconsulting";
        public const string ProszynskiName = "Prószyński";
        public const string InRockName = "InRock";
        public const string VesperName = "Vesper";
        public const string TimFashionName = "TimFashion";
        public const string MegabajtName = "Megabajt";
        public const string ZyskName = "Zysk";
        public const string DystrybucjaBHPName = "Dystrybucja BHP";
        public const string SuperSiodemkaName = "Super Siódemka";
        public const string PublicatName = "Publicat";
        public const string ForceTopName = "ForceTop";
        public const string ElninoName = "Elnino";
        public const string Dobra28Name = "Dobra28";
        public const string SexhurtowniaName = "Sexhurtownia";
        public const string HurtowniakName = "Hurtowaniak";
        public const string ChicoChicaName = "ChicoCica";
        public const string SparcoName = "Sparco";
        public const string ArtGumName = "ArtGum";
        public const string AnstelName = "Anstel";
        public const string ZnakName = "Znak";
        public const string TagoGroupName = "TagoGroup";
        public const string BellonaName = "Bellona";
        public const string ArtTravelName = "ArtTravel";
        public const string ZalvavoName = "Zalvavo";
        public const string TechName = "Tech";
        public const string SpokeyName = "Spokey";
        public const string ArenName = "Aren";
        public const string G3PolandName = "G3 Poland";
        public const string AxerSportName = "AxerSport";
        public const string BegamexName = "Begamex";
        public const string AgattaName = "Agatta";
        public const string NokiaSklepOnlineName = "NokiaSklepOnline";
        /// <summary>
        /// This text contains spaces and dots, unlike the two-letter code identifier JS. Any
        /// splitting on whitespace or on dots breaks it into several pieces.
        /// </summary>
        public const string JSName = "JS sp. z o.o.";
        /// <summary>
        /// The identifier MariolFruwaName lacks a letter present in the code identifier
        /// MariolaFruwa. A search for MariolaFruwaName finds nothing, and this is the only text
        /// constant for code 105.
        /// </summary>
        public const string MariolFruwaName = "Mariola Fruwa";
        public const string BeautyFragranceName = "beauty-fragrance.pl";
        public const string RodiumName = "Rodium.pl";
        /// <summary>
        /// The ampersand here, like those in MIZName and LAndLName, must be written as an entity
        /// inside XML or HTML and percent-encoded inside a URL query. Otherwise the text is cut or
        /// misread.
        /// </summary>
        public const string SnAName = "S & A";
        public const string BDC_BikeName = "BDC Bike";
        public const string TelForceOneName = "TelForceOne";
        public const string DifoxName = "DIFOX";
        public const string MIPName = "MIP";
        public const string eHurtowniaSportowaName = "eHurtowniaSportowa";
        public const string AMPPolskaName = "AMP Polska";
        public const string MIZName = "M&Z";
        public const string norreLiaName = "norreLia.pl";
        public const string MidOceanBrandsName = "MidOceanBrands";
        public const string SferisName = "Sferis";
        public const string AlstorName = "Alstor";
        public const string TDFName = "TDF";
        public const string VIAMODAName = "VIAMODA";
        public const string ABCName = "ABC";
        public const string TabuName = "Tabu";
        public const string bagExpressName = "bagExpress";
        public const string SoftLineCollectionName = "SoftLineCollection";
        public const string TelePartName = "TelePart";
        public const string ABCDataName = "ABCData";
        public const string CorexName = "Corex";
        public const string KomputronikName = "Komputronik";
        public const string ProcookName = "Procook.pl";
        public const string RebelName = "Rebel";
        public const string butyJanaName = "BUTYJANA.pl";
        public const string NetfoxName = "netfox";
        public const string MediaTechName = "Media-Tech";
        public const string SevenPolskaName = "SevenPolska";
        public const string THIName = "THI";
        public const string ArtPolName = "Art-Pol";
        public const string KolbaName = "Kolba";
        public const string ImpulsOficynaName = "ImpulsOficyna";
        public const string KserkopName = "Kserkop";
        /// <summary>
        /// The text held here bears no resemblance to the identifier MaxCompName. The display
        /// string can therefore not be used to find the code constant by name, and only the stem
        /// link to MaxComp (182) connects them.
        /// </summary>
        public const string MaxCompName = "Energy4U";
        public const string PlayRoomName = "PLAYROOM";
        public const string BajkaName = "Księgarnia Bajka";
        public const string SilverAGName = "Silver.ag";
        public const string ABEName = "ABE";
        public const string StavioriName = "Staviori";
        public const string HurtowniaSportowa_NETName = "HurtowniaSportowa.net";
        public const string VeloName = "Velo";
        public const string MoeName = "Moe";
        public const string EplakatyName = "Eplakaty";
        public const string AllToSportName = "AllToSport";
        public const string DistriName = "Distri";
        public const string TransferMultisortElektronikName = "Transfer Multisort Elektronik";
        public const string NefereName = "Nefere";
        public const string EuroTradePLName = "Euro";
        public const string IcecatName = "Icecat";
        public const string InfiniteYouName = "Inifniteyou.pl";
        public const string StrickerName = "Stricker";
        public const string DeltaName = "Delta";
        public const string ScalaPlayHouseName = "ScalaPlayHouse";
        /// <summary>
        /// TubluName has the stem Tublu, while the code identifier is TubluPL. Appending Name to
        /// the code identifier gives TubluPLName, which does not exist.
        /// </summary>
        public const string TubluName = "Tublu.pl";
        public const string AnpName = "Anp";
        public const string BartekName = "Bartek";
        /// <summary>
        /// The stem of ComptradePlName has one more letter than the code identifier ComtradePl. A
        /// search for ComtradePlName therefore finds nothing. The text itself is lower-case and
        /// includes a dot.
        /// </summary>
        public const string ComptradePlName = "comtrade.pl";     
        public const string TomixName = "Tomix";
        /// <summary>
        /// The identifier GornodName has letters in a different order from the code identifier
        /// Gordon, though its text matches Gordon's spelling. A stem-based search from Gordon finds
        /// nothing, while a text-based one succeeds.
        /// </summary>
        public const string GornodName = "Gordon";
        /// <summary>
        /// This text mixes a non-ASCII letter, a hyphen and a dot. Normalising it to ASCII or
        /// stripping punctuation for a key would change it, and it would then no longer compare
        /// equal to this constant.
        /// </summary>
        public const string SwiatKolorowName = "Świat-kolorów.pl";
        public const string EPoscieleName = "e-posciele.pl";
        public const string WisanName = "Wisan";
        public const string AjmSerwisName = "AjmSerwis";
        public const string NoweGumyName = "Nowegumy.pl";
        public const string KanluxName = "Kanlux";
        public const string InteriszName = "Interisz";
        public const string DMTradeName = "DMTrade";
        public const string StreetSportPlName = "Street-sport.pl";
        public const string TagoMagoName = "TagoMago";
        public const string MagneticPerfumeName = "Magnetic Perfume";
        public const string KolterName = "Kolter";
        public const string BioPlanetName = "Bio Planet";
        public const string VidisName = "Vidis";
        public const string Epicenter24Name = "Epicenter24";
        public const string CentralaZabawekName = "CentalaZabawek";
        public const string TimName = "TIM";
        public const string LAndLName = "L&L";
        public const string RomanetkaName = "Romanetka";
        public const string MagnaName = "Magna";
        public const string SpokeyCzName = "Spokey.cz";
        public const string AluroName = "Aluro";
        public const string HornName = "Horn";
        public const string MovanoName = "Movano";
        public const string InterholdName = "Interhold";
        public const string AicoName = "Aico";
        public const string DccName = "DCC";
        public const string LekerName = "Leker";
        public const string MorettiPartsName = "MorettiParts";
        public const string DigisonName = "Digison";
        public const string OrinkName = "Orink";
        public const string B3Name = "B3";
        public const string MicrosName = "Micros";
        public const string LupolineName = "Lupoline";
        public const string NumocoName = "Numoco";
        public const string ComesName = "Comes";
        public const string IrotorName = "Irotor";
        public const string MadaName = "Mada";
        public const string ArtiName = "Arti";
        public const string ImportaName = "Importa";
        public const string StachmotName = "Stachmod";
        public const string BabyhopCeneoName = "Babyhop";
        /// <summary>
        /// Unlike the usual pattern, the digit here follows Name. Code generating text identifiers
        /// as code identifier plus Name would look for Rodium2Name and not find this entry.
        /// </summary>
        public const string RodiumName2 = "Rodium";
        public const string HjcName = "Hjc";
        public const string PartyDecoName = "PartyDeco";
        public const string KecjaName = "Kecja";
        public const string BonitoName = "Bonito";
        public const string NamasteName = "Namaste";
        public const string AdlerName = "Adler";
        public const string BikemanName = "Bikeman";
        public const string ArtimexName = "Artimex";
        public const string SatyaName = "Satya";
        public const string MultiOfficeName = "MultiOffice";
        public const string DuetName = "Duet";
        /// <summary>
        /// The text for SnANowy does not reuse letters from either SnANowy or SnA. Anyone searching
        /// logs or stored records by identifier fragments will not find rows labelled with this
        /// text.
        /// </summary>
        public const string SnANowyName = "Marta 2";
        public const string FoxFotoName = "FoxFoto";
        /// <summary>
        /// PCMarketName capitalises both letters of its prefix, while the code identifier PcMarket
        /// does not. A case-sensitive search for PcMarketName fails, though the text itself follows
        /// the code identifier's casing.
        /// </summary>
        public const string PCMarketName = "PcMarket";
        public const string MariniName = "Marini";
        public const string HelukabelName = "Helukabel";
        public const string InterAlnetName = "InterAlnet";
        public const string AxamiName = "Axami";
        public const string KapelanczykName = "Kapelanczyk";
        public const string AspireName = "Aspire";
        public const string CoramName = "Coram";
        public const string ImpaktName = "Impakt";
        public const string KamSoftName = "KamSoft";
        public const string HurtowniaGalanterName = "Hurtownia Galanter";
        /// <summary>
        /// The identifier BulletLabelAventueName is not spelled like the code identifier
        /// BulletLabelAvenue. A search for BulletLabelAvenueName returns nothing, while the text
        /// keeps the code identifier's spelling with spaces added.
        /// </summary>
        public const string BulletLabelAventueName = "Bullet Label Avenue";
        public const string CifraName = "Cifra";
        public const string HandlosferaName = "Handlosfera";
        public const string DigitlandName = "Digitland";
        public const string GoDriveName = "GoDrive";
        public const string TorebkiHurtName = "TorebkiHurt";
        public const string ArtB2BName = "ArtB2B";
        public const string SoniaName = "Sonia";
        public const string OutletwatchName = "Outletwatch";
        public const string FototechnikaName = "Fototechnika";
        public const string AteneumName = "Ateneum";
        public const string AxpolName = "Axpol";
        public const string MedikonName = "Medikon";
        public const string PBSName = "PBS Connect Polska";
        public const string KaroName = "Karo";
        public const string CylerioName = "Cylerio";
        public const string GatitoName = "Gatito";
        public const string HurtowniaZegarkiName = "HurtowniaZegarki.pl";
        public const string InsportlineName = "inSPORTline";
        public const string BelvoVoName = "BelvoVo";
        public const string LiviaCorsettiName = "Livia Corsetti";
        public const string HandlopexName = "Handlopex";
        public const string DakineName = "Dakine";
        public const string HelkraName = "Helkra";
        public const string NefalName = "Nefal";
        public const string BimagoName = "Bimago";
        public const string MeinlName = "Meinl";
        public const string BossofToysName = "Boss of Toys";
        public const string MultistoreName = "Multistore";
        public const string eLazienkiName = "eLazienki.pl";
        public const string markARTURName = "markARTUR";
        public const string hurtCrossoName = "Hurt Crosso";
        public const string NatComName = "Nat-Com";
        public const string FotomarketName = "Fotomarket";
        public const string DipolName = "Dipol";
        public const string GwinnerName = "Gwinner";
        public const string SoundTradeName = "SoundTrade";
        public const string NavioName = "Navio";
        public const string ActiveShopName = "ACTIVESHOP";
        /// <summary>
        /// The text contains apostrophes. It must be escaped, or passed as a parameter, when placed
        /// inside a single-quoted SQL or script literal.
        /// </summary>
        public const string ZoomnJoyName = "Zomm'n'Joy";
        public const string Bagstar2bName = "Bagstar2b";
        public const string KconsultName = "Kconsult";
        public const string CatShopName = "CatShop";
        public const string ScorpioPolskaName = "Scorpio-Polska";
        public const string PortwestName = "Portwest";
        public const string BobuxName = "Bobux";
        /// <summary>
        /// Besides the ampersand, this text is lower-case while the code identifier Ecoandmore is
        /// capitalised. A case-sensitive comparison between the identifier and the text never
        /// matches.
        /// </summary>
        public const string EcoandmoreName = "eco&more";
        public const string LegSanitName = "Leg-Sanit";
        public const string PurenergyName = "Purenergy";
        public const string BlueCollectionNowyName = "BlueCollectionNowy";
        public const string BMHousingName = "BMHousing";
        public const string StilgutName = "Stilgut";
        public const string SwiatBateriiName = "SwiatBaterii";
        public const string DracoName = "Draco";
        public const string TopexName = "Topex";
        public const string EasyGiftsName = "EasyGifts";
        public const string RemiName = "Remi";
        public const string GoMarketName = "GoMarket";
        public const string NaturaMedName = "NaturaMed";
        public const string DomusName = "Domus";
        public const string GreenPort24Name = "GreenPort24";
        /// <summary>
        /// This text belongs by stem to BrandsDistribution (348). The lower-case brandsdistribution
        /// (146) has no text constant, so displaying 146 through stem matching finds nothing.
        /// </summary>
        public const string BrandsDistributionName = "Brandsdistribution.com";
        public const string PulpName = "Pulp";
        public const string FNGlobName = "Fabryka Narzedzi Glob";
        public const string butyJanaNowyName = "butyJanaNowy";
        public const string PortwestNewName = "PortwestNew";
        public const string SIEWERTName = "SIEWERT";
        public const string EgsmName = "Egsm";
        public const string MellaLorName = "MellaLor";
        public const string DorvaBexName = "DorvaBex";
        public const string PowerbikeName = "Powerbike";
        public const string PneuhageName = "Pneuhage";
        public const string MyAdventureName = "MyAdventure";
        public const string PtakName = "Ptak";
        public const string HabioName = "Habio";
        public const string BlueShopName = "BlueShop";
        /// <summary>
        /// The underscore in the identifier exists only because C# identifiers cannot start with a
        /// digit. The text omits it, so the two do not compare equal without stripping the
        /// underscore.
        /// </summary>
        public const string _7AnnaName = "7Anna";
        public const string SlodyczeReklamoweName = "Slodycze Reklamowe";
        public const string AndaName = "Anda";
        public const string NitaiName = "Nitai";
        public const string MegasmykName = "Megasmyk";
        public const string KidsDepotName = "KidsDepot";
        public const string TogoName = "Togo";
        public const string ShoperCSVName = "ShoperCSV";
        public const string RagabaName = "Ragraba";
        public const string AquarioName = "Aquario";
        public const string EcarlaName = "Ecarla";
        public const string NattecName = "Nattec";
        public const string DecokingName = "Decoking";
        public const string RavenName = "Raven";
        public const string FxMusicName = "FxMusic";
        public const string AquaNovaName = "AquaNova";
        public const string BeautySystemName = "BeautySystem";
        public const string VenaName = "Vena";
        public const string GamediaName = "Gamedia";
        public const string DusedoName = "Dusedo";
        public const string Hurtownia24Name = "Hurtownia24";
        public const string ShotsmediaName = "Shotsmedia";
        public const string GoldenmarketName = "Goldenmarket";
        public const string LibraName = "Libra";
        public const string RedbirdName = "Redbird";
        public const string ActonaName = "Actona";
        public const string HauseNordicName = "Hause Nordic";
        public const string BizuteriaInfinityName = "Biżuteria Infinity";
        public const string ColmecName = "Colmec";
        /// <summary>
        /// MarkiZetaName capitalises a letter that the code identifier Markizeta keeps lower-case.
        /// A case-sensitive search for MarkizetaName therefore finds nothing.
        /// </summary>
        public const string MarkiZetaName = "MarkiZeta";
        public const string RekmanName = "Rekman";
        public const string RaviName = "Ravi";
        public const string HechtName = "Hecht";
        public const string KeraAudioName = "Kera Audio";
        public const string BrosName = "Bros";
        public const string TurboKolorName = "Turbokolor";
        public const string PVName = "PV";
        public const string GreencellName = "GreenCell";
        public const string ZibiName = "ZIBI";
        public const string KoliberName = "Koliber";
        public const string EastendName = "Eastend";
        public const string GuardoName = "Guardo";
        public const string Vidaxl_plName = "Vidaxl.pl";
        public const string PiecPrzemianName = "PiecPrzemian";
        public const string SportechCeneoName = "Sportech.pl";
        public const string AptelName = "Aptel.pl";
        public const string HomeScreenName = "Homescreen.pl";
        public const string PRAXISName = "PRAXIS";
        public const string DROName = "D-R-O";
        /// <summary>
        /// The text here shares no letters in sequence with the identifier GiorreName or the code
        /// identifier Giorre. Code that guesses the constant from displayed text cannot recover
        /// this entry.
        /// </summary>
        public const string GiorreName = "Kibard";
        public const string ExpressionOnlineName = "Expression-Online";
        public const string BokerName = "Boker";
        public const string MakanuName = "Makanu.pl";
        public const string TytanName = "Tytan";
        public const string SportHurtowoName = "Sport Hurtowo";
        public const string AtomName = "Atom";
        public const string RamirezName = "Ramirez";
        public const string xPartnerName = "xPartner";
        public const string MondexName = "Mondex";
        public const string BTrzyName = "Btrzy";
        public const string DralenoName = "Draleno";
        public const string OkramName = "Okram";
        public const string Kamai24Name = "Kamai24";
        public const string MokopicoName = "Mokopico";
        public const string Iks24Name = "Iks24";
        public const string Olivit_plName = "Olivit.pl";
        public const string SchedpolName = "Schedpol";
        public const string KenayAgName = "KenayAg";
        public const string LaurenDesignName = "Lauren Design";
        public const string MalowiaName = "Malowia";
        public const string LampexName = "Lampex";
        public const string PrimaveraName = "Primavera";
        public const string HeveaName = "Hevea";
        public const string AudioTechName = "AudioTech";
        public const string AutoMatiName = "AutoMati";
        public const string DaryNaturyName = "DaryNatury";
        public const string CorsanName = "Corsan";
        public const string ProstoreName = "Prostore";
        public const string EasyOfficeName = "EasyOffice";
        public const string EkspertFitnessName = "EkspertFitness";
        public const string SoldeLiaName = "SoldeLia";
        public const string RowerSportName = "RowerSport";
        public const string GarettName = "Garett";
        public const string SolluxName = "Sollux";
        public const string StudyjneName = "Studyjne";
        public const string RCPROName = "RCPRO";
        public const string SuperToysName = "SuperToys";
        public const string GOALZEROName = "GOALZERO";
        /// <summary>
        /// Identifier RafconName pairs with code Galvolio (460); the display text is "Galvolio".
        /// </summary>
        public const string RafconName = "Galvolio";
        public const string IngramName = "Ingram";
        public const string EcoTradeName = "EcoTrade";
        public const string IxlelinName = "Ixlelin";
        public const string CoffeedeskName = "Coffeedesk";
        public const string LangeName = "Lange";
        public const string SchmithName = "Schmith";
        public const string StewiarniaName = "Stewiarnia";
        public const string AGDGalicjaName = "AGD Galicja";
        public const string AkustykName = "Akustyk";
        public const string PegPeregoName = "PegPerego";
        /// <summary>
        /// Ramiz2Name's text has no digit and matches the code identifier Ramiz (384) more closely
        /// than Ramiz2 (471). No RamizName constant exists, so this is the only text available for
        /// either code.
        /// </summary>
        public const string Ramiz2Name = "Ramiz";
        public const string PakerName = "Paker";
        /// <summary>
        /// JmkName uses mixed case while the code identifier JMK is all capitals. A case-sensitive
        /// search for JMKName fails, though the text is upper-case like the code identifier.
        /// </summary>
        public const string JmkName = "JMK";
        public const string GarderelName = "Garderel";
        public const string DealvoName = "Dealvo";
        public const string KtmBikesName = "KtmBikes";
        public const string KwTradeName = "KwTrade";
        public const string GimmikName = "Gimmik";
        /// <summary>
        /// WihaName differs in case from the code identifier WIHA, so WIHAName does not exist. The
        /// text, however, matches the code identifier's capitals.
        /// </summary>
        public const string WihaName = "WIHA";
        public const string ProBikesName = "ProBikes";
        public const string ProLogisticsName = "ProLogistics";
        public const string RondoPlusName = "RondoPlus";
        public const string ThuleName = "Thule";
        public const string ProfisellName = "Profisell";
        public const string SimonName = "Simon";
        public const string KenoEnergyName = "KenoEnergy";
        public const string DekoracjaDomuName = "DekoracjaDomu";
        public const string HurtowniaMeblowaName = "HurtowniaMeblowa";
        public const string FocusNordicName = "FocusNordic";
        public const string BrennenstuhlName = "Brennenstuhl";
        public const string EssaudioName = "Essaudio";
        public const string MerkuryName = "Merkury";
        public const string KokonDesigneName = "KokonDesign";
        public const string PharmovitName = "Pharmovit";
        /// <summary>
        /// This text is identical to ProBikesName's. A text-to-code lookup cannot tell 480 from
        /// 496, so these two codes must be handled by number wherever the distinction matters.
        /// </summary>
        public const string ProBikes2Name = "ProBikes";
        public const string DelSportName = "DelSport";
        public const string RolMarName = "RolMar";
        public const string BigBuyName = "BigBuy";
        public const string SoundStationName = "SoundStation";
        public const string GentleManName = "Gentle-Man.pl";
        public const string SportvidaName = "Sportvida";
        public const string KQSName = "KQS";
        public const string ClipName = "Clip";
        public const string GaleriaSportowaName = "GaleriaSportowa";
        public const string WWTName = "WWT";
        public const string IGNName = "IGN";
        public const string PromotionWayName = "PromotionWay";
        public const string OlekMotocykleName = "OlekMotocykle";
        public const string WmMotorName = "WmMotor.pl";
        public const string DedraName = "Dedra";
        public const string HartName = "Hart";
        public const string bluecollectionName = "BlueCollection";
        public const string MILOOName = "MILOO";
        public const string ProMediaName = "Pro-Media";
        public const string FenName = "Fen";
        public const string CylaZoName = "CylaZo";
        public const string QUASANIAName = "QUASANIA";
        public const string QoltecName = "Qoltec";
        public const string InterCarsName = "InterCars";
        public const string AnyRoName = "AnyRo";
        public const string HurtelName = "Hurtel";
        public const string Vivab2bName = "Vivab2b";
        public const string MKSystemName = "MKsystem";
        public const string AllmixName = "Allmix";
        public const string WeldaLioName = "B2B WeldaLio";
        public const string ZabawkiPandaName = "ZabawkiPanda";
        public const string HalmarName = "Halmar";
        /// <summary>
        /// DobrasofaName has a lower-case s where the code identifier DobraSofa has an upper-case
        /// one. DobraSofaName therefore does not exist, and this text adds a domain suffix.
        /// </summary>
        public const string DobrasofaName = "DobraSofa.pl";
        public const string ELKOName = "ELKO";
        public const string PowertechName = "Powertech";
        public const string ArkusName = "Arkus";
        public const string ExpenName = "Expen";
        public const string IkonkaName = "Ikonka";
        public const string MaxiProfiName = "Maxi-Profi.eu";
        public const string InnProName = "InnPro";
        public const string IngrediName = "Ingredi";
        public const string SlodkieName = "Słodkie.com";
        public const string AMAEUROPEName = "AMA-Europe";
        public const string TZPolandName = "TZPoland";
        public const string ItalianoName = "ITALIANO";
        public const string EOptimoName = "eoptimo.eu";
        public const string HigienaSerwisName = "HigienaSerwis.pl";
        public const string TelconName = "telcon.pl";
        public const string AlgetName = "Alget.pl";
        /// <summary>
        /// The text begins with a digit and includes a dot. Sorting it with ordinal comparison
        /// places it before every text starting with a letter.
        /// </summary>
        public const string TrzyMKName = "3mk.pl";
        public const string AbroName = "Abro";
        public const string AmioName = "Amio.pl";
        public const string AlanName = "A-lan";
        public const string AmaPartsName = "ama-parts.pl";
        public const string FixedName = "Fixed.zone";
        public const string UnimetName = "Unimet.pl";
        public const string CanagriName = "Can Agri";
        public const string BowiName = "Bowi.com.pl";
        public const string AngaraName = "Angara.pl";
        /// <summary>
        /// LechpolName uses a lower-case p, while the code identifier is LechPol, so a search for
        /// LechPolName fails. This constant is also far from the code in declaration order.
        /// </summary>
        public const string LechpolName = "Lechpol";
        public const string SanpolName = "Sanpol.pl";
        public const string HermonName = "Hermon.com.pl";
        public const string ProfiNPDName = "Profi-NPD";
        public const string KoffName = "Koff";
        public const string ZaldaVikName = "ZaldaVik";
        public const string AODACiName = "AODACi";
        /// <summary>
        /// This text equals TogoName's. Code 558 and code 371 are indistinguishable by display
        /// text, and any dictionary keyed by these strings would throw on adding the second one.
        /// </summary>
        public const string TogoNewName = "Togo";
        public const string OpusName = "Opus";
        public const string OnninenName = "Onninen.pl";
        public const string NordevikName = "Nordevik";
        public const string ProfiASNName = "Profi-ASN";
        public const string MiroMarkName = "MiroMark";
        public const string BogartName = "Bogart";
        public const string LoopName = "Loop";
        public const string B2bikeName = "b2bike.pl";
        /// <summary>
        /// The non-ASCII letter here means any encoding that is not Unicode would alter or lose it.
        /// A comparison with text converted to plain ASCII would then fail.
        /// </summary>
        public const string GaskaName = "Gąska";
        public const string Promotion_topsName = "Promotion TOPS";
        /// <summary>
        /// The text held by ParfumCompanyName contains neither word of its identifier. Only the
        /// stem link to ParfumCompany (567) ties this text to a code.
        /// </summary>
        public const string ParfumCompanyName = "Cube1";
        public const string GranitPartsName = "Granit-Parts.pl";
        public const string ShimaName = "Shima.pl";
        /// <summary>
        /// This text and MolosName's below both contain dots and a leading segment before the stem
        /// word. Splitting on the dot, or treating the text as a file name with an extension, would
        /// break them apart.
        /// </summary>
        public const string MotorLandName = "b2b.MotorLand.pl";
        public const string MolosName = "b2b.molos.com.pl";
        public const string DeanteName = "Deante.pl";
        public const string SaraName = "SaraWorkWear";
        public const string PolcanName = "Polcan";
        /// <summary>
        /// The string block ends here with the text for the highest regular code, 573. The two
        /// special codes, 0 and 10000, have no text constants with matching stems.
        /// </summary>
        public const string MartCeramicName = "Mart-Ceramic";
    }
}
